/*
 * EJ record keyed by Z and receipt number; date and time can only be written as strings, and the
 * only readable timestamp is a DateTime.
 */
namespace Veltano.Floppy.DataModel
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IEjEntry
    {
        string strDate { set; }

        string strTime { set; }

        int iZNumber { get; set; }

        int iReceiptNumber { get; set; }

        DateTime xDateTime { get; }
    }
}
