/*
 * Lists the document kinds that bStartDocument takes and bGetDocumentType reports; NONE is 0 and
 * the values run without gaps up to 12.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_DOCUMENT_TYPE
    {
        NONE = 0,
        FISCAL_RECEIPT = 1,
        NONE_FISCAL_RECEIPT = 2,
        NONE_FISCAL_INVOICE = 3,
        NONE_FISCAL_WAYBILL = 4,
        NONE_FISCAL_ADVANCED = 5,
        NONE_FISCAL_PAID_OUT = 6,
        NONE_FISCAL_RECEIVED_ON_ACCOUNT = 7,
        NONE_FISCAL_RETURN = 8,
        NONE_FISCAL_FOODCARD_RECEIPT_8 = 9,
        NONE_FISCAL_FOODCARD_RECEIPT_8_18 = 10,
        PRINTED_INVOICE = 11,
        NONE_FISCAL_RECEIPT2 = 12
    }
}
