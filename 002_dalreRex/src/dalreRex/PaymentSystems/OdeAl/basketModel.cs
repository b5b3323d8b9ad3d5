/*
 * Plain data classes, nested in a static holder, describe a basket document, an access-token
 * request and its response body. A Basket aggregates a Customer, an overall Price, Items that each
 * wrap a Product with its own Price, and PaymentOptions. AccessTokenResponseBody.Root carries
 * tokens, result codes, customers and UserInfo. No class has constructors or initializers, so
 * every reference and list property starts as null until it is set.
 */
using System.Collections.Generic;

namespace dalreRex.PaymentSystems.OdeAl
{
    public static class basketModel
    {

        /// <summary>
        /// Buyer record holding person fields (name, surname, identityNumber) and company fields
        /// (title, taxOffice, taxNumber) side by side, all optional strings.
        /// </summary>
        public class Customer
        {
            public string referenceCode { get; set; }
            public string type { get; set; }
            public string title { get; set; }
            public string name { get; set; }
            public string surname { get; set; }
            public string taxOffice { get; set; }
            public string taxNumber { get; set; }
            public string identityNumber { get; set; }
            public string gsmNumber { get; set; }
            public string email { get; set; }
            public string city { get; set; }
            public string town { get; set; }
            public string address { get; set; }
        }

        /// <summary>
        /// Quantity is a double, so fractional amounts such as 1.5 can be stored.
        /// </summary>
        public class Item
        {
            public double quantity { get; set; }
            public Product product { get; set; }
        }

        /// <summary>
        /// One payment share: a double amount plus a free-text type string with no enum
        /// constraining it.
        /// </summary>
        public class PaymentOption
        {
            public double amount { get; set; }
            public string type { get; set; }
        }

        /// <summary>
        /// Used both by Product.price and by Basket.price; vatRatio is an int, so fractional ratios
        /// cannot be stored.
        /// </summary>
        public class Price
        {
            public double grossPrice { get; set; }
            public int vatRatio { get; set; }
        }

        public class Product
        {
            public string unitCode { get; set; }
            public string name { get; set; }
            public string referenceCode { get; set; }
            public Price price { get; set; }
        }

        /// <summary>
        /// Two opaque string keys carried as they are.
        /// </summary>
        public class ReceiptInfo
        {
            public string key1 { get; set; }
            public string key2 { get; set; }
        }

        /// <summary>
        /// The status string and statusEnumValue are separate fields, and nothing here keeps them
        /// in agreement. The items and paymentOptions lists stay null unless assigned.
        /// </summary>
        public class Basket
        {
            public string status { get; set; }
            public string documentDate { get; set; }
            public string pdfUrl { get; set; }
            public string type { get; set; }
            public string number { get; set; }
            public int statusEnumValue { get; set; }
            public string referenceCode { get; set; }
            public string externalDeviceKey { get; set; }
            public ReceiptInfo receiptInfo { get; set; }
            public string customInfo { get; set; }
            public Customer customer { get; set; }
            public Price price { get; set; }
            public List<Item> items { get; set; }
            public List<PaymentOption> paymentOptions { get; set; }
        }

        /// <summary>
        /// Carries e-mail, password, personal and customerIdentity strings; it has no token field,
        /// which appears only on AccessTokenResponseBody.Root.
        /// </summary>
        public class AccessToken
        {
            public string eMail { get; set; }
            public string password { get; set; }
            public string name { get; set; }
            public string surname { get; set; }
            public string mobilePhone { get; set; }
            public string customerIdentity { get; set; }
        }

        /// <summary>
        /// Wraps a single referenceCode, the same key that Basket, Customer and Product also carry.
        /// </summary>
        public class StatusReferenceCode
        {
            public string referenceCode { get; set; }
        }

        #region AccessTokenResponseBody
        /// <summary>
        /// Nested separately because its Customer, holding identity and title, differs from the
        /// outer Customer despite sharing the name.
        /// </summary>
        public static class AccessTokenResponseBody
        {
            public class Customer
            {
                public string identity { get; set; }
                public string title { get; set; }
            }

            /// <summary>
            /// Reports the outcome four ways: the isSucceed flag, the result string,
            /// resultEnumValue and resultMessageCode. The customers list is null unless set.
            /// </summary>
            public class Root
            {
                public bool isSucceed { get; set; }
                public string accessToken { get; set; }
                public string refreshToken { get; set; }
                public string result { get; set; }
                public int resultEnumValue { get; set; }
                public string resultMessageCode { get; set; }
                public List<Customer> customers { get; set; }
                public UserInfo userInfo { get; set; }
            }

            public class UserInfo
            {
                public string name { get; set; }
                public string surname { get; set; }
                public string loggedCustomerIdentity { get; set; }
                public string loggedCustomerTitle { get; set; }
            }


        }
        #endregion

    }

}
