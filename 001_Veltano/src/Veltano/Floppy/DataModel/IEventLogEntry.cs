/*
 * COM-visible event log record: date and time are set as strings, and priority, source and
 * register mode as ints. Get-only members pair these with a DateTime and with string-typed
 * priority, source and mode, and the interface gives no way to set those directly.
 */
namespace Veltano.Floppy.DataModel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IEventLogEntry
    {
        int iEventId { get; set; }

        string strEventDate { get; set; }

        string strEventTime { get; set; }

        string strEventType { get; set; }

        string strEventDescription { get; set; }

        int iEventPriority { get; set; }

        int iEventSource { get; set; }

        int iEventCashRegisterMode { get; set; }

        string strEventCashierName { get; set; }

        DateTime xDateTimeEventDateTime { get; }

        string strEventPriority { get; }

        string strEventSource { get; }

        string strEventCashRegisterMode { get; }
    }
}
