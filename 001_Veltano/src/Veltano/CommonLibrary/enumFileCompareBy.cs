namespace Veltano.CommonLibrary
{
	/// <summary>What FileComparer orders files by.</summary>
	internal enum enumFileCompareBy
	{
		Name,
		FileSize,
		CreationTime,
		LastWriteTime,
		LastAccessTime
	}
}
