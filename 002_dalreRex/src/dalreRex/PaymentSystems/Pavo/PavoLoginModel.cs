/*
 * Request body for the login call. PavoProcess.PavoLogin serializes Login to JSON with a
 * TransactionHandle and a LoginInfo that carries the user name, password and OTP verification
 * flag.
 */
namespace dalreRex.PaymentSystems.Pavo

{
    public class PavoLoginModel
    {
        public PavoLoginModel() { }

        public class LoginInfo
        {
            public string UserName { get; set; }
            public string Password { get; set; }
            public bool EnabledOTPVerification { get; set; }
        }

        public class Login
        {
            public TransactionHandle TransactionHandle { get; set; }
            public LoginInfo LoginInfo { get; set; }
        }

        public class TransactionHandle
        {
            public string SerialNumber { get; set; }
            public System.DateTime TransactionDate { get; set; }
            public int TransactionSequence { get; set; }
            public string Fingerprint { get; set; }
        }
    }
}
