/*
 * Sub-document kinds, implicitly numbered from NOT_RELATED=0 to INVOICE_ACCOUNT_COLLECTION=5.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_SUB_DOCUMENT_TYPE
    {
        NOT_RELATED,
        INVOICE,
        E_INVOICE,
        E_ARCHIVE_INVOICE,
		INVOICE_COLLECTION,
		INVOICE_ACCOUNT_COLLECTION
    }
}
