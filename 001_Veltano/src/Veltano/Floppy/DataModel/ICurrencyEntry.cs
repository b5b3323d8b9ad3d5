/*
 * COM-visible currency record: id, name, numeric and string codes, sign and its direction, with
 * the exchange rate stored as a double and therefore subject to floating-point rounding.
 */
namespace Veltano.Floppy.DataModel
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public interface ICurrencyEntry
    {
        int iCurrencyId { get; set; }

        string strName { get; set; }

        double decRateOfCurrency { get; set; }

        string strCurrencyCode { get; set; }

        int iCurrencyNumber { get; set; }

        string strSign { get; set; }

        string strSignDirection { get; set; }
    }
}
