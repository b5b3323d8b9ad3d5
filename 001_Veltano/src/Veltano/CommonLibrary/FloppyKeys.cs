/*
 * Device and terminal settings are kept in an ini file, floppy.ini beside the entry assembly
 * unless strFloppyIniFilePath is set, and are read and written through the IniFile singleton. Each
 * property getter rereads its key from the file on every access, passing a default, and stores the
 * result in a static field. Each setter updates that field and writes the key back. All state is
 * static, so instances made with the public constructor share their values with the one from
 * xGetInstance. Most keys are in the Info section, and GUID data has its own section.
 */
namespace Veltano.CommonLibrary
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None), ComVisible(false)]
	public class FloppyKeys
	{
		/// <summary>
		/// Created lazily by xGetInstance, with no locking.
		/// </summary>
		private static FloppyKeys m_xGlobalsInstance = null;
		private static string m_strFiscalCodeAndNumber = string.Empty;
		private static string m_strFiscalDeviceBrand = string.Empty;
		private static string m_strComPort = string.Empty;
		private static bool m_bUseEncryption = true;
		/// <summary>
		/// Null means the path is not resolved yet; the path getter fills it on first use.
		/// </summary>
		private static string m_strIniFilePath = null;
		private static bool m_bTamperDetected = false;
		private static bool m_bMeshDetected = false;
		private static int m_iScreenMode = 0; //0 iþletmeci 1 normal mode
		private static bool m_bSalePluWithBarcode = false;
		private static int m_iPluId = 1;
		private static int m_iGMP3Version = 0;
		private static string m_strGuidData = string.Empty;
		private static string m_strCOMSerialNumber = string.Empty;
		private static bool m_bInsertLog = true;
		private static DateTime m_xDateOfKeepingLogs = new DateTime();
		private static bool m_bIsRestaurant = false;
		private static string m_strTcpIP = string.Empty;
		private static string m_strTcpPort = string.Empty;
		private static string m_strCommunicationType = string.Empty;

		public FloppyKeys() {}

		/// <summary>
		/// Returns the shared instance and creates it on the first call. Because every field is
		/// static, separate instances hold no state of their own.
		/// </summary>
		public static FloppyKeys xGetInstance()
		{
			if (m_xGlobalsInstance == null) m_xGlobalsInstance = new FloppyKeys();
			return m_xGlobalsInstance;
		}

		/// <summary>
		/// Caches the path on first use: the entry assembly's folder plus "\floppy.ini". A value
		/// set here is used for every later read and write, and setting null makes the next get
		/// resolve the default path again.
		/// </summary>
		public string strFloppyIniFilePath
		{
			get
			{
				if (m_strIniFilePath != null)
				{
					return m_strIniFilePath;
				}
				else
				{
					return m_strIniFilePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\floppy.ini";
				}
			}
			set { m_strIniFilePath = value; }
		}

		public string strFiscalCodeAndNumber
		{
			get
			{
				m_strFiscalCodeAndNumber = IniFile.xGetInstance().strIniReadValue("Info", "FiscalCodeAndNumber", "TEST12345678", strFloppyIniFilePath);
				return m_strFiscalCodeAndNumber;
			}
			set
			{
				m_strFiscalCodeAndNumber = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "FiscalCodeAndNumber", m_strFiscalCodeAndNumber, strFloppyIniFilePath);
			}
		}

		public string strFiscalDeviceBrand
		{
			get
			{
				m_strFiscalDeviceBrand = IniFile.xGetInstance().strIniReadValue("Info", "FiscalDeviceBrand", "Profilo Verifone", strFloppyIniFilePath);
				return m_strFiscalDeviceBrand;
			}
			set
			{
				m_strFiscalDeviceBrand = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "FiscalDeviceBrand", m_strFiscalDeviceBrand, strFloppyIniFilePath);
			}
		}

		public string strFloppyComPort
		{
			get
			{
				m_strComPort = IniFile.xGetInstance().strIniReadValue("Info", "FiscalModuleComPort", "COM1", strFloppyIniFilePath);
				return m_strComPort;
			}
			set
			{
				m_strComPort = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "FiscalModuleComPort", m_strComPort, strFloppyIniFilePath);
			}
		}

		public bool bUseEncryption
		{
			get
			{
				// Convert.ToBoolean accepts "true" or "false" in any case, and any other text
				// throws FormatException to the caller. The setter writes "True" or "False".
				m_bUseEncryption = Convert.ToBoolean(IniFile.xGetInstance().strIniReadValue("Info", "FloppyUseEncryption", "TRUE", strFloppyIniFilePath));
				return m_bUseEncryption;
			}
			set
			{
				m_bUseEncryption = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "FloppyUseEncryption", m_bUseEncryption.ToString(), strFloppyIniFilePath);
			}
		}

		/// <summary>
		/// Only 2 and 3 are accepted. Any other number, or text that does not convert, is
		/// overwritten with "2" in the file and 2 is returned; a conversion exception is also
		/// passed to TraceError.
		/// </summary>
		public int iGMP3Version
		{
			get
			{
				try
				{
					m_iGMP3Version = Convert.ToInt32(IniFile.xGetInstance().strIniReadValue("Info", "GMPVersion", "2", strFloppyIniFilePath));
					if (m_iGMP3Version != 2 && m_iGMP3Version != 3)
					{
						IniFile.xGetInstance().vIniWriteValue("Info", "GMPVersion", "2", strFloppyIniFilePath);
						return 2;
					}
					else
					{
						return m_iGMP3Version;
					}
				}
				catch (Exception ex)
				{
					IniFile.xGetInstance().vIniWriteValue("Info", "GMPVersion", "2", strFloppyIniFilePath);
					ex.TraceError("", 0);
					return 2;
				}
			}
			set
			{
				m_iGMP3Version = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "GMPVersion", m_iGMP3Version.ToString(), strFloppyIniFilePath);
			}
		}

		/// <summary>
		/// Returns the static field without reading the file, so it is 0 until iGMP3Version has
		/// been read or set.
		/// </summary>
		internal int iGetGMP3Version
		{
			get { return m_iGMP3Version; }
		}

		public bool bTamperDetected
		{
			get
			{
				m_bTamperDetected = Convert.ToBoolean(IniFile.xGetInstance().strIniReadValue("Info", "TamperDetected", "FALSE", strFloppyIniFilePath));
				return m_bTamperDetected;
			}
			set
			{
				m_bTamperDetected = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "TamperDetected", m_bTamperDetected.ToString(), strFloppyIniFilePath);
			}
		}

		public bool bMeshDetected
		{
			get
			{
				m_bMeshDetected = Convert.ToBoolean(IniFile.xGetInstance().strIniReadValue("Info", "MeshDetected", "FALSE", strFloppyIniFilePath));
				return m_bMeshDetected;
			}
			set
			{
				m_bMeshDetected = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "MeshDetected", m_bMeshDetected.ToString(), strFloppyIniFilePath);
			}
		}

		public int iScreenMode
		{
			get
			{
				// Convert.ToInt32 throws FormatException for non-numeric text, and this getter has
				// no fallback.
				m_iScreenMode = Convert.ToInt32(IniFile.xGetInstance().strIniReadValue("Info", "ScreenMode ", "0", strFloppyIniFilePath));
				return m_iScreenMode;
			}
			set
			{
				m_iScreenMode = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "ScreenMode", m_iScreenMode.ToString(), strFloppyIniFilePath);
			}
		}

		public bool bSalePluWithBarcode
		{
			get
			{
				m_bSalePluWithBarcode = Convert.ToBoolean(IniFile.xGetInstance().strIniReadValue("Info", "SalePluWithBarcode", "FALSE", strFloppyIniFilePath));
				return m_bSalePluWithBarcode;
			}
			set
			{
				m_bSalePluWithBarcode = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "SalePluWithBarcode", m_bSalePluWithBarcode.ToString(), strFloppyIniFilePath);
			}
		}

		public int iPluId
		{
			get
			{
				m_iPluId = Convert.ToInt32(IniFile.xGetInstance().strIniReadValue("Info", "PluId ", "1", strFloppyIniFilePath));
				return m_iPluId;
			}
			set
			{
				m_iPluId = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "PluId", m_iPluId.ToString(), strFloppyIniFilePath);
			}
		}

		public string strCOMSerialNumber
		{
			get
			{
				m_strCOMSerialNumber = IniFile.xGetInstance().strIniReadValue("Info", "COMSerial", String.Empty, strFloppyIniFilePath);
				return m_strCOMSerialNumber;
			}
			set
			{
				m_strCOMSerialNumber = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "COMSerial", m_strCOMSerialNumber, strFloppyIniFilePath);
			}
		}

		/// <summary>
		/// * prm_strKey parametresine ne yazýlýrsa yazýlsýn ihtiyaç duyulan guid parametresi değeri eğer yoksa yaratýr 
		/// * çünkü;
		/// * Eger Cyberpos.exe nin yanýnda floppy.ini dosyasý yoksa sýradaki guidleri yaratýr
		/// * OperatorCode, CustomerCode, CashierCode
		/// * Eğer o dosya yoksa mouse imleci hareket ettirme izni alýnamýyor
		/// </summary>
		public string strGetGuidData(string prm_strKey, string prm_strDefaultValue)
		{
			// Reads from the GUIDs section rather than Info, using the default the caller passes.
			return IniFile.xGetInstance().strIniReadValue("GUIDs", prm_strKey, prm_strDefaultValue, strFloppyIniFilePath);
		}

		public bool bSetGuidData(string prm_strKey, string prm_strValue)
		{
			IniFile.xGetInstance().vIniWriteValue("GUIDs", prm_strKey, prm_strValue, strFloppyIniFilePath);
			// Returns true every time; the result of the write is not checked.
			return true;
		}

		public bool bInsertLog
		{
			get
			{
				m_bInsertLog = Convert.ToBoolean(IniFile.xGetInstance().strIniReadValue("Info", "InsertLogs", "TRUE", strFloppyIniFilePath));
				return m_bInsertLog;
			}
			set
			{
				m_bInsertLog = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "InsertLogs", m_bInsertLog.ToString(), strFloppyIniFilePath);
			}
		}

		/// <summary>
		/// Parsed and written with the current culture's short date format; today's date is the
		/// default when the key is missing. A value that fails to parse is replaced by the current
		/// time in memory and by today's date in the file.
		/// </summary>
		public DateTime xDateOfKeepingLogs
		{
			get
			{
				try
				{
					m_xDateOfKeepingLogs = DateTime.Parse(IniFile.xGetInstance().strIniReadValue("Info", "DateOfKeepingLogs", DateTime.Now.ToShortDateString(), strFloppyIniFilePath));
				}
				catch
				{
					m_xDateOfKeepingLogs = DateTime.Now;
					IniFile.xGetInstance().vIniWriteValue("Info", "DateOfKeepingLogs", m_xDateOfKeepingLogs.ToShortDateString(), strFloppyIniFilePath);
				}
				return m_xDateOfKeepingLogs;
			}
			set
			{
				m_xDateOfKeepingLogs = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "DateOfKeepingLogs", m_xDateOfKeepingLogs.ToShortDateString(), strFloppyIniFilePath);
			}
		}

		public bool bIsRestaurant
		{
			get
			{
				m_bIsRestaurant = Convert.ToBoolean(IniFile.xGetInstance().strIniReadValue("Info", "IsRestaurant", "FALSE", strFloppyIniFilePath));
				return m_bIsRestaurant;
			}
			set
			{
				m_bIsRestaurant = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "IsRestaurant", m_bIsRestaurant.ToString(), strFloppyIniFilePath);
			}
		}

		/// <summary>
		/// Both TCP settings are kept as text, and the port is not parsed here.
		/// </summary>
		public string strFloppyTcpIP
		{
			get
			{
				m_strTcpIP = IniFile.xGetInstance().strIniReadValue("Info", "IP", "000.000.000.000", strFloppyIniFilePath);
				return m_strTcpIP;
			}
			set
			{
				m_strTcpIP = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "IP", m_strTcpIP, strFloppyIniFilePath);
			}
		}

		public string strFloppyTcpPort
		{
			get
			{
				m_strTcpPort = IniFile.xGetInstance().strIniReadValue("Info", "PORT", "8888", strFloppyIniFilePath);
				return m_strTcpPort;
			}
			set
			{
				m_strTcpPort = value;
				IniFile.xGetInstance().vIniWriteValue("Info", "PORT", m_strTcpPort, strFloppyIniFilePath);
			}
		}

		public string strFloppyCommunicationType
		{
			get
			{
				m_strCommunicationType = IniFile.xGetInstance().strIniReadValue("Info", "CommunicationType", "SERIAL", strFloppyIniFilePath);
				return m_strCommunicationType;
			}
			// Anything other than the exact uppercase "SERIAL" or "ETHERNET" is stored as
			// "SERIAL", so "ethernet" becomes "SERIAL"; the getter does no such check.
			set
			{
				m_strCommunicationType = value;
				if (m_strCommunicationType != "SERIAL" && m_strCommunicationType != "ETHERNET")
					m_strCommunicationType = "SERIAL";
				IniFile.xGetInstance().vIniWriteValue("Info", "CommunicationType", m_strCommunicationType, strFloppyIniFilePath);
			}
		}
	}
}
