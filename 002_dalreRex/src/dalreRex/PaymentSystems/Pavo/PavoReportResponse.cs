/*
 * Describes the JSON reply of the report call. ReportRespons is the root: it holds an error flag,
 * an error code and message of any JSON type, the TransactionHandle and a Data record. Data adds
 * the report result text, an image list and nested entries on top of the header fields it inherits
 * from Data2. Data2's lists hold the payment-type, VAT and total figures. Almost every figure,
 * including counts, sums and visibility flags, is held as a string, so callers must parse values
 * before doing arithmetic or tests. The lowercase property names still bind to JSON keys, because
 * Newtonsoft falls back to a case-insensitive name match.
 */
using System;
using System.Collections.Generic;

namespace dalreRex.PaymentSystems.Pavo
{
    public class PavoReportResponse
    {
        public PavoReportResponse() { }

        /// <summary>
        /// Serves as both the root payload and, through datas, each nested entry. Nesting goes as
        /// deep as the JSON does, and an entry without datas leaves that list null.
        /// </summary>
        public class Data : Data2
        {
            public string reportResult { get; set; }
            /// <summary>
            /// Strings exactly as the device sends them; nothing here decodes them.
            /// </summary>
            public List<string> images { get; set; }
            /// <summary>
            /// Typed as the Data class itself, so nested entries share this shape, including the Data2 fields.
            /// </summary>
            public List<Data> datas { get; set; }
        }

        /// <summary>
        /// Base of Data, so deserialization fills these fields on nested report entries.
        /// </summary>
        public class Data2
        {
            public string taxInfo { get; set; }
            public List<Extra> extras { get; set; }
            public string reportType { get; set; }
            /// <summary>
            /// Kept as text rather than parsed into DateTime, so its format is whatever the device
            /// sends.
            /// </summary>
            public string dateTime { get; set; }
            public string batchId { get; set; }
            public string userName { get; set; }
            public string terminalNo { get; set; }
            public List<Total> totals { get; set; }
            public List<PaymentType> paymentTypes { get; set; }
            public List<Vat> vats { get; set; }
            public string isVisibleUserName { get; set; }
            public string merchantName { get; set; }
            /// <summary>
            /// The element type is object, so entries arrive as Newtonsoft JToken values.
            /// </summary>
            public List<object> merchantAddress { get; set; }
        }

        public class Extra
        {
            public string firstOperationDate { get; set; }
            public string lastOperationDate { get; set; }
        }

        public class PaymentType
        {
            public string paymentType { get; set; }
            public string paymentCount { get; set; }
            public string paymentSum { get; set; }
            public string cancelCount { get; set; }
            public string cancelSum { get; set; }
            public string paymentTotal { get; set; }
        }

        /// <summary>
        /// Root type that PavoProcess.PavoReport deserializes into. Check HasError before using
        /// Data.
        /// </summary>
        public class ReportRespons
        {
            public bool HasError { get; set; }
            public object ErrorCode { get; set; }
            public object Message { get; set; }
            public TransactionHandle TransactionHandle { get; set; }
            public Data Data { get; set; }
        }

        /// <summary>
        /// The visibility flags such as isVisibleCashField are strings too, so testing them needs a
        /// string comparison rather than a bool check.
        /// </summary>
        public class Total
        {
            public string vatTaxAmountTotal { get; set; }
            public string vatsBaseTotal { get; set; }
            public string cashTotal { get; set; }
            public string foodTotal { get; set; }
            public string creditTotal { get; set; }
            public string openAccountTotal { get; set; }
            public string transferEFTTotal { get; set; }
            public string totalAmount { get; set; }
            public string paymentCountTotal { get; set; }
            public string paymentCancelledCountTotal { get; set; }
            public string transportationCardTotal { get; set; }
            public string isVisibleTransportationField { get; set; }
            public string isVisibleFoodField { get; set; }
            public string isVisibleCashField { get; set; }
            public string isVisibleCreditField { get; set; }
            public string isVisibleEFTField { get; set; }
            public string isVisibleOpenAccountField { get; set; }
        }

        public class TransactionHandle
        {
            public string SerialNumber { get; set; }
            public string Fingerprint { get; set; }
            public int TransactionSequence { get; set; }
            public DateTime TransactionDate { get; set; }
        }

        public class Vat
        {
            public string vatType { get; set; }
            public string paymentCount { get; set; }
            public string vatPaymentSum { get; set; }
            public string paymentTotal { get; set; }
            public string vatCancelCount { get; set; }
            public string vatCancelSum { get; set; }
            /// <summary>
            /// Capitalised unlike its neighbours. Because name matching falls back to ignoring
            /// case, it still binds to a cancelSum key.
            /// </summary>
            public string CancelSum { get; set; }
        }
    }
}
