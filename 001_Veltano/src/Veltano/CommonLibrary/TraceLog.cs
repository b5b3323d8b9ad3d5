namespace Veltano.CommonLibrary
{
	using System;
	using System.IO;

	/// <summary>
	/// Trace levels, from raw packet dumps (Don_tCare) up to errors. A line is written when its
	/// level is at least CommonProperty.iTraceLevel.
	/// </summary>
	internal enum enumTraceLevel
	{
		Don_tCare,
		LowLevel,
		Normal,
		MediumLevel,
		MediumHighLevel,
		HighLevel,
		Necessary,
		Important,
		ERROR
	}

	/// <summary>Codes passed with logged exceptions.</summary>
	internal enum enumError
	{
		UNKNOWN,
		PARSE_ERROR
	}

	/// <summary>
	/// Daily trace files in CommonProperty.strTracesFolder, written while FloppyKeys.bInsertLog is
	/// set and the date is before FloppyKeys.xDateOfKeepingLogs. A file past
	/// CommonProperty.lTraceFileSize is moved aside to "*.old". Logging never throws.
	/// </summary>
	internal static class TraceLog
	{
		private static readonly object m_xLock = new object();

		public static void vInsertTraceLog(enumTraceLevel prm_enumTraceLevel, string prm_strFormat, params object[] prm_xArgs)
		{
			try
			{
				if ((int)prm_enumTraceLevel < CommonProperty.iTraceLevel)
					return;
				string strText = (prm_xArgs == null || prm_xArgs.Length == 0) ? prm_strFormat : string.Format(prm_strFormat, prm_xArgs);
				vWrite(prm_enumTraceLevel.ToString(), strText);
			}
			catch { }
		}

		public static void vInsertError(Exception prm_xException, string prm_strMessage, int prm_iErrorCode)
		{
			try
			{
				vWrite(enumTraceLevel.ERROR.ToString(), string.Format("{0} ({1}): {2}", prm_strMessage, prm_iErrorCode, prm_xException));
			}
			catch { }
		}

		private static void vWrite(string prm_strLevel, string prm_strText)
		{
			if (!FloppyKeys.xGetInstance().bInsertLog || DateTime.Now > FloppyKeys.xGetInstance().xDateOfKeepingLogs)
				return;
			string strFolder = CommonProperty.strTracesFolder;
			if (string.IsNullOrEmpty(strFolder))
				return;
			lock (m_xLock)
			{
				Directory.CreateDirectory(strFolder);
				string strFile = Path.Combine(strFolder, string.Format("Floppy_{0:yyyyMMdd}.log", DateTime.Now));
				FileInfo xFile = new FileInfo(strFile);
				if (xFile.Exists && xFile.Length > CommonProperty.lTraceFileSize)
				{
					File.Delete(strFile + ".old");
					File.Move(strFile, strFile + ".old");
				}
				File.AppendAllText(strFile, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, prm_strLevel, prm_strText, Environment.NewLine));
			}
		}
	}

	internal static class TraceExtensions
	{
		/// <summary>Logs the exception through TraceLog.vInsertError.</summary>
		public static void TraceError(this Exception prm_xException, string prm_strMessage = "", int prm_iErrorCode = 0)
		{
			TraceLog.vInsertError(prm_xException, prm_strMessage, prm_iErrorCode);
		}

		/// <summary>Decimal text to int; 0 for null or text that is not a number.</summary>
		public static int ConvertToInt(this string prm_strValue)
		{
			int iValue;
			return int.TryParse(prm_strValue, out iValue) ? iValue : 0;
		}
	}
}
