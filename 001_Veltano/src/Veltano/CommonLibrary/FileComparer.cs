/*
 * Orders FileInfo objects for non-generic sorting by one criterion chosen at construction; the
 * default criterion is last write time.
 */
namespace Veltano.CommonLibrary
{
	using System;
	using System.Collections;

	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never),
	System.ComponentModel.Browsable(false)]
	internal class FileComparer : IComparer
	{
		private enumFileCompareBy m_enumCompareBy = enumFileCompareBy.LastWriteTime;

		public FileComparer() {}
		public FileComparer(enumFileCompareBy prm_enumCompareBy) { m_enumCompareBy = prm_enumCompareBy; }

		/// <summary>
		/// Both arguments are cast to FileInfo, so any other type throws InvalidCastException. The
		/// three time criteria compare the second file with the first, so the newest files sort
		/// first. Size sorts smallest first, and name sorts ascending, ignoring case.
		/// </summary>
		int IComparer.Compare(object prm_objFirstFile, object prm_objSecondFile)
		{
			int iResult = 0;

			System.IO.FileInfo xFirstFile = (System.IO.FileInfo)prm_objFirstFile;
			System.IO.FileInfo xSecondFile = (System.IO.FileInfo)prm_objSecondFile;

			switch (m_enumCompareBy)
			{
				case enumFileCompareBy.LastWriteTime:
					iResult = DateTime.Compare(xSecondFile.LastWriteTime, xFirstFile.LastWriteTime);
					break;

				case enumFileCompareBy.CreationTime:
					iResult = DateTime.Compare(xSecondFile.CreationTime, xFirstFile.CreationTime);
					break;

				case enumFileCompareBy.LastAccessTime:
					iResult = DateTime.Compare(xSecondFile.LastAccessTime, xFirstFile.LastAccessTime);
					break;

				case enumFileCompareBy.FileSize:
					// A difference outside the int range makes Convert.ToInt32 throw
					// OverflowException.
					iResult = Convert.ToInt32(xFirstFile.Length - xSecondFile.Length);
					break;

				case enumFileCompareBy.Name:
				// Name is also used for any enum value not listed above.
				default:
					CaseInsensitiveComparer comparer = new CaseInsensitiveComparer();
					iResult = comparer.Compare(xFirstFile.Name, xSecondFile.Name);
					break;
			}
			return iResult;
		}
	}
}
