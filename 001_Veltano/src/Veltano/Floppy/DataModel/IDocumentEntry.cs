/*
 * COM-visible document descriptor: state, type and sub-type as plain ints, plus a GUID kept as a
 * string.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IDocumentEntry
    {
        int iDocumentState { get; set; }

        int iDocumentType { get; set; }

        int iDocumentSubType { get; set; }

        string strDocumentGUID { get; set; }
    }
}
