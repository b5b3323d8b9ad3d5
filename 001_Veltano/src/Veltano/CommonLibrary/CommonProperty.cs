/*
 * Application settings are kept as string values under one subkey of HKEY_CURRENT_USER, and each
 * static property of CommonProperty maps one value name to a typed getter and setter. Reads go
 * through strGetRegistryKeyValue, which creates the subkey and any missing value on first use, so
 * reading a setting writes its default into the registry. Writes go through vSetRegistryKeyValue.
 * Numeric and boolean settings are parsed from the stored text with their own fallbacks.
 * strVersion and strDescription keep a static copy in memory, and strFiscalModuleComPort is read
 * from FloppyKeys instead of the registry.
 */
namespace Veltano.CommonLibrary
{
	using System;
	using System.ComponentModel;
	using Microsoft.Win32;

	/// <summary>
	/// The class holds no instance state and every member is static. Both registry helpers catch
	/// every exception, so a registry failure shows up as null from a read or as a lost write, not
	/// as an exception from the helpers.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	internal class CommonProperty
	{
		/// <summary>
		/// Backing copy for strVersion; it starts empty each run because the getter never reads the
		/// registry.
		/// </summary>
		private static string m_strVersion = "";
		private static string m_strDescription = "";

		/// <summary>
		/// Each plain string setting like this one only pairs a registry value name with a getter
		/// and setter, with no parsing; a missing value reads as empty text and is stored as empty
		/// on that first read.
		/// </summary>
		public static string strFiscalCode
		{
			get { return strGetRegistryKeyValue("FiscalCode"); }
			set { vSetRegistryKeyValue("FiscalCode", value); }
		}

		public static string strFiscalNumber
		{
			get { return strGetRegistryKeyValue("FiscalNumber"); }
			set { vSetRegistryKeyValue("FiscalNumber", value); }
		}

		public static string strPrinterName
		{
			get { return strGetRegistryKeyValue("PrinterName"); }
			set { vSetRegistryKeyValue("PrinterName", value); }
		}

		public static string strDatabaseProviderName
		{
			get { return strGetRegistryKeyValue("DatabaseProviderName"); }
			set { vSetRegistryKeyValue("DatabaseProviderName", value); }
		}

		public static string strDatabaseServerName
		{
			get { return strGetRegistryKeyValue("DatabaseServerName"); }
			set { vSetRegistryKeyValue("DatabaseServerName", value); }
		}

		public static string strDatabaseName
		{
			get { return strGetRegistryKeyValue("DatabaseName"); }
			set { vSetRegistryKeyValue("DatabaseName", value); }
		}

		public static string strDatabaseMetadata
		{
			get { return strGetRegistryKeyValue("DatabaseMetadata"); }
			set { vSetRegistryKeyValue("DatabaseMetadata", value); }
		}

		public static string strDatabaseUserID
		{
			get { return strGetRegistryKeyValue("DatabaseUserID"); }
			set { vSetRegistryKeyValue("DatabaseUserID", value); }
		}

		public static string strDatabasePassword
		{
			get { return strGetRegistryKeyValue("DatabasePassword"); }
			set { vSetRegistryKeyValue("DatabasePassword", value); }
		}

		public static string strImagesFolder
		{
			get { return strGetRegistryKeyValue("ImagesFolder"); }
			set { vSetRegistryKeyValue("ImagesFolder", value); }
		}

		public static string strIsoCultureName
		{
			get { return strGetRegistryKeyValue("IsoCultureName"); }
			set { vSetRegistryKeyValue("IsoCultureName", value); }
		}

		public static string strLicenseOwner
		{
			get { return strGetRegistryKeyValue("LicenseOwner"); }
			set { vSetRegistryKeyValue("LicenseOwner", value); }
		}

		/// <summary>
		/// The getter returns only the in-memory copy, so a value stored by an earlier run is not
		/// seen until the setter is called again; the setter updates both the copy and the
		/// registry.
		/// </summary>
		public static string strVersion
		{
			get { return m_strVersion; }
			set
			{
				m_strVersion = value;
				vSetRegistryKeyValue("Version", value);
			}
		}

		/// <summary>
		/// Read-only and not kept in the registry: it returns the port from FloppyKeys, which
		/// rereads its ini file on every access.
		/// </summary>
		public static string strFiscalModuleComPort
		{
			get { return FloppyKeys.xGetInstance().strFloppyComPort; }
		}

		/// <summary>
		/// Same pattern as strVersion: the getter returns the in-memory copy, and the setter also
		/// writes the registry.
		/// </summary>
		public static string strDescription
		{
			get { return m_strDescription; }
			set
			{
				m_strDescription = value;
				vSetRegistryKeyValue("Description", value);
			}
		}

		public static string strLastLoginUserName
		{
			get { return strGetRegistryKeyValue("LastLoginUserName"); }
			set { vSetRegistryKeyValue("LastLoginUserName", value); }
		}

		/// <summary>
		/// The number is stored as its decimal text, so 42 is written as "42".
		/// </summary>
		public static int iLastLoginUserNo
		{
			get { return strGetRegistryKeyValue("LastLoginUserNo").ConvertToInt(); }
			set { vSetRegistryKeyValue("LastLoginUserNo", string.Format("{0}", value)); }
		}

		public static string strLastLoginPassword
		{
			get { return strGetRegistryKeyValue("LastLoginPassword"); }
			set { vSetRegistryKeyValue("LastLoginPassword", value); }
		}

		public static string strLastLoginAdminPassword
		{
			get { return strGetRegistryKeyValue("LastLoginAdminPassword"); }
			set { vSetRegistryKeyValue("LastLoginAdminPassword", value); }
		}

		public static string strSupervisorName
		{
			get { return strGetRegistryKeyValue("SupervisorName"); }
			set { vSetRegistryKeyValue("SupervisorName", value); }
		}

		public static string strSupervisorPassword
		{
			get { return strGetRegistryKeyValue("SupervisorPassword"); }
			set { vSetRegistryKeyValue("SupervisorPassword", value); }
		}

		/// <summary>
		/// Compared after ToUpper, so "true", "True" and "TRUE" all count as on; any other text,
		/// including the empty value created on first read, counts as off.
		/// </summary>
		public static bool bIsDebugModeActive
		{
			get { return strGetRegistryKeyValue("IsDebugModeActive").ToUpper() == "TRUE"; }
			set { vSetRegistryKeyValue("IsDebugModeActive", value ? "TRUE" : "FALSE"); }
		}

		/// <summary>
		/// No default is passed, so the first read stores an empty value; int.Parse rejects it and
		/// the catch returns 0, as it does for any non-numeric text.
		/// </summary>
		public static int iWaitAfterReceiptClosed
		{
			get
			{
				try { return int.Parse(strGetRegistryKeyValue("WaitAfterReceiptClosed")); }
				catch { return 0; }
			}
			set { vSetRegistryKeyValue("WaitAfterReceiptClosed", string.Format("{0}", value)); }
		}

		/// <summary>
		/// A missing value is stored as empty and fails to parse, so the getter returns 13 until a
		/// number is set; a stored "8" returns 8.
		/// </summary>
		public static int iBarcodeLength
		{
			get
			{
				try { return int.Parse(strGetRegistryKeyValue("BarcodeLength")); }
				catch { return 13; }
			}
			set { vSetRegistryKeyValue("BarcodeLength", string.Format("{0}", value)); }
		}

		public static string strDepartmentBackColor
		{
			get { return strGetRegistryKeyValue("BackColorDepartment"); }
			set { vSetRegistryKeyValue("BackColorDepartment", value); }
		}

		public static string strPluBackColor
		{
			get { return strGetRegistryKeyValue("BackColorPlu"); }
			set { vSetRegistryKeyValue("BackColorPlu", value); }
		}

		public static string strTotalBackColor
		{
			get { return strGetRegistryKeyValue("BackColorTotal"); }
			set { vSetRegistryKeyValue("BackColorTotal", value); }
		}

		public static string strPaymentBackColor
		{
			get { return strGetRegistryKeyValue("BackColorPayment"); }
			set { vSetRegistryKeyValue("BackColorPayment", value); }
		}

		public static string strTotalForeColor
		{
			get { return strGetRegistryKeyValue("ForeColorTotal"); }
			set { vSetRegistryKeyValue("ForeColorTotal", value); }
		}

		public static string strFunctionBackColor
		{
			get { return strGetRegistryKeyValue("BackColorFunction"); }
			set { vSetRegistryKeyValue("BackColorFunction", value); }
		}

		/// <summary>
		/// From here on the color settings pass a named default, so a missing entry is written as
		/// that name, for example "RED" for strWarningBoxBackColor.
		/// </summary>
		public static string strMessageBoxBackColor
		{
			get { return strGetRegistryKeyValue("MessageBoxBackColor", "DARKSEAGREEN"); }
			set { vSetRegistryKeyValue("MessageBoxBackColor", value); }
		}

		public static string strWarningBoxBackColor
		{
			get { return strGetRegistryKeyValue("WarningBoxBackColor", "RED"); }
			set { vSetRegistryKeyValue("WarningBoxBackColor", value); }
		}

		public static string strMessageBoxForeColor
		{
			get { return strGetRegistryKeyValue("MessageBoxForeColor", "BLACK"); }
			set { vSetRegistryKeyValue("MessageBoxForeColor", value); }
		}

		public static string strInputBoxBackColor
		{
			get { return strGetRegistryKeyValue("InputBoxBackColor", "LIGHTBLUE"); }
			set { vSetRegistryKeyValue("InputBoxBackColor", value); }
		}

		public static string strInputBoxForeColor
		{
			get { return strGetRegistryKeyValue("InputBoxForeColor", "BLACK"); }
			set { vSetRegistryKeyValue("InputBoxForeColor", value); }
		}

		public static string strWarningBoxForeColor
		{
			get { return strGetRegistryKeyValue("WarningBoxForeColor", "WHITE"); }
			set { vSetRegistryKeyValue("WarningBoxForeColor", value); }
		}

		public static string strAmountsTableSalesBoxBackColor
		{
			get { return strGetRegistryKeyValue("BackColorAmountsTableSales"); }
			set { vSetRegistryKeyValue("BackColorAmountsTableSales", value); }
		}

		public static string strAmountsTableDiscountBackColor
		{
			get { return strGetRegistryKeyValue("BackColorAmountsTableDiscount"); }
			set { vSetRegistryKeyValue("BackColorAmountsTableDiscount", value); }
		}

		public static string strAmountsTableSurchargeBackColor
		{
			get { return strGetRegistryKeyValue("BackColorAmountsTableSurcharge"); }
			set { vSetRegistryKeyValue("BackColorAmountsTableSurcharge", value); }
		}

		public static string strAmountsTableNetBackColor
		{
			get { return strGetRegistryKeyValue("BackColorAmountsTableNet"); }
			set { vSetRegistryKeyValue("BackColorAmountsTableNet", value); }
		}

		public static string strAmountsTablePaymentBackColor
		{
			get { return strGetRegistryKeyValue("BackColorAmountsTablePayment"); }
			set { vSetRegistryKeyValue("BackColorAmountsTablePayment", value); }
		}

		public static string strAmountsTableBalanceBackColor
		{
			get { return strGetRegistryKeyValue("BackColorAmountsTableBalance"); }
			set { vSetRegistryKeyValue("BackColorAmountsTableBalance", value); }
		}

		/// <summary>
		/// Unlike the settings above, a missing value is written as "1", and text that does not
		/// parse also yields 1.
		/// </summary>
		public static int iFormType
		{
			get
			{
				try { return int.Parse(strGetRegistryKeyValue("StartFormType", "1")); }
				catch { return 1; }
			}
			set { vSetRegistryKeyValue("StartFormType", string.Format("{0}", value)); }
		}

		public static string strTraceLevel
		{
			get
			{
				return strGetRegistryKeyValue("TraceLevel", "0");
			}
			set { vSetRegistryKeyValue("TraceLevel", value); }
		}

		/// <summary>
		/// Wraps strTraceLevel. Reads parse its text with 0 as the fallback, and writes go through
		/// strTraceLevel, so both properties share one registry value.
		/// </summary>
		public static int iTraceLevel
		{
			get
			{
				try { return int.Parse(strTraceLevel); }
				catch { return 0; }
			}
			set { strTraceLevel = string.Format("{0}", value); }
		}

		public static string strTracesFolder
		{
			get
			{
				return strGetRegistryKeyValue("TracesFolder", "C:\\Veltano\\Traces");
			}
			set { vSetRegistryKeyValue("TracesFolder", value); }
		}

		/// <summary>
		/// A missing value defaults to "TRUE". The comparison is case-sensitive, so only the exact
		/// text "TRUE" means on, and "True" reads as off.
		/// </summary>
		public static bool bEventLog
		{
			get
			{
				return strGetRegistryKeyValue("EventLog", "TRUE") == "TRUE";
			}
			set { vSetRegistryKeyValue("EventLog", value ? "TRUE" : "FALSE"); }
		}

		/// <summary>
		/// Text that does not parse as a long is replaced in the registry by 5242880 and that value
		/// is returned, so a bad entry is rewritten on the next read.
		/// </summary>
		public static long lTraceFileSize
		{
			get
			{
				try { return long.Parse(strGetRegistryKeyValue("TraceFileSize", "5242880")); }
				catch { vSetRegistryKeyValue("TraceFileSize", "5242880"); return 5242880; }
			}
			set { vSetRegistryKeyValue("TraceFileSize", string.Format("{0}", value)); }
		}

		/// <summary>
		/// Opens the subkey writable, because a missing value may need to be stored, and creates
		/// the subkey if it does not exist. An absent value is set to prm_strDefaultValue (empty
		/// when omitted), and that default is returned. Any exception, including a non-string value
		/// failing the cast, makes the result null.
		/// </summary>
		private static string strGetRegistryKeyValue(string prm_strKeyName, string prm_strDefaultValue = "")
		{
			try
			{
				RegistryKey rgKey = Registry.CurrentUser.OpenSubKey("Software\\CyberPOS", true);
				if (rgKey == null) rgKey = Registry.CurrentUser.CreateSubKey("Software\\CyberPOS");
				string strValue = (string) rgKey.GetValue(prm_strKeyName);
				// The absent value is stored now, so later reads return the same default without
				// passing it again.
				if (strValue == null)
				{
					rgKey.SetValue(prm_strKeyName, prm_strDefaultValue);
					strValue = prm_strDefaultValue;
				}
				return strValue;
			}
			catch { return null; }
		}

		/// <summary>
		/// Opens or creates the same subkey and stores the text as a string value. Every exception
		/// is swallowed, so a failed write leaves the old value in place with no notice.
		/// </summary>
		private static void vSetRegistryKeyValue(string prm_strKeyName, string prm_strValue)
		{
			try
			{
				RegistryKey rgKey = Registry.CurrentUser.OpenSubKey("Software\\CyberPOS", true);
				if (rgKey == null) rgKey = Registry.CurrentUser.CreateSubKey("Software\\CyberPOS");
				rgKey.SetValue(prm_strKeyName, prm_strValue);
			}
			catch {}
		}
	}
}
