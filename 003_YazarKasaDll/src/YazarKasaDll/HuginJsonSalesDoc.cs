/*
 * Plain data shapes for a sales document with no methods. A document holds a list of items, each
 * item may carry one adjustment, and separate shapes describe a payment and how the receipt ends.
 * Nothing here checks that fields agree, such as an adjustment's Type against whether Amount or
 * percentage is filled.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace YazarKasaDll
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class HuginJsonSalesDoc
    {
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public class Adjustment
        {
            public String NoteLine1;
            public String NoteLine2;
            /// <summary>
            /// A new Adjustment is a discount unless Type is set, with Amount and percentage both
            /// starting at zero.
            /// </summary>
            public AdjustmentType Type = AdjustmentType.DISCOUNT;
            public Decimal Amount = 0;
            public int percentage = 0;
        }

        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public class PaymentInfo
        {
            public PaymentType Type = PaymentType.CASH;
            public int Index = 0;
            public Decimal PaidTotal = 0.00m;
            public int SequenceNo = 0;
            public bool viaByEFT = false;
        }

        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public class JSONItem
        {
            public int Id;
            public Decimal Quantity;
            public Decimal Price;
            public String Name;
            public String Barcode;
            public int DeptId;
            public int Status;
            public String NoteLine1;
            public String NoteLine2;
            /// <summary>
            /// Null means the item carries no adjustment.
            /// </summary>
            public Adjustment Adj = null;
        }

        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public class EndOfReceipt
        {
            public String Barcode;
            /// <summary>
            /// By default the receipt is closed and BarcodeFlag is off.
            /// </summary>
            public bool CloseReceiptFlag = true;
            public bool BarcodeFlag = false;
        }

        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public class JSONDocument
        {
            /// <summary>
            /// A freshly built document starts with an empty, non-null list.
            /// </summary>
            public List<JSONItem> FiscalItems = new List<JSONItem>();
        }

        /// <summary>
        /// Stored as sbyte; members take the implicit values 0 to 3 in declared order.
        /// </summary>
        public enum AdjustmentType : sbyte
        {
            FEE,
            PERCENT_FEE,
            DISCOUNT,
            PERCENT_DISCOUNT
        }

        public enum PaymentType
        {
            CASH,
            CREDIT,
            CHECK,
            F_CURRENCY
        }
    }
}
