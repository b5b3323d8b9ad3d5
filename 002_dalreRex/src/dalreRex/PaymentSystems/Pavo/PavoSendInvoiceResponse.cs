/*
 * Shapes the result of sending an invoice as plain property classes nested inside an otherwise
 * empty container. InvoiceResponse is the top of the graph: it holds an error flag with a loosely
 * typed code and message, a TransactionHandle and a Data sale record. Data in turn owns lists of
 * sale items, payments, price effects, financial documents and tax totals, plus one CustomerParty.
 * Each AddedPayment may carry a CashPayment and an OnlinePayment. The classes have no logic, so
 * each value is whatever the filler sets, defaulting to zero, false or null when nothing is set.
 */
namespace dalreRex.PaymentSystems.Pavo
{
    /// <summary>
    /// Serves only as a holder. The nested classes are used as PavoSendInvoiceResponse.X and need
    /// no instance of it.
    /// </summary>
    public class PavoSendInvoiceResponse
    {
        public PavoSendInvoiceResponse()
        {
        }

        /// <summary>
        /// Refers to CashPayment and OnlinePayment as objects; each stays null unless set, so
        /// readers must check before use.
        /// </summary>
        public class AddedPayment
        {
            public int Id { get; set; }
            public int SaleId { get; set; }
            public int StatusId { get; set; }
            public int MerchantId { get; set; }
            public double PaymentAmount { get; set; }
            public int PaymentTypeId { get; set; }
            public int PaymentMediatorId { get; set; }
            public int OperationTypeId { get; set; }
            public bool IsExternal { get; set; }
            public CashPayment CashPayment { get; set; }
            public OnlinePayment OnlinePayment { get; set; }
            public string CurrencyCode { get; set; }
            /// <summary>
            /// Nothing here links ConvertedTotal to PaymentAmount and ExchangeRate; all three are
            /// stored as given.
            /// </summary>
            public double ExchangeRate { get; set; }
            public double ConvertedTotal { get; set; }
            public string MediatorPaymentReference { get; set; }
            public string ExternalReference { get; set; }
        }

        /// <summary>
        /// Holds per-line values. No field is derived from another, so totals such as
        /// TotalPriceAmount hold whatever was supplied.
        /// </summary>
        public class AddedSaleItem
        {
            public int Id { get; set; }
            public int StatusId { get; set; }
            public string Name { get; set; }
            public double ItemQuantity { get; set; }
            public double UnitPriceAmount { get; set; }
            public double GrossPriceAmount { get; set; }
            public double TotalPriceAmount { get; set; }
            public double VATAmount { get; set; }
            public double VATRate { get; set; }
            public string ReservedText { get; set; }
            public string UnitName { get; set; }
            public int TaxGroupId { get; set; }
            public bool IsGeneric { get; set; }
            public double ConvertedTotal { get; set; }
        }

        /// <summary>
        /// All card and acquirer details are strings, Online included, so they keep any formatting
        /// they were given.
        /// </summary>
        public class OnlinePayment
        {
            public int Id { get; set; }
            public int PaymentId { get; set; }
            public int SaleId { get; set; }
            public int PaymentMediatorId { get; set; }
            public string CardNo { get; set; }
            public string TransactionNo { get; set; }
            public string BatchNo { get; set; }
            public string AuthorizationCode { get; set; }
            public string Online { get; set; }
            public string AcquirerTransaction { get; set; }
            public string AcquirerName { get; set; }
            public string ResponseCode { get; set; }
            public string AdditionalData { get; set; }
        }

        /// <summary>
        /// GivenAmount and ChangeAmount are stored independently; nothing here checks that they
        /// agree with the paid amount.
        /// </summary>
        public class CashPayment
        {
            public int Id { get; set; }
            public int PaymentId { get; set; }
            public int SaleId { get; set; }
            public double GivenAmount { get; set; }
            public double ChangeAmount { get; set; }
        }

        /// <summary>
        /// Identity and address parts are separate strings; an unset part is null rather than
        /// empty.
        /// </summary>
        public class CustomerParty
        {
            public int Id { get; set; }
            public int CustomerTypeId { get; set; }
            public string TaxNumber { get; set; }
            public string FirstName { get; set; }
            public string MiddleName { get; set; }
            public string FamilyName { get; set; }
            public string PhoneNo { get; set; }
            public string EMail { get; set; }
            public string Country { get; set; }
            public string City { get; set; }
            public string District { get; set; }
            public string Neighborhood { get; set; }
            public string Address { get; set; }
            public bool IsRegistered { get; set; }
        }

