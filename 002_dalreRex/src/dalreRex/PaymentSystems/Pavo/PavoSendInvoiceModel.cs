using System.Collections.Generic;

namespace dalreRex.PaymentSystems.Pavo

{
    /// <summary>
    /// Request body for CompleteSale: the transaction handle and the sale with its lines,
    /// customer, receipt options and payments.
    /// </summary>
    public class PavoSendInvoiceModel
    {
        public PavoSendInvoiceModel() { }
        public class Invoice
        {
            public TransactionHandle TransactionHandle { get; set; }
            public Sale Sale { get; set; }
        }

        /// <summary>
        /// TransactionDate is sent as text ("yyyy-MM-ddTHH:mm:ss.ffffff").
        /// </summary>
        public class TransactionHandle
        {
            public string SerialNumber { get; set; }
            public string TransactionDate { get; set; }
            public int TransactionSequence { get; set; }
            public string Fingerprint { get; set; }
        }

        /// <summary>
        /// MainDocumentType 1 is a sale and 9 a return.
        /// </summary>
        public class Sale
        {
            public PriceEffect PriceEffect { get; set; }
            public int MainDocumentType { get; set; }
            public string RefererApp { get; set; }
            public string RefererAppVersion { get; set; }
            public bool SendPhoneNotification { get; set; }
            public bool SendEMailNotification { get; set; }
            public bool ShowCreditCardMenu { get; set; }
            public double TotalPrice { get; set; }
            public double GrossPrice { get; set; }
            public string OrderNo { get; set; }
            public CustomerParty CustomerParty { get; set; }
            public List<AddedSaleItem> AddedSaleItems { get; set; }
            public ReceiptInformation ReceiptInformation { get; set; }
            public List<PaymentInformation> PaymentInformations { get; set; }
        }

        /// <summary>
        /// A discount: Type 1 takes Rate (percent of the line), Type 2 takes Amount.
        /// </summary>
        public class PriceEffect
        {
            public int Type { get; set; }
            public double Amount { get; set; }
            public double Rate { get; set; }
        }

        /// <summary>
        /// CustomerType 1 is a person, 2 a company.
        /// </summary>
        public class CustomerParty
        {
            public int CustomerType { get; set; }
            public string TaxNumber { get; set; }
            public string TaxOfficeCode { get; set; }
            public string TaxOfficeName { get; set; }
            public string Country { get; set; }
            public string CompanyName { get; set; }
            public string FirstName { get; set; }
            public string FamilyName { get; set; }
            public string MiddleName { get; set; }
            public string Address { get; set; }
            public string City { get; set; }
            public string District { get; set; }
            public string EMail { get; set; }
            public string Phone { get; set; }
        }

        public class AddedSaleItem
        {
            public double ItemQuantity { get; set; }
            public string Name { get; set; }
            public double GrossPriceAmount { get; set; }
            public double TotalPriceAmount { get; set; }
            public double UnitPriceAmount { get; set; }
            public string ReservedText { get; set; }
            public string UnitCode { get; set; }
            public bool IsGeneric { get; set; }
            public string TaxGroupCode { get; set; }
            public string Barcode { get; set; }
            public string StockReference { get; set; }
            public PriceEffect PriceEffect { get; set; }
        }

        public class ReceiptInformation
        {
            public bool ReceiptImageEnabled { get; set; }
            public string ReceiptWidth { get; set; }
            public bool PrintCustomerReceipt { get; set; }
            public bool PrintCustomerReceiptCopy { get; set; }
            public bool PrintMerchantReceipt { get; set; }
            public bool EnableExchangeRateField { get; set; }
        }

        /// <summary>
        /// Mediator 1 is cash, 27 bonus, any other the card acquirer.
        /// </summary>
        public class PaymentInformation
        {
            public int Mediator { get; set; }
            public double GivenAmount { get; set; }
            public double Amount { get; set; }
        }

    }

}
