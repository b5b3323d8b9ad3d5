/*
 * Describes the JSON reply of the sale-result call so that Newtonsoft can turn it into objects.
 * GetSaleResult is the root: it carries an error flag, error code, message, the device
 * TransactionHandle and a Data record for one sale. Data holds the sale header, lists of items,
 * payments, financial documents and per-rate taxes, and a single CustomerParty. A payment may
 * carry a CashPayment with the given and change amounts. The outer class only groups these types
 * and holds no state. Members missing from the JSON keep their defaults (0, false, null), so an
 * absent list is null rather than empty.
 */
namespace dalreRex.PaymentSystems.Pavo

{
    public class PavoGetSaleResultResponse
    {
        public PavoGetSaleResultResponse() { }

        /// <summary>
        /// One payment applied to the sale, as the device reports it.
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
            /// <summary>
            /// A nested object that stays null when the payment JSON has no CashPayment member, so
            /// check it before reading GivenAmount or ChangeAmount.
            /// </summary>
            public CashPayment CashPayment { get; set; }
            public string CurrencyCode { get; set; }
            public double ExchangeRate { get; set; }
            public double ConvertedTotal { get; set; }
            public string MediatorPaymentReference { get; set; }
            public string ExternalReference { get; set; }
        }

        /// <summary>
        /// One line of the sale. ItemQuantity is a double, so a fractional quantity such as 0.5
        /// keeps its fraction when deserialized.
        /// </summary>
        public class AddedSaleItem
        {
            public int Id { get; set; }
            public int SaleId { get; set; }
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

        public class CashPayment
        {
            public int Id { get; set; }
            public int PaymentId { get; set; }
            public int SaleId { get; set; }
            public double GivenAmount { get; set; }
            public double ChangeAmount { get; set; }
        }

        public class CustomerParty
        {
            public int Id { get; set; }
            public int CustomerTypeId { get; set; }
            public string TaxNumber { get; set; }
            public string FirstName { get; set; }
            public string MiddleName { get; set; }
            public string FamilyName { get; set; }
            public string Country { get; set; }
            public string City { get; set; }
            public string District { get; set; }
            public string Address { get; set; }
            public bool IsRegistered { get; set; }
        }

        /// <summary>
        /// Payload for one sale. Newtonsoft matches JSON keys to these property names without
        /// regard to case and skips keys that have no matching property.
        /// </summary>
        public class Data
        {
            public int Id { get; set; }
            public string SaleNumber { get; set; }
            public bool IsOffline { get; set; }
            public string OrderNo { get; set; }
            public int TypeId { get; set; }
            public int StatusId { get; set; }
            /// <summary>
            /// Parsed from the JSON date text. A value that cannot be parsed makes deserialization
            /// throw, and PavoProcess.PavoGetSaleResult rethrows that as a plain Exception.
            /// </summary>
            public System.DateTime SaleDate { get; set; }
            public double GrossPrice { get; set; }
            public double TotalPrice { get; set; }
            public string CurrencyCode { get; set; }
            public double ExchangeRate { get; set; }
            public double TotalVATAmount { get; set; }
            public int MerchantId { get; set; }
            public int TerminalId { get; set; }
            public int ApplicationId { get; set; }
            public bool MultiPayment { get; set; }
            public bool MultiDocument { get; set; }
            public string GMUVersion { get; set; }
            public string RefererApp { get; set; }
            public string RefererAppVersion { get; set; }
            public bool SendPhoneNotification { get; set; }
            public bool SendEMailNotification { get; set; }
            public System.Collections.Generic.List<AddedSaleItem> AddedSaleItems { get; set; }
            /// <summary>
            /// The element type is object, so each entry arrives as a Newtonsoft JToken (for
            /// example a JObject) rather than a typed class and must be read through that API.
            /// </summary>
            public System.Collections.Generic.List<object> AddedPriceEffects { get; set; }
            public System.Collections.Generic.List<AddedPayment> AddedPayments { get; set; }
            public CustomerParty CustomerParty { get; set; }
            public System.Collections.Generic.List<FinancialDocument> FinancialDocuments { get; set; }
            public string SaleUid { get; set; }
            public bool IsInFlightSale { get; set; }
            public bool CancelRequested { get; set; }
            public bool IsSuspendedSale { get; set; }
            /// <summary>
            /// Per-rate tax totals, using the nested Taxis class declared below.
            /// </summary>
            public System.Collections.Generic.List<Taxis> Taxes { get; set; }
        }

        public class FinancialDocument
        {
            public int Id { get; set; }
            public string InvoiceNo { get; set; }
            public string DocumentNo { get; set; }
            /// <summary>
            /// Inside this outer class the name Type resolves to the nested Type class below, not
            /// to System.Type. This property therefore holds an Id, a Name and a Cancellable flag.
            /// </summary>
            public Type Type { get; set; }
        }

        /// <summary>
        /// Root object that PavoProcess.PavoGetSaleResult deserializes into. Check HasError before
        /// relying on Data, which stays null when the reply has no Data member.
        /// </summary>
        public class GetSaleResult
        {
            public bool HasError { get; set; }
            /// <summary>
            /// Typed as object so that any JSON token is accepted. A number comes back as a boxed
            /// long, a string as a string, and a null as null.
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
        /// Has the same four fields as the TransactionHandle classes in the other request and reply
        /// types, but it is a separate class. Reusing a handle in a later request means copying it
        /// field by field.
        /// </summary>
        public class TransactionHandle
        {
            public string SerialNumber { get; set; }
            public string Fingerprint { get; set; }
            public int TransactionSequence { get; set; }
            public System.DateTime TransactionDate { get; set; }
        }

        public class Type
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public bool Cancellable { get; set; }
        }

    }

}
