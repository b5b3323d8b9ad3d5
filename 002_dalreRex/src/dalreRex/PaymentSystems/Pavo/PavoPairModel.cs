namespace dalreRex.PaymentSystems.Pavo

{
    /// <summary>
    /// Request body for Pairing: only the transaction handle is sent, and the device answers
    /// with the sequence it last used.
    /// </summary>
    public class PavoPairModel
    {
        public PavoPairModel() { }
        public class Pair
        {
            public TransactionHandle TransactionHandle { get; set; }
        }

        /// <summary>
        /// TransactionDate is sent as text ("yyyy-MM-ddTHH:mm:ss.ffffff"), unlike the response
        /// handles, which read it back as a DateTime.
        /// </summary>
        public class TransactionHandle
        {
            public string SerialNumber { get; set; }
            public string TransactionDate { get; set; }
            public int TransactionSequence { get; set; }
            public string Fingerprint { get; set; }
        }

    }

}
