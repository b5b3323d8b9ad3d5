// Stand-in for the Ingenico GMP3 interface library and its sample helpers (namespace GmpSampleSim) that
// the Ingenico driver calls; the library and the register it pairs with are not available here.
// One register is kept in static state: its interface, the pairing, the running transaction (handle,
// ticket with its Z and receipt numbers, sale total and payments), receipt numbers counting up and the
// Z number counting up on a Z report. Functions answer with the register's error codes (0 = no error).
// Only the members the driver calls exist.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace GmpSampleSim
{
    public enum TTicketType { TProcessSale, TInvoice }
    public enum EPaymentTypes { PAYMENT_CASH = 1, PAYMENT_CEK = 2, PAYMENT_ONLINE = 4 }
    public enum ECurrency { CURRENCY_NONE, CURRENCY_DOLAR, CURRENCY_EU, CURRENCY_TL }

    public class ST_SALEINFO { public uint Amount; public string Name; }

    public class ST_TICKET
    {
        public ST_SALEINFO[] SaleInfo = new ST_SALEINFO[512];
        public ushort ZNo;
        public ushort FNo;
        public uint TotalReceiptAmount, TotalReceiptPayment, KatkiPayiAmount, KasaAvansAmount, invoiceAmount, TransactionFlags;
    }

    public class ST_ITEM
    {
        public byte type, subType, deptIndex, unitType, pluPriceIndex, countPrecition;
        public uint amount, count;
        public ushort currency;
        public string name, barcode;
    }

    public class ST_PAYMENT_REQUEST
    {
        public uint typeOfPayment, subtypeOfPayment, payAmount, payAmountBonus, transactionFlag;
        public ushort payAmountCurrencyCode, bankBkmId, numberOfinstallments, LoyaltyServiceId, rawDataLen;
        public string paymentName, LoyaltyCustomerId;
        public byte[] rawData;
    }

    public class ST_PAYMENT_APPLICATION_INFO { public ushort u16BKMId; }
    public class ST_USER_MESSAGE { public uint flag; public string message; public byte len; }
    public class ST_MULTIPLE_RETURN_CODE { public ushort indexOfSubCommand; public ushort subCommand; public uint retcode; }
    public class ST_PASSWORD { public string supervisor; }
    public class ST_FUNCTION_PARAMETERS { public ST_PASSWORD Password = new ST_PASSWORD(); }
    public class ST_EXCHANGE { public string prefix, sign; public uint rate; }
    public class ST_ECHO { public string ecrSerial; }
    public class ST_GMP_PAIR_RESP { public string ecrSerial; }
    public class ST_GMP_PAIR
    {
        public string szExternalDeviceBrand, szExternalDeviceModel, szExternalDeviceSerialNumber, szEcrSerialNumber, szProcOrderNumber, szProcDate, szProcTime;
    }
    public class ST_INVIOCE_INFO { public uint flag; public byte[] no, tck_no, date; }
    public class ST_TAX_RATE { }
    public class ST_DEPARTMENT { }

    public static class GMP_Tools
    {
        /// <summary>The text of a zero-terminated byte buffer.</summary>
        public static string SetEncoding(byte[] data)
        {
            int n = Array.IndexOf(data, (byte)0);
            return Encoding.UTF8.GetString(data, 0, n < 0 ? data.Length : n);
        }
    }

    public class ErrorClass
    {
        public enum eErrorCodes { Error_NoError = 0 }
        public static string LastMessage = "";
        public static void DisplayErrorMessage(uint errorCode)
        {
            LastMessage = Register.Message(errorCode);
        }
    }

    public class ParserClass
    {
        public static string LastStatus = "";
        public static void DisplayEcrStatus(ST_GMP_PAIR_RESP pair, ST_ECHO echo)
        {
            LastStatus = pair == null ? "" : pair.ecrSerial;
        }
    }

    public class DisplayClass { }
    public class LocalizationClass { }

    public static class Localization
    {
        public static CultureInfo Culture { get; set; }
        public static string Error { get { return "Hata"; } }
        public static string PaymentAppNotFound { get { return "Ödeme uygulaması bulunamadı"; } }
    }

    /// <summary>The one register behind both function classes.</summary>
    internal static class Register
    {
        public const uint NO_ERROR = 0, TRX_PENDING = 0x820, TICKET_PAID = 0x81D, NO_TICKET = 0x925, BAD_INTERFACE = 0x901,
            NOT_PAIRED = 0x902, NOT_PAID = 0x903, BAD_PASSWORD = 0x904, UNSUPPORTED = 0x905;
        public const uint INTERFACE = 0x1001;
        public const string VERSION = "1612010000", PORT = "COM1", ECR_SERIAL = "JHWE20000079", SUPERVISOR = "0000";
        public const ushort BKM_ID = 62;

        public static bool Paired;
        public static ulong Handle, LastHandle;
        public static ushort ZNo = 1, LastFNo;
        public static ST_TICKET Ticket;
        public static int Lines;
        public static bool Voided;

        public static string Message(uint code)
        {
            switch (code)
            {
                case NO_ERROR: return "İşlem başarılı";
                case TRX_PENDING: return "Açık işlem var";
                case TICKET_PAID: return "Fiş ödemesi tamamlandı";
                case NO_TICKET: return "Açık fiş yok";
                case NOT_PAID: return "Ödeme tamamlanmadı";
                case BAD_PASSWORD: return "Şifre hatalı";
                default: return "Hata " + code.ToString("X");
            }
        }

        public static uint Check(uint iface, ulong h)
        {
            if (iface != INTERFACE) return BAD_INTERFACE;
            if (!Paired) return NOT_PAIRED;
            if (h == 0 || h != Handle) return NO_TICKET;
            return NO_ERROR;
        }

        public static void Fill(ST_TICKET t)
        {
            t.ZNo = Ticket.ZNo;
            t.FNo = Ticket.FNo;
            t.TotalReceiptAmount = Ticket.TotalReceiptAmount;
            t.TotalReceiptPayment = Ticket.TotalReceiptPayment;
            t.TransactionFlags = Ticket.TransactionFlags;
        }
    }

    public static class GMPSmartDLL
    {
        public static uint GMP_GetDllVersion(byte[] version)
        {
            byte[] v = Encoding.ASCII.GetBytes(Register.VERSION);
            Array.Copy(v, version, Math.Min(v.Length, version.Length));
            return Register.NO_ERROR;
        }

        public static uint FP3_GetInterfaceHandleList(uint[] list, uint max)
        {
            if (max == 0) return 0;
            list[0] = Register.INTERFACE;
            return 1;
        }

        public static uint FP3_GetInterfaceID(uint iface, byte[] name, uint len)
        {
            if (iface != Register.INTERFACE) return Register.BAD_INTERFACE;
            byte[] n = Encoding.ASCII.GetBytes(Register.PORT);
            Array.Copy(n, name, Math.Min(n.Length, (int)len));
            return Register.NO_ERROR;
        }

        public static uint FiscalPrinter_GetHandle()
        {
            return Register.Paired ? Register.INTERFACE : 0;
        }

        /// <summary>Opens a transaction with the next receipt number; a transaction already open gives TRX_PENDING.</summary>
        public static uint FP3_Start(uint iface, ref ulong hTrx, byte isBackground, byte[] uniqueId, int uniqueIdLen, byte[] tsmSign, int tsmSignLen, byte[] txnRef, int txnRefLen, int timeout)
        {
            if (iface != Register.INTERFACE) return Register.BAD_INTERFACE;
            if (!Register.Paired) return Register.NOT_PAIRED;
            if (Register.Handle != 0)
            {
                hTrx = Register.Handle;
                return Register.TRX_PENDING;
            }
            Register.Handle = hTrx = ++Register.LastHandle;
            Register.Ticket = new ST_TICKET { ZNo = Register.ZNo, FNo = (ushort)(Register.LastFNo + 1) };
            Register.Lines = 0;
            Register.Voided = false;
            return Register.NO_ERROR;
        }

        public static uint FP3_TicketHeader(uint iface, ulong hTrx, TTicketType type, int timeout)
        {
            return Register.Check(iface, hTrx);
        }

        public static uint FP3_OptionFlags(uint iface, ulong hTrx, ref ulong flags, int setFlags, int clearFlags, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r != Register.NO_ERROR) return r;
            Register.Ticket.TransactionFlags = (Register.Ticket.TransactionFlags | (uint)setFlags) & ~(uint)clearFlags;
            flags = Register.Ticket.TransactionFlags;
            return Register.NO_ERROR;
        }

        public static uint FP3_PrintTotalsAndPayments(uint iface, ulong hTrx, int timeout) { return Register.Check(iface, hTrx); }
        public static uint FP3_PrintBeforeMF(uint iface, ulong hTrx, int timeout) { return Register.Check(iface, hTrx); }
        public static uint FP3_PrintMF(uint iface, ulong hTrx, int timeout) { return Register.Check(iface, hTrx); }

        /// <summary>Ends the transaction; a sale counts as a receipt only when it is paid, an unpaid one is refused.</summary>
        public static uint FP3_Close(uint iface, ulong hTrx, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r != Register.NO_ERROR) return r;
            var t = Register.Ticket;
            if (!Register.Voided && t.TotalReceiptPayment < t.TotalReceiptAmount) return Register.NOT_PAID;
            if (Register.Lines > 0) Register.LastFNo = t.FNo;
            Register.Handle = 0;
            return Register.NO_ERROR;
        }

        public static uint FP3_FunctionOpenDrawer(uint iface)
        {
            return iface == Register.INTERFACE ? Register.NO_ERROR : Register.BAD_INTERFACE;
        }

        public static uint GetErrorMessage(uint code, byte[] message)
        {
            byte[] m = Encoding.UTF8.GetBytes(Register.Message(code));
            Array.Copy(m, message, Math.Min(m.Length, message.Length - 1));
            return Register.NO_ERROR;
        }

        /// <summary>Writes tag (3 bytes), length (2 bytes, high first) and value; returns the bytes written.</summary>
        public static int gmpSetTLV_HL(byte[] buffer, int index, uint tag, byte[] value, ushort len)
        {
            buffer[index] = (byte)(tag >> 16);
            buffer[index + 1] = (byte)(tag >> 8);
            buffer[index + 2] = (byte)tag;
            buffer[index + 3] = (byte)(len >> 8);
            buffer[index + 4] = (byte)len;
            Buffer.BlockCopy(value, 0, buffer, index + 5, len);
            return 5 + len;
        }

        public static ushort gmpReadTLVtag(ref uint tag, byte[] buffer, ushort index)
        {
            tag = (uint)(buffer[index] << 16 | buffer[index + 1] << 8 | buffer[index + 2]);
            return 3;
        }

        public static ushort gmpReadTLVlen_HL(ref ushort len, byte[] buffer, ushort index)
        {
            len = (ushort)(buffer[index] << 8 | buffer[index + 1]);
            return 2;
        }
    }

    public static class Json_GMPSmartDLL
    {
        public static uint FP3_Echo(uint iface, ref ST_ECHO echo, int timeout)
        {
            if (iface != Register.INTERFACE) return Register.BAD_INTERFACE;
            echo.ecrSerial = Register.ECR_SERIAL;
            return Register.NO_ERROR;
        }

        public static uint FP3_StartPairingInit(uint iface, ref ST_GMP_PAIR pair, ref ST_GMP_PAIR_RESP resp, int timeout)
        {
            if (iface != Register.INTERFACE) return Register.BAD_INTERFACE;
            if (string.IsNullOrEmpty(pair.szExternalDeviceBrand) || string.IsNullOrEmpty(pair.szEcrSerialNumber)) return Register.NOT_PAIRED;
            Register.Paired = true;
            resp = new ST_GMP_PAIR_RESP { ecrSerial = Register.ECR_SERIAL };
            return Register.NO_ERROR;
        }

        public static uint FP3_GetTicket(uint iface, ulong hTrx, ref ST_TICKET ticket, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r == Register.NO_ERROR) Register.Fill(ticket);
            return r;
        }

        public static uint FP3_VoidAll(uint iface, ulong hTrx, ref ST_TICKET ticket, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r != Register.NO_ERROR) return r;
            Register.Voided = true;
            Register.Fill(ticket);
            return Register.NO_ERROR;
        }

        /// <summary>Adds amount × count (count in thousandths when countPrecition is 3); refused once the ticket is paid.</summary>
        public static uint FP3_ItemSale(uint iface, ulong hTrx, ref ST_ITEM item, ref ST_TICKET ticket, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r != Register.NO_ERROR) return r;
            var t = Register.Ticket;
            if (t.TotalReceiptPayment > 0 && t.TotalReceiptPayment >= t.TotalReceiptAmount) return Register.TICKET_PAID;
            uint line = item.countPrecition == 3 ? (uint)((ulong)item.amount * item.count / 1000) : item.amount * item.count;
            t.SaleInfo[Register.Lines++] = new ST_SALEINFO { Amount = line, Name = item.name };
            t.TotalReceiptAmount += line;
            Register.Fill(ticket);
            return Register.NO_ERROR;
        }

        public static uint FP3_Minus(uint iface, ulong hTrx, int amount, string text, ref ST_TICKET ticket, int index, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r != Register.NO_ERROR) return r;
            Register.Ticket.TotalReceiptAmount -= (uint)Math.Min(amount, (int)Register.Ticket.TotalReceiptAmount);
            Register.Fill(ticket);
            return Register.NO_ERROR;
        }

        public static uint FP3_Pretotal(uint iface, ulong hTrx, ref ST_TICKET ticket, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r == Register.NO_ERROR) Register.Fill(ticket);
            return r;
        }

        public static uint FP3_Payment(uint iface, ulong hTrx, ref ST_PAYMENT_REQUEST request, ref ST_TICKET ticket, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r != Register.NO_ERROR) return r;
            Register.Ticket.TotalReceiptPayment += request.payAmount;
            Register.Fill(ticket);
            return Register.NO_ERROR;
        }

        public static uint FP3_GetPaymentApplicationInfo(uint iface, ref byte count, ref byte selected, ref ST_PAYMENT_APPLICATION_INFO[] apps, int max)
        {
            if (iface != Register.INTERFACE) return Register.BAD_INTERFACE;
            apps[0] = new ST_PAYMENT_APPLICATION_INFO { u16BKMId = Register.BKM_ID };
            count = 1;
            selected = 1;
            return Register.NO_ERROR;
        }

        public static uint FP3_PrintUserMessage(uint iface, ulong hTrx, ref ST_USER_MESSAGE[] messages, ushort count, ref ST_TICKET ticket, int timeout)
        {
            uint r = Register.Check(iface, hTrx);
            if (r == Register.NO_ERROR) Register.Fill(ticket);
            return r;
        }

        /// <summary>Report 2 is the Z report (needs the supervisor password and no open sale), 3 the X report.</summary>
        public static uint FP3_FunctionReports(uint iface, int report, ref ST_FUNCTION_PARAMETERS parameters, int timeout)
        {
            if (iface != Register.INTERFACE) return Register.BAD_INTERFACE;
            if (parameters.Password.supervisor != Register.SUPERVISOR) return Register.BAD_PASSWORD;
            if (report == 2)
            {
                if (Register.Handle != 0 && Register.Lines > 0) return Register.TRX_PENDING;
                Register.ZNo++;
                Register.LastFNo = 0;
                if (Register.Handle != 0)
                    Register.Ticket = new ST_TICKET { ZNo = Register.ZNo, FNo = 1 };
            }
            return Register.NO_ERROR;
        }

        /// <summary>This register holds no foreign-currency table.</summary>
        public static uint FP3_GetExchangeTable(uint iface, ref int numberOfExchanges, ref int received, ref ST_EXCHANGE[] exchanges, int max)
        {
            if (iface != Register.INTERFACE) return Register.BAD_INTERFACE;
            numberOfExchanges = 0;
            received = 0;
            return Register.NO_ERROR;
        }

        /// <summary>Batches of commands are not taken by this register.</summary>
        public static uint FP3_MultipleCommand(uint iface, ref ulong hTrx, ref ST_MULTIPLE_RETURN_CODE[] returnCodes, ref ushort count, byte[] buffer, ushort length, ref ST_TICKET ticket, int timeout)
        {
            count = 0;
            return Register.UNSUPPORTED;
        }
    }
}
