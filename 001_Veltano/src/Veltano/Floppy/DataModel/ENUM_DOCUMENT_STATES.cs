/*
 * Lists the document states, numbered 0 through 3.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_DOCUMENT_STATES
    {
        NOT_DEFINED = 0,
        DOCUMENT_STARTED = 1,
        ACTIVE_DOCUMENT = 2,
        RECEIPT_PRINTED = 3
    }
}
