/*
 * Payment kinds that bPayment takes as prm_enumPaymentType; NONE is 0 and the others run 1 to 14,
 * so casting an int outside 0 to 14 gives an unnamed value.
 */
namespace Veltano.Floppy.DataModel
{
    public enum ENUM_PAYMENT_TYPE
    {
        NONE = 0,
        CASH = 1,
        CREDIT_CARD = 2,
        CHECK = 3,
        FOREIGN_CURRENCY = 4,
        E_PURSE = 5,
        VIRTUAL_POS = 6,
        BONUS = 7,
        YEMEK_SEPETI = 8,
        GIFT_CARD_AND_CHECK = 9,
        FOOD_CARD = 10,
        CREDIT_CARD_2 = 11,
        TRANSFER_AND_EFT = 12,
        ELECTRONIC_MONEY_AND_QUICK_MONEY_TRANSFER = 13,
        OVERDRAFT_TIME_DEPOSIT_OPEN_ACCOUNT = 14
    }
}
