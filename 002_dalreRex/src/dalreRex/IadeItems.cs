
/*
 * Holds one receipt line as plain data: receipt id, item number, stock id, and a double quantity,
 * so fractional amounts fit.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Security.Policy;
using System.Xml.Serialization;

using dalreRex;

namespace dalreRex
{
    public class IadeItems
    {
        public int ReceiptId
        {
            get; set;
        }
        public int ItemNo
        {
            get; set;
        }
        public int StockId
        {
            get; set;
        }
        public double Quantity
        {
            get; set;
        }
    }
}
