/*
 * Reply to the pairing call. PavoProcess.Pairing deserializes it into PairResponse, which holds an
 * error flag, a message and the TransactionHandle returned by the device.
 */
namespace dalreRex.PaymentSystems.Pavo

{
    public class PavoPairResponse
    {
        public PavoPairResponse() { }

        public class PairResponse
        {
            public bool HasError { get; set; }
            public string Message { get; set; }
            public TransactionHandle TransactionHandle { get; set; }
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
