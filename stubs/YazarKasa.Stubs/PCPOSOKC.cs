// Stand-in for the Olivetti/Verifone PC-POS ÖKC library (namespace PCPOSOKC) that the OlivettiMx975
// driver calls; the library and the Mx975 register are not available here. EcrInterface answers each
// command tag from one register's state: the register mode and cashier, the open document with its
// total and what was paid, receipt numbers counting up within a Z period, the Z number counting up on a
// Z report, card payments with a counting STAN, and the closed documents. Only the called members exist.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace PCPOSOKC
{
    public enum COMMTYPE { COMM_SERIAL, COMM_TCP }

    public enum Tags
    {
        T_PING, T_ECR_STATUS, T_SET_OPERATOR_LOGIN_PARAMS, T_OPERATOR_LOGIN, T_OPEN_DOCUMENT, T_TRANSACTION,
        T_PRINT_FREETEXT, T_JSON, T_SUBTOTAL, T_CREDITCARDPAY, T_CREDCardPayResult, T_CLOSE_DOCUMENT,
        T_CLOSE_DOCUMENT_RESULT, T_REQUEST_INVOICE, T_ZREPORT_OR_XREPORT, T_OPEN_CASH_DRAWER
    }

    public class Enums
    {
        /// <summary>Report flags; a request adds them together.</summary>
        public enum ReportType
        {
            Ix_RAPOR = 0x001,
            Z_RAPOR_AKSAM_KAPANIS = 0x002,
            Z_RAPOR_FIS_SIRA_ZNO = 0x004,
            Z_RAPOR_FIS_SIRA_FISNO = 0x008,
            Z_RAPOR_FIS_SIRA_SAAT = 0x010,
            Z_RAPOR_FIS_SIRA_TARIH = 0x020,
            Z_RAPOR_MALI_SAAT_BILGISI_ILE = 0x040,
            Z_RAPOR_MALI_TARIH = 0x080
        }
    }

    public class CommMedia
    {
        public string strSerialPort;
        public string strServerAddr;
        public int iServerPort;
    }

    public struct BatchTranItem
    {
        public string Amount, Barcode, CollId, DepartId, FreeText, ItemName, ProcessType, Quantity, Rate, TaxRate, TranId, UnitCode, UnitPrice;
    }

    public class CreditPaymentResultTable { }
    public class VATGroupTotalTable { }
    public class PaymentSummaryTable { }

    /// <summary>Request and response fields of one command; amounts are kuruş digits.</summary>
    public struct Members
    {
        public string AcquirerId, Amount, AuthCode, BatchItemCnt, BatchNum, BillSerialNo, CardNum, CardType, CashierId, CashierPwd,
            CollectionId, CurrIndex, DepartmentId, DocumentType, EJNum, EcrMode, EndDate, FreeText, InstallmentCnt, InternalErrNum,
            Irsaliye, IssuerId, ItemName, MerchantId, PaperStation, PaymentType, Posem, ProcessType, Quantity, Rate, ReceiptNum,
            ReferenceNumber, ReportType, ResponseCode, StanNum, StartDate, StartReceiptNo, StartTime, StartZNo, Tckn, TerminalId,
            Title, TranDate, TranStatus, TranTime, UnitCode, Vkn, ZNum;
        public BatchTranItem[] BatchTranItems;
        public CreditPaymentResultTable[] CreditPaymentResult;
        public PaymentSummaryTable[] PaymentSummary;
        public VATGroupTotalTable[] VATGrpTotal;
        public Tags ResponsedTag;
    }

    public static class Utils
    {
        public static byte[] GetByteArray(string s) { return Encoding.UTF8.GetBytes(s); }
        public static byte[] GetByteArrayISO_8859_9(string s) { return Encoding.GetEncoding("ISO-8859-9").GetBytes(s); }
        public static string ByteArrayToHexString(byte[] data, int length)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < length; i++) sb.Append(data[i].ToString("X2"));
            return sb.ToString();
        }
    }

    public class EcrInterface
    {
        // The register's own codes: InternalErrNum "0" is success, "2" success with a warning.
        const string OK = "0", NO_SALES = "2", ERR_COMM = "9", ERR_NO_DOC = "11", ERR_DOC_OPEN = "12", ERR_PAYMENT = "13", ERR_MODE = "14", ERR_PASSWORD = "15", ERR_NOT_FOUND = "16", ERR_COMMAND = "17";
        const string SALES_MODE = "02", ADMIN_MODE = "03", NO_CASHIER = "255", PASSWORD = "1234", TERMINAL_ID = "PCPOS001";

        class Doc { public int Z, No; public string Type; public DateTime Time; public long Total, LastLine; public List<string> Lines = new List<string>(); }

        bool open;
        string ecrMode = "00", cashierId = NO_CASHIER;
        int zNo = 1, receiptNo, ejNo = 1, stan;
        long paid, drawer;
        Doc doc;
        readonly List<Doc> journal = new List<Doc>();

        public int COMM_Open(COMMTYPE type, CommMedia media)
        {
            open = type == COMMTYPE.COMM_SERIAL ? !string.IsNullOrEmpty(media.strSerialPort) : !string.IsNullOrEmpty(media.strServerAddr) && media.iServerPort > 0;
            return open ? 0 : -1;
        }

        public void COMM_Close() { open = false; }
        public void SetDeviceInfo(string brand, string model, string serial) { }
        public void SetLogStat(bool on, string folder) { }
        public void SetEcryptedMsgStat(bool on) { }

        static long Kurus(string digits) { long v; return long.TryParse(digits, out v) ? v : 0; }
        static string Digits(long kurus) { return kurus.ToString().PadLeft(12, '0'); }

        public int SendCmd2ECR(Tags tag, Members req, ref Members rsp)
        {
            rsp.ResponsedTag = tag;
            rsp.InternalErrNum = open ? Run(tag, req, ref rsp) : ERR_COMM;
            return rsp.InternalErrNum == OK ? 0 : Convert.ToInt32(rsp.InternalErrNum);
        }

        string Run(Tags tag, Members req, ref Members rsp)
        {
            switch (tag)
            {
                case Tags.T_PING:
                case Tags.T_OPEN_CASH_DRAWER:
                    return OK;
                case Tags.T_ECR_STATUS:
                    rsp.TranStatus = doc != null ? "3" : "0";
                    rsp.ZNum = zNo.ToString("0000");
                    rsp.ReceiptNum = receiptNo.ToString("000000");
                    rsp.EcrMode = ecrMode;
                    rsp.CashierId = cashierId;
                    rsp.EJNum = ejNo.ToString("0000");
                    return OK;
                case Tags.T_SET_OPERATOR_LOGIN_PARAMS:
                case Tags.T_OPERATOR_LOGIN:
                    if (req.CashierPwd != PASSWORD) return ERR_PASSWORD;
                    ecrMode = req.EcrMode;
                    cashierId = req.CashierId;
                    return OK;
                case Tags.T_OPEN_DOCUMENT:
                    return OpenDocument(req, ref rsp);
                case Tags.T_TRANSACTION:
                    return Transaction(req.ProcessType, req.Amount, req.Rate, req.ItemName);
                case Tags.T_PRINT_FREETEXT:
                    if (doc != null) doc.Lines.Add(req.FreeText);
                    return OK;
                case Tags.T_JSON:
                    if (doc == null) return ERR_NO_DOC;
                    int count = Convert.ToInt32(req.BatchItemCnt);
                    for (int i = 0; i < count; i++)
                    {
                        var item = req.BatchTranItems[i];
                        if (item.ProcessType == "AA") doc.Lines.Add(item.FreeText);
                        else
                        {
                            string r = Transaction(item.ProcessType, item.Amount, item.Rate, item.ItemName);
                            if (r != OK) return r;
                        }
                    }
                    return OK;
                case Tags.T_SUBTOTAL:
                    rsp.Amount = Digits(doc == null ? 0 : doc.Total - paid);
                    return OK;
                case Tags.T_CREDITCARDPAY:
                    return Payment(req, ref rsp);
                case Tags.T_CLOSE_DOCUMENT:
                    if (doc == null) return ERR_NO_DOC;
                    if (paid < doc.Total) return ERR_PAYMENT;
                    doc.Time = DateTime.Now;
                    journal.Add(doc);
                    rsp.ZNum = doc.Z.ToString("0000");
                    rsp.ReceiptNum = doc.No.ToString("000000");
                    doc = null;
                    return OK;
                case Tags.T_REQUEST_INVOICE:
                    rsp.TranStatus = journal.Exists(d => d.Z == Convert.ToInt32(req.ZNum) && d.No == Convert.ToInt32(req.ReceiptNum)) ? "1" : "0";
                    return OK;
                case Tags.T_ZREPORT_OR_XREPORT:
                    return Report(req);
            }
            return ERR_COMMAND;
        }

        string OpenDocument(Members req, ref Members rsp)
        {
            if (doc != null) return ERR_DOC_OPEN;
            if (ecrMode != SALES_MODE || cashierId == NO_CASHIER) return ERR_MODE;
            receiptNo++;
            if (req.DocumentType == "0D" || req.DocumentType == "0E")
            {
                // Cash in and cash out print their own slip and leave no document open.
                long amount = Kurus(req.Amount);
                drawer += req.DocumentType == "0D" ? amount : -amount;
                journal.Add(new Doc { Z = zNo, No = receiptNo, Type = req.DocumentType, Time = DateTime.Now, Total = amount });
            }
            else
            {
                doc = new Doc { Z = zNo, No = receiptNo, Type = req.DocumentType };
                paid = 0;
            }
            rsp.ZNum = zNo.ToString("0000");
            rsp.ReceiptNum = receiptNo.ToString("000000");
            return OK;
        }

        /// <summary>A1 sale, A3 discount (Rate in hundredths of a percent of the last line, or Amount), A5 subtotal, A7 cancel.</summary>
        string Transaction(string processType, string amount, string rate, string name)
        {
            if (doc == null) return ERR_NO_DOC;
            switch (processType)
            {
                case "A1":
                    doc.LastLine = Kurus(amount);
                    doc.Total += doc.LastLine;
                    doc.Lines.Add(name);
                    return OK;
                case "A3":
                    long discount = !string.IsNullOrEmpty(amount) ? Kurus(amount) : doc.LastLine * Kurus(rate) / 10000;
                    doc.Total -= discount;
                    return OK;
                case "A5":
                    return OK;
                case "A7":
                    doc = null;
                    paid = 0;
                    return OK;
            }
            return ERR_COMMAND;
        }

        string Payment(Members req, ref Members rsp)
        {
            if (doc == null) return ERR_NO_DOC;
            long amount = Kurus(req.Amount);
            paid += amount;
            if (req.PaymentType == "01") drawer += amount;
            if (req.PaymentType == "02")
            {
                stan++;
                rsp.ResponsedTag = Tags.T_CREDCardPayResult;
                rsp.Amount = req.Amount;
                rsp.AuthCode = stan.ToString("000000");
                rsp.StanNum = stan.ToString("000000");
                rsp.BatchNum = zNo.ToString("000000");
                rsp.TerminalId = TERMINAL_ID;
                rsp.ProcessType = req.ProcessType ?? "00";
                rsp.ResponseCode = "00";
                rsp.InstallmentCnt = "00";
                rsp.TranDate = DateTime.Now.ToString("yyMMdd");
                rsp.TranTime = DateTime.Now.ToString("HHmmss");
            }
            return OK;
        }

        string Report(Members req)
        {
            if (doc != null) return ERR_DOC_OPEN;
            int type = int.Parse(req.ReportType, NumberStyles.HexNumber);
            if ((type & (int)Enums.ReportType.Z_RAPOR_AKSAM_KAPANIS) != 0)
            {
                if (ecrMode != ADMIN_MODE) return ERR_MODE;
                // A Z report of a period without documents is printed with a warning.
                string result = receiptNo == 0 ? NO_SALES : OK;
                zNo++;
                ejNo++;
                receiptNo = 0;
                return result;
            }
            if ((type & (int)Enums.ReportType.Z_RAPOR_FIS_SIRA_ZNO) != 0)
                return journal.Exists(d => d.Z == Convert.ToInt32(req.StartZNo) && d.No == Convert.ToInt32(req.StartReceiptNo)) ? OK : ERR_NOT_FOUND;
            if ((type & (int)Enums.ReportType.Z_RAPOR_FIS_SIRA_TARIH) != 0)
            {
                DateTime from = DateTime.ParseExact(req.StartDate + req.StartTime, "yyMMddHHmmss", CultureInfo.InvariantCulture);
                return journal.Exists(d => d.Time >= from) ? OK : ERR_NOT_FOUND;
            }
            return OK;
        }
    }
}
