namespace dalreRex.PaymentSystems.Pavo

{
    /// <summary>
    /// Request body for GetSaleResult; like Logout, only the transaction handle is sent.
    /// </summary>
    public class PavoGetSaleResultModel
    {
        public PavoGetSaleResultModel() { }
        public class SaleResult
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
