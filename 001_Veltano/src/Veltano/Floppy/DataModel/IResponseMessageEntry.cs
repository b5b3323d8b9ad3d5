/*
 * COM-visible response message: message index, integer response code and message text.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IResponseMessageEntry
    {
        int iMessageIndex { get; set; }

        int iResponseCode { get; set; }

        string strResponseMessage { get; set; }
    }
}
