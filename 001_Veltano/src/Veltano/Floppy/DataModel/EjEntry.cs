using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Veltano.Floppy.DataModel
{
    /// <summary>
    /// No class interface is generated; COM clients see only the IEjEntry members.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class EjEntry : IEjEntry
    {
        /// <summary>
        /// Date received from the POS - YYMMDD
        /// </summary>
        [ComVisible(true)]
        public string strDate { set { m_strDate = value; } }
        /// <summary>
        /// Time received from the POS - hhmmss
        /// </summary>
        [ComVisible(true)]
        public string strTime { set { m_strTime = value; } }
        /// <summary>
        /// Z number received from the POS
        /// </summary>
        [ComVisible(true)]
        public int iZNumber { get { return m_iZNumber; } set { m_iZNumber = value;} }
        /// <summary>
        /// Receipt number from the POS
        /// </summary>
        [ComVisible(true)]
        public int iReceiptNumber { get { return m_iReceiptNumber; } set { m_iReceiptNumber = value; } }
        /// <summary>
        /// Returns Date & Time entry as DateTime.MinValue if invalid entry
        /// </summary>

        [ComVisible(true)]
        public DateTime xDateTime
        {
            get
            {
                // Both strings need at least six digits, so this getter throws until both are set.
                // YY is read as 2000 + YY: "240315" and "093005" give day 15, month 3, year 2024,
                // 09:30:05.
                int iYear = Convert.ToInt32(m_strDate.Substring(0, 2));
                int iMonth = Convert.ToInt32(m_strDate.Substring(2, 2));
                int iDay = Convert.ToInt32(m_strDate.Substring(4, 2));
                int iHour = Convert.ToInt32(m_strTime.Substring(0, 2));
                int iMinute = Convert.ToInt32(m_strTime.Substring(2, 2));
                int iSecond = Convert.ToInt32(m_strTime.Substring(4, 2));

                // Only an all-zero date maps to MinValue, and only after the time has parsed; any
                // other impossible date throws from the DateTime constructor.
                if (iDay == 0 && iMonth == 0 && iYear == 0)
                    return DateTime.MinValue;
                
                return new DateTime(2000 + iYear, iMonth, iDay, iHour, iMinute, iSecond);

            }
        }

        #region Private Members

        private string m_strDate = string.Empty;
        private string m_strTime = string.Empty;
        private int m_iZNumber = 0;
        private int m_iReceiptNumber = 0;
        #endregion
    }
}
