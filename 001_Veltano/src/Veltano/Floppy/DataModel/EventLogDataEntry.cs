/*
 * An internal record that carries one event-log entry's text fields, numeric IDs and timestamps
 * through plain get/set properties, storing each value as given. Unlike the other data-model types
 * here it has no COM attributes, and being internal keeps it inside its assembly.
 */
using System;

namespace Veltano.Floppy.DataModel
{
    internal class EventLogDataEntry
    {
        /// <summary>
        /// Text fields start as empty strings rather than null, but the setters accept null.
        /// </summary>
        private String m_strEventType = string.Empty;
        private String m_strEventDescription = string.Empty;
        private String m_strEventSource = string.Empty;
        private String m_strEventCashRegisterMode = string.Empty;

        /// <summary>
        /// A value of -1 marks a numeric field that has not been set. A real ID, priority or
        /// cashier of -1 cannot be told apart from this default.
        /// </summary>
        private int m_iEventId = -1;
        private int m_iEventPriority = -1;
        private int m_iEventCashierId = -1;

        /// <summary>
        /// Date and time are kept in separate DateTime fields, and both start at DateTime.MinValue
        /// as their unset marker.
        /// </summary>
        private DateTime m_dtEventDate = System.DateTime.MinValue;
        private DateTime m_dtEventTime = System.DateTime.MinValue;

        public int iEventID
        {
            get { return m_iEventId; }
            set { m_iEventId = value; }
        }

        public DateTime dtEventDate
        {
            get { return m_dtEventDate; }
            set { m_dtEventDate = value; }
        }

        public DateTime dtEventTime
        {
            get { return m_dtEventTime; }
            set { m_dtEventTime = value; }
        }

        public string strEventType
        {
            get { return m_strEventType; }
            set { m_strEventType = value; }
        }

        public string strEventDescription
        {
            get { return m_strEventDescription; }
            set { m_strEventDescription = value; }
        }

        public int iEventPriority
        {
            get { return m_iEventPriority; }
            set { m_iEventPriority = value; }
        }

        public string strEventSource
        {
            get { return m_strEventSource; }
            set { m_strEventSource = value; }
        }

        public string strEventCashRegisterMode
        {
            get { return m_strEventCashRegisterMode; }
            set { m_strEventCashRegisterMode = value; }

        }

        public int iEventCashierId
        {
            get { return m_iEventCashierId; }
            set { m_iEventCashierId = value; }
        }
    }
}
