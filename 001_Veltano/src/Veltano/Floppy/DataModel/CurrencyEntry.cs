/*
 * Holds one currency record exposed to COM clients, with plain fields for name, rate, code, number
 * and sign. Two setters normalize their input: the id is forced into the range 1 to 9, and the
 * sign direction is reduced to RIGHT or LEFT.
 */
using System;

namespace Veltano.Floppy.DataModel
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CurrencyEntry
	{
		#region properties
		private int m_iCurrencyId = 1;

		[System.Runtime.InteropServices.ComVisible(true)]
		public int iCurrencyId
		{
			set
			{
				// Out-of-range ids fall back to 1 rather than throwing, so 0 or 10 are both stored
				// as 1, matching the field's default.
				if(value >= 1 && value <= 9)
					m_iCurrencyId = value;
				else
					m_iCurrencyId = 1;
			}
			get
			{
				return m_iCurrencyId;
			}
		}
		private string m_strName = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strName
		{
			set {m_strName = value;}
			get {return m_strName;}
		}
		private double m_decRateOfCurrency = 0;

		[System.Runtime.InteropServices.ComVisible(true)]
		public double decRateOfCurrency
		{
			set {m_decRateOfCurrency = value;}
			get
			{
				try
				{
					return m_decRateOfCurrency;
				}
				catch(Exception)
				{
					return 0;
				}
			}
		}
		private string m_strCurrencyCode = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strCurrencyCode
		{
			set {m_strCurrencyCode = value;}
			get {return m_strCurrencyCode;}
		}
		private int m_iCurrencyNumber = 0;

		[System.Runtime.InteropServices.ComVisible(true)]
		public int iCurrencyNumber
		{
			set {m_iCurrencyNumber = value;}
			get {return m_iCurrencyNumber;}
		}
		private string m_strSign = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strSign
		{
			set {m_strSign = value;}
			get {return m_strSign;}
		}
		private string m_strSignDirection = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strSignDirection
		{
			set
			{
				// Only the exact, case-sensitive values RIGHT, R, LEFT and L are accepted;
				// anything else, such as "r" or null, is ignored and the previous value, initially
				// empty, is kept.
				if(value == "RIGHT" || value == "R")
					m_strSignDirection = "RIGHT";
				else if(value == "LEFT" || value == "L")
					m_strSignDirection = "LEFT";
			}
			get
			{
				return m_strSignDirection;
			}
		}
		#endregion properties
		public CurrencyEntry()
		{
		}
	}
}
