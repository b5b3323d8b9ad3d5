namespace Veltano.CommonLibrary
{
	using System;
	using System.IO.Ports;
	using System.Management;

	internal static class SerialPortUtils
	{
		/// <summary>True when the COM port set in floppy.ini is present on this machine.</summary>
		public static bool bCheckSerialPort()
		{
			try
			{
				string strPort = FloppyKeys.xGetInstance().strFloppyComPort;
				foreach (string strName in SerialPort.GetPortNames())
					if (string.Equals(strName, strPort, StringComparison.OrdinalIgnoreCase))
						return true;
			}
			catch { }
			return false;
		}

		/// <summary>
		/// The USB serial number of the device behind the port (the last part of its PnP device id),
		/// or "" when it can't be found.
		/// </summary>
		public static string strGetDeviceSerialNumber(string prm_strPort)
		{
			try
			{
				using (ManagementObjectSearcher xSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption LIKE '%(" + prm_strPort + ")%'"))
				{
					foreach (ManagementObject xDevice in xSearcher.Get())
					{
						string strId = Convert.ToString(xDevice["PNPDeviceID"]);
						if (!string.IsNullOrEmpty(strId))
							return strId.Substring(strId.LastIndexOf('\\') + 1);
					}
				}
			}
			catch { }
			return string.Empty;
		}
	}
}
