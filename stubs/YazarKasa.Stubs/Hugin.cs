// Stand-in for the Hugin FP300 compact-printer library (Hugin.POS.CompactPrinter.FP300, Hugin.Common)
// and the connection/response helpers of its sample program (namespace console) that the HuginKasa
// driver calls; the library and the FP300 register are not available here. CompactPrinter keeps one
// register's state: the open document with its type, total and payments, receipt numbers counting up
// within a Z period, the Z number counting up on a Z report, the cash in the drawer, paper present and
// the closed documents. Each command answers "error<TAB>status<TAB>param..." which CPResponse reads;
// the parameters come in the order the driver reads them. Only the members the driver calls exist.
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace Hugin.Common
{
    public enum IPProtocol { TCP }

    public class DeviceInfo
    {
        public System.Net.IPAddress IP { get; set; }
        public IPProtocol IPProtocol { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public int Port { get; set; }
        public string TerminalNo { get; set; }
        public string Version { get; set; }
        public string SerialNum { get; set; }
    }

    public class Customer
    {
        public string Label, Name, TaxOffice, TCKN_VKN;
        public List<string> AddressList;
    }
}

namespace Hugin.POS.CompactPrinter.FP300
{
    public enum LogerLevel { MIN }

    public interface ICompactPrinter
    {
        string FiscalRegisterNo { set; }
        string LogDirectory { set; }
        LogerLevel LogerLevel { set; }
        int PrinterBufferSize { get; }
        bool Connect(object comm, Hugin.Common.DeviceInfo deviceInfo);
        void SetCommObject(object comm);
        string GetLastLog();
        string PrintRemarkLine(string[] lines);
        string PrintXReport(int copy);
        string InterruptReport();
        string PrintZReport();
        string PrintEndDayReport();
        string PrintReceiptBarcode(string barcode);
        string PrintEJPeriodic(int startZ, int startReceipt, int endZ, int endReceipt, int copy);
        string PrintEJPeriodic(DateTime time, int copy);
        string GetLastDocumentInfo(bool lastZ);
        string CloseReceipt(bool slipCopy);
        string CheckPrinterStatus();
        string CashIn(decimal amount);
        string CashOut(decimal amount);
        string SignInCashier(int id, string password);
        string GetSalesInfo();
        string PrintDocumentHeader();
        string PrintDocumentHeader(int type, string tckn, string serial, DateTime issueDate);
        string PrintFoodDocumentHeader();
        string PrintReturnDocumentHeader(DateTime issueDate, string serial, string orderNo, Hugin.Common.Customer customer);
        string PrintDepartment(int department, decimal quantity, decimal price, string name, int weighable);
        string PrintAdjustment(int type, decimal amount, int percentage);
        string PrintSubtotal(bool hardcopy);
        string PrintJSONDocumentDeptOnly(string json);
        string GetEFTAuthorisation(decimal amount, int installments, string cardNumber);
        string PrintPayment(int type, int index, decimal amount);
        string VoidReceipt();
        string OpenDrawer();
    }

    public class CompactPrinter : ICompactPrinter
    {
        // The register's own codes. Status: 1 no document open, 5 document open with its sale paid, 2 document open and not paid.
        const int OK = 0, ERR_COMM = 1, ERR_DOC_OPEN = 3, ERR_PAPER = 8, ERR_NO_DOC = 11, ERR_NOT_PAID = 13, ERR_NOT_FOUND = 14, ERR_CASH = 16, ERR_MATCH = 17;
        const int BUFFER_SIZE = 4096;
        static readonly string[] DocTypes = { "1", "2", "10", "11" };   // receipt, invoice, e-invoice, e-archive
        const string FOOD_DOC = "3", RETURN_DOC = "4";

        class Doc { public int No, Z; public string Type; public DateTime Time; public decimal Total, Paid, LastLine, Discount; public List<string> Lines = new List<string>(); public List<KeyValuePair<int, decimal>> Payments = new List<KeyValuePair<int, decimal>>(); }

        console.IConnection comm;
        string fiscalNo, lastLog = "";
        int zNo = 1, receiptNo, ejNo = 1, cashier, stan;
        decimal drawer;
        Doc doc, last;
        readonly List<Doc> journal = new List<Doc>();

        /// <summary>Paper in the printer; the register reports error 8 without it.</summary>
        public bool PaperOut;

        public string FiscalRegisterNo { set { fiscalNo = value; } }
        public string LogDirectory { set; private get; }
        public LogerLevel LogerLevel { set; private get; }
        public int PrinterBufferSize { get { return BUFFER_SIZE; } }

        public bool Connect(object comm, Hugin.Common.DeviceInfo deviceInfo)
        {
            var c = comm as console.IConnection;
            if (c == null || !c.IsOpen || string.IsNullOrEmpty(fiscalNo) || string.IsNullOrEmpty(deviceInfo.SerialNum)) return false;
            this.comm = c;
            return true;
        }

        public void SetCommObject(object comm) { this.comm = comm as console.IConnection; }

        public string GetLastLog() { return lastLog; }

        int Status { get { return doc == null ? 1 : (doc.Total > 0 && doc.Paid >= doc.Total ? 5 : 2); } }

        string Answer(string command, int error, params object[] values)
        {
            lastLog = DateTime.Now.ToString("HH:mm:ss") + "|" + command + "|" + (error == OK ? "OK" : "HATA") + "|" + error + "|" + command;
            var parts = new List<string> { error.ToString(), Status.ToString() };
            foreach (var v in values) parts.Add(v is decimal ? ((decimal)v).ToString("0.00", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture));
            return string.Join("\t", parts);
        }

        /// <summary>The error that stops a command, or OK: no link, paper, document needed or not allowed.</summary>
        int Check(bool? docOpen, bool prints = true)
        {
            if (comm == null || !comm.IsOpen) return ERR_COMM;
            if (prints && PaperOut) return ERR_PAPER;
            if (docOpen == true && doc == null) return ERR_NO_DOC;
            if (docOpen == false && doc != null) return ERR_DOC_OPEN;
            return OK;
        }

        string Totals(string command, int error)
        {
            return error != OK ? Answer(command, error) : Answer(command, OK, doc.Total - doc.Paid, doc.Paid);
        }

        string Open(string command, string type)
        {
            int e = Check(false);
            if (e != OK) return Answer(command, e);
            receiptNo++;
            doc = new Doc { No = receiptNo, Z = zNo, Type = type };
            return Answer(command, OK, receiptNo);
        }

        Doc Finish()
        {
            var d = doc;
            d.Time = DateTime.Now;
            journal.Add(d);
            last = d;
            doc = null;
            return d;
        }

        public string PrintRemarkLine(string[] lines)
        {
            int e = Check(null);
            if (e == OK && doc != null) doc.Lines.AddRange(lines);
            return Answer("PrintRemarkLine", e);
        }

        public string PrintXReport(int copy)
        {
            return Answer("PrintXReport", Check(false), zNo, receiptNo, drawer);
        }

        public string InterruptReport() { return Answer("InterruptReport", Check(null, false)); }

        public string PrintZReport()
        {
            int e = Check(false);
            if (e != OK) return Answer("PrintZReport", e);
            int z = zNo++;
            receiptNo = 0;
            return Answer("PrintZReport", OK, z);
        }

        public string PrintEndDayReport() { return Answer("PrintEndDayReport", Check(false)); }

        public string PrintReceiptBarcode(string barcode)
        {
            int e = Check(true);
            if (e == OK) doc.Lines.Add(barcode);
            return Answer("PrintReceiptBarcode", e);
        }

        public string PrintEJPeriodic(int startZ, int startReceipt, int endZ, int endReceipt, int copy)
        {
            int e = Check(false);
            if (e == OK && !journal.Exists(d => (d.Z > startZ || d.Z == startZ && d.No >= startReceipt) && (d.Z < endZ || d.Z == endZ && d.No <= endReceipt))) e = ERR_NOT_FOUND;
            return Answer("PrintEJPeriodic", e);
        }

        public string PrintEJPeriodic(DateTime time, int copy)
        {
            int e = Check(false);
            if (e == OK && !journal.Exists(d => d.Time >= time)) e = ERR_NOT_FOUND;
            return Answer("PrintEJPeriodic", e);
        }

        /// <summary>Receipt no, Z no, EJ no, type, date, time, seven totals, then (payment type, index, total) of each payment.</summary>
        public string GetLastDocumentInfo(bool lastZ)
        {
            int e = Check(null, false);
            if (e != OK) return Answer("GetLastDocumentInfo", e);
            var d = doc ?? last ?? new Doc { Z = zNo, Type = "0", Time = DateTime.Now };
            var inZ = journal.FindAll(x => x.Z == zNo);
            var voids = inZ.FindAll(x => x.Type == "0");
            var values = new List<object> { d.No, d.Z, ejNo, d.Type, d.Time.ToString("dd.MM.yyyy"), d.Time.ToString("HH:mm"),
                inZ.Count, Sum(inZ), inZ.Count - voids.Count, Sum(inZ) - Sum(voids), voids.Count, Sum(voids), d.Discount };
            for (int i = 0; i < d.Payments.Count; i++)
                values.AddRange(new object[] { d.Payments[i].Key, i + 1, d.Payments[i].Value });
            return Answer("GetLastDocumentInfo", OK, values.ToArray());
        }

        static decimal Sum(List<Doc> docs)
        {
            decimal s = 0;
            foreach (var d in docs) s += d.Total;
            return s;
        }

        public string CloseReceipt(bool slipCopy)
        {
            int e = Check(true);
            if (e == OK && doc.Paid < doc.Total) e = ERR_NOT_PAID;
            if (e != OK) return Answer("CloseReceipt", e);
            var d = Finish();
            return Answer("CloseReceipt", OK, d.No, d.Z);
        }

        public string CheckPrinterStatus() { return Answer("CheckPrinterStatus", Check(null)); }

        string Cash(string command, decimal amount)
        {
            int e = Check(false);
            if (e == OK && drawer + amount < 0) e = ERR_CASH;
            if (e != OK) return Answer(command, e);
            drawer += amount;
            receiptNo++;
            DateTime now = DateTime.Now;
            return Answer(command, OK, now.ToString("dd.MM.yyyy"), now.ToString("HH:mm"), "", Math.Abs(amount), receiptNo, "", 3);
        }

        public string CashIn(decimal amount) { return Cash("CashIn", amount); }
        public string CashOut(decimal amount) { return Cash("CashOut", -amount); }

        public string SignInCashier(int id, string password)
        {
            int e = Check(false, false);
            if (e != OK) return Answer("SignInCashier", e);
            cashier = id;
            DateTime now = DateTime.Now;
            return Answer("SignInCashier", OK, now.ToString("dd.MM.yyyy"), now.ToString("HH:mm"), "", "", "", "", 3);
        }

        /// <summary>Receipt no, Z no, EJ no and date of the current (or last) document.</summary>
        public string GetSalesInfo()
        {
            int e = Check(null, false);
            return e != OK ? Answer("GetSalesInfo", e) : Answer("GetSalesInfo", OK, receiptNo, zNo, ejNo, DateTime.Now.ToString("dd.MM.yyyy"));
        }

        public string PrintDocumentHeader() { return Open("PrintDocumentHeader", DocTypes[0]); }

        public string PrintDocumentHeader(int type, string tckn, string serial, DateTime issueDate)
        {
            return Open("PrintDocumentHeader", DocTypes[type]);
        }

        public string PrintFoodDocumentHeader() { return Open("PrintFoodDocumentHeader", FOOD_DOC); }

        public string PrintReturnDocumentHeader(DateTime issueDate, string serial, string orderNo, Hugin.Common.Customer customer)
        {
            return Open("PrintReturnDocumentHeader", RETURN_DOC);
        }

        void Sell(decimal quantity, decimal price, string name)
        {
            doc.LastLine = quantity * price;
            doc.Total += doc.LastLine;
            doc.Lines.Add(name);
        }

        /// <summary>Type 0 fee, 1 percent fee, 2 discount, 3 percent discount (of the last line).</summary>
        void Adjust(int type, decimal amount, int percentage)
        {
            decimal value = type == 0 || type == 2 ? amount : Math.Round(doc.LastLine * percentage / 100m, 2);
            if (type >= 2) { value = -value; doc.Discount -= value; }
            doc.Total += value;
        }

        public string PrintDepartment(int department, decimal quantity, decimal price, string name, int weighable)
        {
            int e = Check(true);
            if (e == OK) Sell(quantity, price, name);
            return Totals("PrintDepartment", e);
        }

        public string PrintAdjustment(int type, decimal amount, int percentage)
        {
            int e = Check(true);
            if (e == OK) Adjust(type, amount, percentage);
            return Totals("PrintAdjustment", e);
        }

        public string PrintSubtotal(bool hardcopy) { return Totals("PrintSubtotal", Check(true, hardcopy)); }

        /// <summary>Sells every item of the JSON document, on the open document or on a new receipt.</summary>
        public string PrintJSONDocumentDeptOnly(string json)
        {
            int e = Check(null);
            if (e != OK) return Answer("PrintJSONDocumentDeptOnly", e);
            if (doc == null) Open("PrintJSONDocumentDeptOnly", DocTypes[0]);
            foreach (JToken item in JObject.Parse(json)["FiscalItems"])
            {
                Sell((decimal)item["Quantity"], (decimal)item["Price"], (string)item["Name"]);
                JToken adj = item["Adj"];
                if (adj != null && adj.Type != JTokenType.Null)
                    Adjust((int)adj["Type"], (decimal)adj["Amount"], (int)adj["percentage"]);
            }
            return Answer("PrintJSONDocumentDeptOnly", OK, doc.No, doc.Z);
        }

        /// <summary>Card payment through the register's EFT terminal: amount, auth code, -, installments, acquirer, -, issuer, process type, batch, STAN, -.</summary>
        public string GetEFTAuthorisation(decimal amount, int installments, string cardNumber)
        {
            int e = Check(true);
            if (e != OK) return Answer("GetEFTAuthorisation", e);
            doc.Paid += amount;
            doc.Payments.Add(new KeyValuePair<int, decimal>(1, amount));
            stan++;
            return Answer("GetEFTAuthorisation", OK, amount, stan.ToString("000000"), "", installments, 1, "", 1, 1, zNo, stan, "");
        }

        public string PrintPayment(int type, int index, decimal amount)
        {
            int e = Check(true);
            if (e == OK)
            {
                doc.Paid += amount;
                doc.Payments.Add(new KeyValuePair<int, decimal>(type, amount));
                if (type == 0) drawer += amount;
            }
            return Totals("PrintPayment", e);
        }

        public string VoidReceipt()
        {
            int e = Check(true);
            if (e != OK) return Answer("VoidReceipt", e);
            doc.Type = "0";
            var d = Finish();
            return Answer("VoidReceipt", OK, d.No, d.Z);
        }

        public string OpenDrawer() { return Answer("OpenDrawer", Check(null, false)); }
    }
}

namespace console
{
    /// <summary>Payment type names, indexed by the register's payment type.</summary>
    public static class Common
    {
        public static string[] Payments = { "NAKİT", "KREDİ", "ÇEK", "DÖVİZ" };
    }

    public interface IBridge { }

    public interface IConnection
    {
        bool IsOpen { get; }
        int BufferSize { get; set; }
        int FPUTimeout { set; }
        object ToObject();
        void Open();
        void Close();
    }

    /// <summary>The link to the register; the register stand-in is at its other end.</summary>
    public abstract class Connection : IConnection
    {
        public bool IsOpen { get; private set; }
        public int BufferSize { get; set; } = 1024;
        public int FPUTimeout { set; protected get; }
        public object ToObject() { return this; }
        protected abstract bool Valid();
        public void Open()
        {
            if (!Valid()) throw new System.IO.IOException("Bağlantı açılamadı");
            IsOpen = true;
        }
        public void Close() { IsOpen = false; }
    }

    public class SerialConnection : Connection
    {
        readonly string port;
        readonly int baud;
        public SerialConnection(string port, int baud) { this.port = port; this.baud = baud; }
        protected override bool Valid() { return !string.IsNullOrEmpty(port) && baud > 0; }
    }

    public class TCPConnection : Connection
    {
        readonly string ip;
        readonly int port;
        public TCPConnection(string ip, int port) { this.ip = ip; this.port = port; }
        protected override bool Valid() { System.Net.IPAddress a; return System.Net.IPAddress.TryParse(ip, out a) && port > 0; }
    }

    /// <summary>One answer of the register: error code, status code and the parameters, read in order.</summary>
    public class CPResponse
    {
        public static IBridge Bridge { get; set; }
        public int ErrorCode { get; private set; }
        public int StatusCode { get; private set; }
        public List<string> ParamList { get; private set; }
        public int CurrentParamIndex { get; private set; }

        public CPResponse(string raw)
        {
            string[] parts = (raw ?? "").Split('\t');
            ParamList = new List<string>();
            if (parts.Length < 2) { ErrorCode = -1; return; }
            ErrorCode = int.Parse(parts[0]);
            StatusCode = int.Parse(parts[1]);
            for (int i = 2; i < parts.Length; i++) ParamList.Add(parts[i]);
        }

        public string GetNextParam()
        {
            return CurrentParamIndex < ParamList.Count ? ParamList[CurrentParamIndex++] : null;
        }
    }
}
