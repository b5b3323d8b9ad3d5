/*
 * POS transaction types with fixed integer codes, contiguous from 0 to 6, then sparse up to 129.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_POS_TRANSACTION_TYPE
    {
        NONE=0,
        SALES=1,
        SALES_IN_INSTALLMENTS=2,
        SALES_WITH_POINTS=3,
        SALES_WITH_PARTIAL_POINTS=4,//Puan ile Satış
        PREAUTHORISATION_CLOSE=5,//Ön Provizyon Kapama

        DELAY_INTEREST_SALE=6,//Vadelendirmeli Satış

        /// <summary>
        /// Codes jump from 6 to 32 here; give any new name an explicit value so existing codes keep
        /// their numbers.
        /// </summary>
        NONE_CARD_TRANSACTION=32,
        CANCELLATION=48,
        REFUND=80,
        CASHBACK=96,
        QUERY=128,
        LOYALTYCARD_MONEY=129
        
    }
}
