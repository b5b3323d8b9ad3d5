// Stand-in for the Olivetti PBT990 front-office library (namespace PBTFrontOfficeProject) that the
// OlivettiPBT990 driver calls; the library and the register it drives are not available here.
// FPUFuctions.Instance keeps one register's state: the open receipt with its total and what was paid,
// receipt numbers counting up within a Z period, the Z number counting up on a Z report, the cash in
// the drawer and the closed receipts (its electronic journal). Only the members the driver calls exist.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PBTFrontOfficeProject
{
    public class FPUResult
    {
        public int ErrorCode;
        public string ErrorMessage = "";
        public string Data = "";
    }

    public class FpuReadLastReceiptDetail
    {
        public int ZNo;
        public string ReceiptNumber = "";
    }

    /// <summary>Starts the front-office main window; here it only records that it was started.</summary>
    public class AppStarter
    {
        public bool MainWindowStarted;
        public void StartMainWindow()
        {
            MainWindowStarted = true;
        }
    }

    public class FPUFuctions
    {
        // The register's own codes and texts.
        const int ERR_NONE = 0, ERR_NO_RECEIPT = 11, ERR_PAYMENT_MISSING = 12, ERR_MODE = 13, ERR_NOT_FOUND = 14, ERR_PASSWORD = 15, ERR_RECEIPT_OPEN = 91;
        const string OPEN_RECEIPT_TEXT = "OPEN FISCAL RECEIPT PLEASE OPEN DEMO APP AFTER CLOSE FISCAL RECEIPT";
        const string PASSWORD = "0000";

        class Receipt { public int ZNo; public int No; public DateTime Time; public decimal Total; public List<string> Lines = new List<string>(); }

        public static FPUFuctions Instance { get; } = new FPUFuctions();

        int zNo = 1, receiptNo = 0, cashier = 0, mode = 1;
        decimal paid, drawer, lastLine;
        Receipt open;
        readonly List<Receipt> journal = new List<Receipt>();
        readonly List<int> zReports = new List<int>();
        string display1 = "", display2 = "";

        static FPUResult Ok(string data = "") { return new FPUResult { ErrorCode = ERR_NONE, Data = data }; }
        static FPUResult Err(int code, string msg) { return new FPUResult { ErrorCode = code, ErrorMessage = msg }; }

        decimal Total { get { return open == null ? 0 : open.Total; } }

        public List<string> CheckOpenOperations()
        {
            var list = new List<string>();
            if (open != null) list.Add(OPEN_RECEIPT_TEXT);
            return list;
        }

        FPUResult Cancel()
        {
            if (open == null) return Err(ERR_NO_RECEIPT, "NO OPEN RECEIPT");
            open = null;
            paid = 0;
            return Ok();
        }

        public FPUResult SpecilCancelFiscalReceipt() { return Cancel(); }

        public FPUResult CancelFiscalReceipt() { return Cancel(); }

        public FPUResult WriteToDisplay(string line1, string line2)
        {
            display1 = line1;
            display2 = line2;
            return Ok(display1 + "\n" + display2);
        }

        public FPUResult CashierLogin(int id, string password)
        {
            if (password != PASSWORD) return Err(ERR_PASSWORD, "WRONG PASSWORD");
            cashier = id;
            return Ok();
        }

        public FPUResult XReport()
        {
            if (open != null) return Err(ERR_RECEIPT_OPEN, "RECEIPT OPEN");
            return Ok("Z NO: " + zNo + " FİŞ: " + receiptNo);
        }

        public FPUResult ZReport()
        {
            if (open != null) return Err(ERR_RECEIPT_OPEN, "RECEIPT OPEN");
            if (mode != 2) return Err(ERR_MODE, "MODE LOGIN NEEDED");
            zReports.Add(zNo);
            string data = "Z NO: " + zNo.ToString("0000");
            zNo++;
            receiptNo = 0;
            return Ok(data);
        }

        public FPUResult SetModeLogin(string password)
        {
            if (password != PASSWORD) return Err(ERR_PASSWORD, "WRONG PASSWORD");
            mode = 2;
            return Ok();
        }

        public FPUResult ChangeECRMode(int newMode)
        {
            mode = newMode;
            return Ok();
        }

        public FPUResult ReadFMDatailByDate(string startDate, string endDate)
        {
            if (mode != 2) return Err(ERR_MODE, "MODE LOGIN NEEDED");
            if (zReports.Count == 0) return Err(ERR_NOT_FOUND, "NO Z REPORT");
            return Ok("Z: " + string.Join(",", zReports));
        }

        public FPUResult OpenFiscalReceipt(int cashierNo, int type, string password, string tckno, string invoiceNo, int copies)
        {
            if (open != null) return Err(ERR_RECEIPT_OPEN, "RECEIPT OPEN");
            if (password != PASSWORD) return Err(ERR_PASSWORD, "WRONG PASSWORD");
            receiptNo++;
            open = new Receipt { ZNo = zNo, No = receiptNo };
            paid = 0;
            return Ok("FİŞ NO: " + receiptNo.ToString("00000"));
        }

        public FPUResult Registeringsale(string name, string barcode, string pluNo, string unit, int department, int department2, int vatGroup, decimal price, int priceType, decimal quantity)
        {
            if (open == null) return Err(ERR_NO_RECEIPT, "NO OPEN RECEIPT");
            lastLine = price * quantity;
            open.Total += lastLine;
            open.Lines.Add(name + " " + quantity + " x " + price);
            return Ok();
        }

        /// <summary>"P" takes a percentage of the last line, "D" an amount; negative values are discounts.</summary>
        public FPUResult PreAndDiscount(string type, decimal value)
        {
            if (open == null) return Err(ERR_NO_RECEIPT, "NO OPEN RECEIPT");
            decimal change = type == "P" ? Math.Round(lastLine * value / 100, 2) : value;
            open.Total += change;
            open.Lines.Add(type + " " + change);
            return Ok();
        }

        /// <summary>The amount still to be paid on the open receipt.</summary>
        public double Subtotal()
        {
            return (double)(Total - paid);
        }

        public FPUResult ExpenseslipInfo(int cashierNo, int type, double amount, double vat, double cash, double card, double a, double b, double c, double d)
        {
            if (open != null) return Err(ERR_RECEIPT_OPEN, "RECEIPT OPEN");
            receiptNo++;
            journal.Add(new Receipt { ZNo = zNo, No = receiptNo, Time = DateTime.Now, Total = (decimal)amount });
            drawer -= (decimal)cash;
            return Ok("FİŞ NO: " + receiptNo.ToString("00000"));
        }

        public FPUResult TotalCalculating(int paymentType, decimal amount)
        {
            if (open == null) return Err(ERR_NO_RECEIPT, "NO OPEN RECEIPT");
            paid += amount;
            if (paymentType == 0) drawer += amount;
            return Ok();
        }

        public FPUResult CashInCashOut(double amount, string note)
        {
            if (open != null) return Err(ERR_RECEIPT_OPEN, "RECEIPT OPEN");
            drawer += (decimal)amount;
            return Ok(drawer.ToString(CultureInfo.InvariantCulture));
        }

        public FPUResult PrintFreeFiscalText(string text)
        {
            if (open == null) return Err(ERR_NO_RECEIPT, "NO OPEN RECEIPT");
            open.Lines.Add(text);
            return Ok();
        }

        public FPUResult CloseFiscalReceipt()
        {
            if (open == null) return Err(ERR_NO_RECEIPT, "NO OPEN RECEIPT");
            if (paid < open.Total) return Err(ERR_PAYMENT_MISSING, "PAYMENT MISSING");
            open.Time = DateTime.Now;
            journal.Add(open);
            open = null;
            paid = 0;
            return Ok();
        }

        FPUResult Copy(Receipt r)
        {
            if (r == null) return Err(ERR_NOT_FOUND, "RECEIPT NOT FOUND");
            return Ok(string.Join("\n", r.Lines));
        }

        public FPUResult ReadEJSpecificReceiptByNumber(int z, int no)
        {
            return Copy(journal.Find(r => r.ZNo == z && r.No == no));
        }

        /// <summary>Copies the first receipt closed at or after the given minute.</summary>
        public FPUResult ReadEJSpecificReceiptByDatetime(string dateTime)
        {
            DateTime t;
            if (!DateTime.TryParse(dateTime, out t)) return Err(ERR_NOT_FOUND, "BAD DATE");
            return Copy(journal.Find(r => r.Time >= t.AddSeconds(-t.Second)));
        }

        public FPUResult ReadEJSpecificReceiptByDatetimeNo(string date, int no)
        {
            DateTime t;
            if (!DateTime.TryParse(date, out t)) return Err(ERR_NOT_FOUND, "BAD DATE");
            return Copy(journal.Find(r => r.Time.Date == t.Date && r.No == no));
        }

        public FpuReadLastReceiptDetail ReadLastReceiptDetail(string which)
        {
            var last = journal.Count == 0 ? null : journal[journal.Count - 1];
            if (last == null) return new FpuReadLastReceiptDetail { ZNo = zNo, ReceiptNumber = 0.ToString("00000") };
            return new FpuReadLastReceiptDetail { ZNo = last.ZNo, ReceiptNumber = last.No.ToString("00000") };
        }

        public FPUResult OpenDrawer()
        {
            return Ok(drawer.ToString(CultureInfo.InvariantCulture));
        }
    }
}
