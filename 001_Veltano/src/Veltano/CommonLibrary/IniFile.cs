namespace Veltano.CommonLibrary
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;

	/// <summary>
	/// Reads and writes ini files with the Windows profile rules: section and key names are
	/// matched without case and with surrounding spaces trimmed, values are trimmed, and a missing
	/// file, section or key gives the default. Writing creates the file and section as needed.
	/// </summary>
	internal class IniFile
	{
		private static IniFile m_xInstance = null;
		private static readonly object m_xLock = new object();

		public static IniFile xGetInstance()
		{
			if (m_xInstance == null) m_xInstance = new IniFile();
			return m_xInstance;
		}

		public string strIniReadValue(string prm_strSection, string prm_strKey, string prm_strDefault, string prm_strPath)
		{
			lock (m_xLock)
			{
				List<string> xLines = xReadLines(prm_strPath);
				int iLine = iFindKey(xLines, prm_strSection, prm_strKey, out int iSectionEnd);
				if (iLine < 0)
					return prm_strDefault;
				string strValue = xLines[iLine].Substring(xLines[iLine].IndexOf('=') + 1).Trim();
				if (strValue.Length >= 2 && (strValue[0] == '"' && strValue[strValue.Length - 1] == '"' || strValue[0] == '\'' && strValue[strValue.Length - 1] == '\''))
					strValue = strValue.Substring(1, strValue.Length - 2);
				return strValue;
			}
		}

		public void vIniWriteValue(string prm_strSection, string prm_strKey, string prm_strValue, string prm_strPath)
		{
			lock (m_xLock)
			{
				List<string> xLines = xReadLines(prm_strPath);
				string strLine = string.Format("{0}={1}", prm_strKey.Trim(), prm_strValue);
				int iLine = iFindKey(xLines, prm_strSection, prm_strKey, out int iSectionEnd);
				if (iLine >= 0)
					xLines[iLine] = strLine;
				else if (iSectionEnd >= 0)
					xLines.Insert(iSectionEnd, strLine);
				else
				{
					xLines.Add(string.Format("[{0}]", prm_strSection.Trim()));
					xLines.Add(strLine);
				}
				File.WriteAllLines(prm_strPath, xLines.ToArray(), Encoding.Default);
			}
		}

		private static List<string> xReadLines(string prm_strPath)
		{
			if (string.IsNullOrEmpty(prm_strPath) || !File.Exists(prm_strPath))
				return new List<string>();
			return new List<string>(File.ReadAllLines(prm_strPath, Encoding.Default));
		}

		/// <summary>
		/// Index of the key's line, or -1. prm_out_iSectionEnd is the index just after the
		/// section's last key line, or -1 when the section is missing.
		/// </summary>
		private static int iFindKey(List<string> prm_xLines, string prm_strSection, string prm_strKey, out int prm_out_iSectionEnd)
		{
			prm_out_iSectionEnd = -1;
			bool bInSection = false;
			string strSection = prm_strSection.Trim();
			string strKey = prm_strKey.Trim();
			for (int i = 0; i < prm_xLines.Count; i++)
			{
				string strLine = prm_xLines[i].Trim();
				if (strLine.StartsWith("[") && strLine.EndsWith("]"))
				{
					if (bInSection)
						return -1;
					bInSection = string.Equals(strLine.Substring(1, strLine.Length - 2).Trim(), strSection, StringComparison.OrdinalIgnoreCase);
					if (bInSection)
						prm_out_iSectionEnd = i + 1;
					continue;
				}
				if (!bInSection || strLine.Length == 0 || strLine.StartsWith(";"))
					continue;
				prm_out_iSectionEnd = i + 1;
				int iEquals = strLine.IndexOf('=');
				if (iEquals > 0 && string.Equals(strLine.Substring(0, iEquals).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
	}
}
