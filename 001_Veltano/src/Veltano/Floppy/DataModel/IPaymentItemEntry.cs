/*
 * COM-visible payment line: payment type, card issuer and POS acquirer bank ids, card number, bank
 * confirmation code, currency id and rate, an amount as a double, and an installment count.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface IPaymentItemEntry
    {
        ENUM_PAYMENT_TYPE enumPaymentType { get; set; }

        int iCreditCardIssuerBank { get; set; }

        int iPOSAcquirerBank { get; set; }

        string strCreditCardNumber { get; set; }

        string strBankConfirmationCode { get; set; }

        double decRateOfCurrency { get; set; }

        int iCurrencyID { get; set; }

        double decPaymentAmount { get; set; }

        int iInstallmentNumber { get; set; }
    }
}