        /// <summary>
        /// The sale record. Every list here is null, not empty, when unset, so check for null
        /// before iterating.
        /// </summary>
        public class Data
        {
            public int Id { get; set; }
            public string SaleNumber { get; set; }
            public bool IsOffline { get; set; }
            public int TypeId { get; set; }
            public int StatusId { get; set; }
            /// <summary>
            /// A plain DateTime with no time zone rule applied in these classes.
            /// </summary>
            public System.DateTime SaleDate { get; set; }
            public double GrossPrice { get; set; }
            public double TotalPrice { get; set; }
            public string CurrencyCode { get; set; }
            public double ExchangeRate { get; set; }
            public double TotalVATAmount { get; set; }
            public int MerchantId { get; set; }
            public int TerminalId { get; set; }
            public string TerminalSerialNo { get; set; }
            public int ApplicationId { get; set; }
            public bool MultiPayment { get; set; }
            public bool MultiDocument { get; set; }
            public string GMUVersion { get; set; }
            public string RefererApp { get; set; }
            public string RefererAppVersion { get; set; }
            public string NotificationPhone { get; set; }
            public bool SendPhoneNotification { get; set; }
            public string NotificationEMail { get; set; }
            public bool SendEMailNotification { get; set; }
            public System.Collections.Generic.List<AddedSaleItem> AddedSaleItems { get; set; }
            /// <summary>
            /// Typed as a List of object, so no element shape is enforced and readers must inspect
            /// each element's runtime type.
            /// </summary>
            public System.Collections.Generic.List<object> AddedPriceEffects { get; set; }
            public System.Collections.Generic.List<AddedPayment> AddedPayments { get; set; }
            public CustomerParty CustomerParty { get; set; }
            public System.Collections.Generic.List<FinancialDocument> FinancialDocuments { get; set; }
            public string CustomerReceiptImage { get; set; }
            public string SaleUid { get; set; }
            public bool IsInFlightSale { get; set; }
            public bool CancelRequested { get; set; }
            public string SaleInquieryLink { get; set; }
            public bool IsSuspendedSale { get; set; }
            public double RemainingPaymentAmount { get; set; }
            /// <summary>
            /// Holds Taxis entries of rate, tax and total. Nothing here sums them into
            /// TotalVATAmount.
            /// </summary>
            public System.Collections.Generic.List<Taxis> Taxes { get; set; }
        }

        public class FinancialDocument
        {
            public int Id { get; set; }
            public string InvoiceNo { get; set; }
            public string DocumentNo { get; set; }
            /// <summary>
            /// Type here resolves to the nested Type class below, not System.Type, because the
            /// nested name hides the System one inside this container. Code in this container that
            /// needs System.Type must write it fully qualified.
            /// </summary>
            public Type Type { get; set; }
        }

        public class InvoiceResponse
        {
            public bool HasError { get; set; }
            /// <summary>
            /// ErrorCode and Message are typed as object, so any value shape fits; callers must
            /// cast or convert them before use.
            /// </summary>
            public object ErrorCode { get; set; }
            public object Message { get; set; }
            public TransactionHandle TransactionHandle { get; set; }
            public Data Data { get; set; }
        }

        public class Taxis
        {
            public double TaxRate { get; set; }
            public double TotalTaxAmount { get; set; }
            public double TotalAmount { get; set; }
        }

        /// <summary>
        /// Identifies a transaction by serial number, fingerprint and sequence. No field is checked
        /// against another here.
        /// </summary>
        public class TransactionHandle
        {
            public string SerialNumber { get; set; }
            public string Fingerprint { get; set; }
            public int TransactionSequence { get; set; }
            public System.DateTime TransactionDate { get; set; }
        }

        /// <summary>
        /// Describes the kind of a financial document. Cancellable is a plain flag that these
        /// classes never enforce.
        /// </summary>
        public class Type
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public bool Cancellable { get; set; }
        }
    }
}
