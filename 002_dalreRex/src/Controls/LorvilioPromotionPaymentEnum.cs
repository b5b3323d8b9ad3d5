namespace dalreRex
{
    /// <summary>
    /// Payment kind handed to the promotion and invoice code; 8 is a single card payment.
    /// </summary>
    public enum LorvilioPromotionPaymentEnum
    {
        TekCekim = 8
    }
}
