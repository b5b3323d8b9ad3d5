/*
 * Request body for the logout call. PavoProcess.PavoLogout serializes Logout, whose only member is
 * a TransactionHandle.
 */
namespace dalreRex.PaymentSystems.Pavo

{
    public class PavoLogoutModel
    {
        public PavoLogoutModel() { }
        public class Logout
        {
            public TransactionHandle TransactionHandle { get; set; }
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
