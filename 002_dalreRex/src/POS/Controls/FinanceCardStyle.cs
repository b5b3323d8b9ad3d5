/*
 * Fifteen named finance card styles, from Normal to Alert, each naming a financial condition.
 */
namespace POS.Controls
{
    public enum FinanceCardStyle
    {
        Normal,
        Refund,
        Credit,
        Collection,
        Negative,
        Pending,
        Overdue,
        Profit,
        Loss,
        Investment,
        Savings,
        Expense,
        Revenue,
        Balance,
        Alert
    }
}
