/*
 * Holds one event log record as raw strings and integer codes, exposed to COM clients. Read-only
 * properties derive views from those raw values: a DateTime assembled from the six-digit date and
 * time strings, and display names for priority, source and cash register mode taken from their
 * enums. The derived properties parse again on every read and store nothing.
 */
using System;

namespace Veltano.Floppy.DataModel
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class EventLogEntry : IEventLogEntry
	{
		#region properties
		private int m_iEventId = 0;

		[System.Runtime.InteropServices.ComVisible(true)]
		public int iEventId
		{
			set {m_iEventId = value;}
			get {return m_iEventId;}
		}
		private string m_strEventDate = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strEventDate
		{
			set {m_strEventDate = value;}
			get {return m_strEventDate;}
		}
		private string m_strEventTime = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strEventTime
		{
			set {m_strEventTime = value;}
			get {return m_strEventTime;}
		}
		private string m_strEventType = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strEventType
		{
			set {m_strEventType = value;}
			get {return m_strEventType;}
		}
		private string m_strEventDescription = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strEventDescription
		{
			set {m_strEventDescription = value;}
			get {return m_strEventDescription;}
		}
		private int m_iEventPriority = 0;

		[System.Runtime.InteropServices.ComVisible(true)]
		public int iEventPriority
		{
			set {m_iEventPriority = value;}
			get {return m_iEventPriority;}
		}
		private int m_iEventSource = 0;

		[System.Runtime.InteropServices.ComVisible(true)]
		public int iEventSource
		{
			set {m_iEventSource = value;}
			get {return m_iEventSource;}
		}
		private int m_iEventCashRegisterMode = 0;

		[System.Runtime.InteropServices.ComVisible(true)]
		public int iEventCashRegisterMode
		{
			set {m_iEventCashRegisterMode = value;}
			get {return m_iEventCashRegisterMode;}
		}
		private string m_strEventCashierName = String.Empty;

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strEventCashierName
		{
			set {m_strEventCashierName = value;}
			get {return m_strEventCashierName;}
		}

		[System.Runtime.InteropServices.ComVisible(true)]
		public DateTime xDateTimeEventDateTime
		{
			get
			{
				// Both strings must hold at least six digits, the date as YYMMDD and the time as
				// HHMMSS; on a new instance they are empty, so Substring throws
				// ArgumentOutOfRangeException, and non-digit text makes Convert throw
				// FormatException.
				int iEventDateYear = System.Convert.ToInt32(m_strEventDate.Substring(0,2));
				int iEventDateMonth = System.Convert.ToInt32(m_strEventDate.Substring(2,2));
				int iEventDateDay = System.Convert.ToInt32(m_strEventDate.Substring(4,2));
				int iEventTimeHour = System.Convert.ToInt32(m_strEventTime.Substring(0,2));
				int iEventTimeMinute = System.Convert.ToInt32(m_strEventTime.Substring(2,2));
				int iEventTimeSecond = System.Convert.ToInt32(m_strEventTime.Substring(4,2));
			
				// The two year digits are read as 2000 + YY: "240315" with "093005" gives
				// 15 March 2024, 09:30:05.
				DateTime xDateTimeEventDate = new DateTime(2000 + iEventDateYear,iEventDateMonth,iEventDateDay,iEventTimeHour,iEventTimeMinute,iEventTimeSecond);
			
				// Impossible parts such as month 13 or hour 25 make the DateTime constructor throw
				// ArgumentOutOfRangeException before this return is reached.
				return xDateTimeEventDate;
			}
		}

		[System.Runtime.InteropServices.ComVisible(true)]
		public string  strEventPriority
		{
			get
			{
				// Enum.Parse accepts the integer written as text; a value with no matching member
				// still parses, and its ToString gives the digits back, so an undefined priority 7
				// reads as "7".
				return ((ENUM_EVENT_LOGS_PRIORITY)Enum.Parse(typeof(ENUM_EVENT_LOGS_PRIORITY),m_iEventPriority.ToString())).ToString();
			}
		}

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strEventSource
		{
			get
			{
				// Same numeric round trip as the priority name, here through the event source
				// enum.
				return ((ENUM_EVENT_LOGS_SOURCE)Enum.Parse(typeof(ENUM_EVENT_LOGS_SOURCE), m_iEventSource.ToString())).ToString();
			}
		}

		[System.Runtime.InteropServices.ComVisible(true)]
		public string strEventCashRegisterMode
		{
			get
			{
				// Same lookup for the cash register mode code.
				return ((ENUM_EVENT_LOGS_CASH_REGISTER_MODE)Enum.Parse(typeof(ENUM_EVENT_LOGS_CASH_REGISTER_MODE),m_iEventCashRegisterMode.ToString())).ToString();
			}
		}
		#endregion properties
		public EventLogEntry()
		{
		}
	}
}
