/*
 * Describes the JSON reply shared by the login and logout calls. LoginLogout is the root, with an
 * error flag, error code, message and the device TransactionHandle, and its Data lists any error
 * texts.
 */
namespace dalreRex.PaymentSystems.Pavo

{
    public class PavoLoginLogoutResponse
    {
        public PavoLoginLogoutResponse() { }

        public class Data
        {
            public System.Collections.Generic.List<string> Errors { get; set; }
        }

        public class LoginLogout
        {
            public bool HasError { get; set; }
            /// <summary>
            /// Typed as int, unlike the object ErrorCode in the sale and report replies. A missing
            /// member leaves 0.
            /// </summary>
            public int ErrorCode { get; set; }
            public string Message { get; set; }
            public TransactionHandle TransactionHandle { get; set; }
            public Data Data { get; set; }
        }

        public class TransactionHandle
        {
            public string SerialNumber { get; set; }
            public string Fingerprint { get; set; }
            public int TransactionSequence { get; set; }
            public System.DateTime TransactionDate { get; set; }
        }

    }

}
