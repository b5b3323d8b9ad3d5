namespace Veltano.CommonLibrary
{
	/// <summary>
	/// The session keys set by a successful pairing (bActivating) and the process number of the
	/// last request sent, kept in memory for the life of the process.
	/// </summary>
	internal class FloppySecretKeys
	{
		private static FloppySecretKeys m_xInstance = null;

		public static FloppySecretKeys xGetInstance()
		{
			if (m_xInstance == null) m_xInstance = new FloppySecretKeys();
			return m_xInstance;
		}

		/// <summary>Number of the last request sent.</summary>
		public int iProcessNumber { get; set; }

		public byte[] baKeyEnc { get; set; }
		public byte[] baKeyHMAC { get; set; }
		public byte[] baKeyIV { get; set; }

		/// <summary>Fiscal number carried by the last packet received.</summary>
		public string strIncomingFiscalNumber { get; set; }

		/// <summary>Advances the process number (1..999999, then 1 again) and returns it.</summary>
		public int iProcessNumberNextWithoutFile()
		{
			iProcessNumber = (iProcessNumber >= 999999 || iProcessNumber < 0) ? 1 : iProcessNumber + 1;
			return iProcessNumber;
		}
	}
}
