/*
 * Holds a currency record: a numeric ID, a name and a decimal rate.
 */
namespace FP300Service
{
    public class FCurrency
    {
        #region Fields
        public int ID;
        public string Name;
        public decimal Rate;
        #endregion Fields
    }
}
