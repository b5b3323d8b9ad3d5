/*
 * Drives a fiscal cash register through the compact-printer interface, turning each bridge call
 * into one or more device commands and mostly reporting results as numbers or pipe-joined strings,
 * with -1 or "-1" on failure. YazarKasaBaglan must run first: it opens a serial or TCP link, pairs
 * the device through MatchExDevice and keeps the connection, printer and pairing flag in static
 * fields shared by every instance. A sale then runs YazarKasaBelgeBaslat, YazarKasaSatis per line,
 * YazarKasaTahsilat and YazarKasaBelgeKapat. When JsonPrint is set for a receipt, line items are
 * buffered in jsonRoot instead and sent as one JSON document by YazarKasaJsonItemYazdir. Each
 * device reply is wrapped in CPResponse and read by position with GetNextParam or ParamList, and
 * failures are logged through Log rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using console;
using Newtonsoft.Json;
using System.IO;
using System.Drawing;

namespace YazarKasaDll
{
    /// <summary>
    /// Instance state covers only the JSON buffer, the last document-info reply and the connection
    /// settings; the connection, printer, fiscal number, pairing flag and last command are static,
    /// so two instances drive the same device and a second YazarKasaBaglan on an open connection
    /// does nothing.
    /// </summary>
    public class HuginKasa : IBridge
    {
        private const string FISCAL_PREFIX = "FP";

        /// <summary>
        /// Shared by all instances through the Connection property; YazarKasaBaglantiKapat sets it
        /// to null, and YazarKasaBaglan replaces it only when it is null or closed.
        /// </summary>
        private static IConnection conn; 
        private static Hugin.POS.CompactPrinter.FP300.ICompactPrinter printer = null;

        /// <summary>
        /// Given to the printer when MatchExDevice creates it, until SetFiscalId replaces it.
        /// </summary>
        private static string fiscalId = "FP12345678"; // DEFAULT MD
        private enum FiscalCmd { LAST_Z_INFO, LAST_RECEIPT_INFO, DRAWER_INFO };
        /// <summary>
        /// Set once the first pairing succeeds; afterwards MatchExDevice only reattaches the
        /// existing printer to the current connection, which lets YazarKasaBaglan reconnect after
        /// YazarKasaBaglantiKapat without pairing again.
        /// </summary>
        private static bool isMatchedBefore = false;
        /// <summary>
        /// Read by SendCommand: when it is DRAWER_INFO the six header fields are not expected and
        /// reading starts at the totals.
        /// </summary>
        private static FiscalCmd lastCmd;
        /// <summary>
        /// Last reply accepted by SendCommand (error code 0 with a parameter list);
        /// YazarKasaSonBelgeNoIste, YazarKasaBelgeIste and YazarKasaBelgeBaslat read its status and
        /// fields right after the call.
        /// </summary>
        private CPResponse VParamList;
        /// <summary>
        /// Makes YazarKasaBaglan use SerialConnection with SeriPort and SeriBaudRate instead of
        /// TCP; it must be set before connecting, because an already open connection is reused as
        /// is.
        /// </summary>
        public bool seriportKullan = false;
        /// <summary>
        /// Copied from BelgeBaslatInfo on each document start; while true, YazarKasaSatis buffers
        /// items in jsonRoot instead of printing them.
        /// </summary>
        public bool JsonPrint = false;
        /// <summary>
        /// Values are cast to int and passed as the adjustment type of PrintAdjustment:
        /// YazarKasaSatis sends PercentDiscount and YazarKasaFisSonuIndirimiYap sends Discount.
        /// </summary>
        public enum AdjustmentType : sbyte
        {
            Fee = 0x00,
            PercentFee = 0x01,
            Discount = 0x02,
            PercentDiscount = 0x03
        }
        /// <summary>
        /// Created by YazarKasaBelgeBaslat, filled by YazarKasaSatis and set to null only after
        /// YazarKasaJsonItemYazdir is accepted by the printer.
        /// </summary>
        private HuginJsonSalesDoc.JSONDocument jsonRoot;
        public string SeriPort = "COM1";
        /// <summary>
        /// Kept as text and parsed with int.Parse at connect time, so a non-numeric value makes
        /// YazarKasaBaglan return GenelHata.
        /// </summary>
        public string SeriBaudRate = "9600";
        /// <summary>
        /// The numeric values are matched against the process-type field of the EFT authorisation
        /// reply; YazarKasaTahsilat turns that number into the member name with Enum.GetName.
        /// </summary>
        public enum SubOperationType
        {
            SATIS = 1,
            YBELGE = 10,
            TAKSITLI_SATIS = 4,
            VADE_FARKLI_SATIS = 3,
            PUANLI_SATIS = 16,
            E_IADE = 20,
            KISMI_IADE = 22,
            KONTOR_SATIS = 13,
            PUAN_SORGU = 14,
            KK_BORC_ODEME = 5,
            PREPAID_NAKIT_YUKLEME = 29,
            PREPAID_KARTLI_YUKLEME = 30,
            CASHBACK = 12
        }

        /// <summary>
        /// With no connection assigned, reading IsOpen throws NullReferenceException, and
        /// YazarKasaBelgeBaslat lets that reach its caller because it calls this before its try
        /// block.
        /// </summary>
        public bool ConnectionIsOpen()
        {
            return Connection.IsOpen;
        }
        /// <summary>
        /// Backed by the static conn, so assigning through any instance replaces the connection for
        /// all of them.
        /// </summary>
        public IConnection Connection
        {
            get { return conn; }
            set { conn = value; }
        }
        /// <summary>
        /// Stays null until MatchExDevice creates the printer; the command methods reach the device
        /// through it, so calls before a successful YazarKasaBaglan throw and are reported as
        /// failures.
        /// </summary>
        public Hugin.POS.CompactPrinter.FP300.ICompactPrinter Printer
        {
            get { return printer; }
        }

        /// <summary>
        /// Skips the first two characters without checking them and parses the rest: "FP00001234"
        /// gives 1234 and is accepted, while "FP00000000" gives 0 and "FP123456789" exceeds
        /// 99999999, and both throw. Text shorter than two characters or a non-numeric rest makes
        /// Substring or int.Parse throw before the range check. On success the number is also
        /// written to an existing printer.
        /// </summary>
        public static void SetFiscalId(string strId)
        {
            int id = int.Parse(strId.Substring(2));
            if (id == 0 || id > 99999999)
                throw new Exception("Geçersiz mali numara.");

            fiscalId = strId;
            if (printer != null)
                printer.FiscalRegisterNo = fiscalId;
        }

        /// <summary>
        /// Returns the last IPv4 address that the local host name resolves to, or "?" when there is
        /// none; MatchExDevice parses the result, so "?" makes IPAddress.Parse throw and the
        /// connect attempt fail.
        /// </summary>
        private string GetIPAddress()
        {
            var hostName = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry localhost;
            string sIP = "?";

            localhost = System.Net.Dns.GetHostEntry(hostName);
            foreach (System.Net.IPAddress address in localhost.AddressList)
            {
                if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    sIP = address.ToString();
                }
            }
            return sIP;
        }

        /// <summary>
        /// ASCII-encodes the input, hashes it and writes each of the 16 digest bytes as two
        /// uppercase hex digits, giving 32 characters; a byte of 10 becomes "0A". Non-ASCII
        /// characters are encoded as '?' before hashing, and MatchExDevice keeps only the first 8
        /// characters.
        /// </summary>
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hashBytes = md5.ComputeHash(inputBytes);

            // Convert the byte array to hexadecimal string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                sb.Append(hashBytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Queries WMI for the base board and returns the SerialNumber of the last object found, or
        /// an empty string when the query yields none; a missing serial property comes back as
        /// null.
        /// </summary>
        private string GetMBId()
        {
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            System.Management.ManagementObjectCollection mbsList = searcher.Get();

            string mbInfo = "";
            foreach (System.Management.ManagementObject mo in mbsList)
            {

                mbInfo = (string)mo["SerialNumber"];
            }
            return mbInfo;
        }


        /// <summary>
        /// Pairs the register with this host. It builds a DeviceInfo from the local IPv4 address,
        /// the given port, the register number and a serial derived from the board serial, then
        /// reattaches the existing printer or creates, configures and connects a new one. Nothing
        /// happens while the connection is closed, and a pairing failure throws, which
        /// YazarKasaBaglan answers by closing the connection.
        /// </summary>
        [Obsolete]
        private void MatchExDevice(string KasaSicilNo, int Port)
        {
            SetFiscalId(KasaSicilNo);
            // PadLeft only prefixes shorter numbers with zeros: "FP1234" becomes "00FP1234", while
            // the ten-character "FP12345678" stays unchanged. Version is the last write time of
            // this assembly's file as a short date string.
            Hugin.Common.DeviceInfo deviceInfo = new Hugin.Common.DeviceInfo()
            {
                IP = System.Net.IPAddress.Parse(GetIPAddress()),
                IPProtocol = Hugin.Common.IPProtocol.TCP,
                Brand = "HUGIN",
                Model = "HUGIN COMPACT",
                Port = Convert.ToInt32(Port),
                TerminalNo = KasaSicilNo.PadLeft(8, '0'),
                Version = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime.ToShortDateString()
            };
            // A non-empty Brand app setting replaces the fixed brand before pairing.
            if (!String.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings["Brand"]))
            {
                deviceInfo.Brand = System.Configuration.ConfigurationSettings.AppSettings["Brand"];
            }
            try
            {
                // First 8 hex digits of the board-serial hash; any failure, including a null
                // serial reaching the ASCII encoding, falls back to a fixed serial so pairing can
                // still proceed.
                deviceInfo.SerialNum = CreateMD5(GetMBId()).Substring(0, 8);
            }
            catch
            {
                deviceInfo.SerialNum = "ABCD1234";
            }

            if (conn.IsOpen)
            {
                // Already paired in this process: only the comm object is swapped, so a reopened
                // connection reuses the printer and its fiscal number without calling Connect
                // again.
                if (isMatchedBefore)
                {
                    printer.SetCommObject(conn.ToObject());
                }
                else
                {
                    try
                    {
                        printer = new Hugin.POS.CompactPrinter.FP300.CompactPrinter();
                        printer.FiscalRegisterNo = fiscalId;
                        // The log settings are optional; exceptions from setting them are
                        // swallowed so they cannot stop pairing.
                        try
                        {
                            if (!String.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings["LogDirectory"]))
                            {
                                printer.LogDirectory = System.Configuration.ConfigurationSettings.AppSettings["LogDirectory"];
                            }
                            printer.LogerLevel = Hugin.POS.CompactPrinter.FP300.LogerLevel.MIN;
                        }
                        catch (Exception) { }
                        
               
                        // A false result from Connect is turned into an exception, so
                        // YazarKasaBaglan closes the connection and reports GenelHata.
                        if (!printer.Connect(conn.ToObject(), deviceInfo))
                            throw new OperationCanceledException("EŞLEME YAPILAMADI");

                        // The connection takes over the buffer size the printer reports, before
                        // the comm object is attached.
                        if (printer.PrinterBufferSize != conn.BufferSize)
                        {
                            conn.BufferSize = printer.PrinterBufferSize;
                        }
                       
                        printer.SetCommObject(conn.ToObject());
                        // Set only after Connect and SetCommObject have both succeeded, so a
                        // failed attempt is repeated from scratch on the next connect.
                        isMatchedBefore = true;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    // Registers this instance on CPResponse only when a new printer was created; a
                    // reattach leaves the earlier registration in place.
                    CPResponse.Bridge = this;
                }
            }
        }

        [Obsolete]
        private void MatchExDeviceold1(string KasaSicilNo, int Port)
        {
            SetFiscalId(KasaSicilNo);
            Hugin.Common.DeviceInfo deviceInfo = new Hugin.Common.DeviceInfo()
            {
                IP = System.Net.IPAddress.Parse(GetIPAddress()),
                IPProtocol = Hugin.Common.IPProtocol.TCP,
                Brand = "HUGIN",
                Model = "HUGIN COMPACT",
                Port = Convert.ToInt32(Port),
                TerminalNo = KasaSicilNo.PadLeft(8, '0'),
                Version = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime.ToShortDateString()
            };
            if (!String.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings["Brand"]))
            {
                deviceInfo.Brand = System.Configuration.ConfigurationSettings.AppSettings["Brand"];
            }
            deviceInfo.SerialNum = CreateMD5(GetMBId()).Substring(0, 8);
            if (conn.IsOpen)
            {
                if (isMatchedBefore)
                {
                    printer.SetCommObject(conn.ToObject());
                }
                else
                {

                    try
                    {
                        printer = new Hugin.POS.CompactPrinter.FP300.CompactPrinter();
                        printer.FiscalRegisterNo = fiscalId;
                        try
                        {
                            if (!String.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings["LogDirectory"]))
                            {
                                printer.LogDirectory = System.Configuration.ConfigurationSettings.AppSettings["LogDirectory"];
                            }
                            printer.LogerLevel = Hugin.POS.CompactPrinter.FP300.LogerLevel.MIN;
                        }
                        catch (Exception) { }


                        if (!printer.Connect(conn.ToObject(), deviceInfo))
                            throw new OperationCanceledException("EŞLEME YAPILAMADI");

                        if (printer.PrinterBufferSize != conn.BufferSize)
                        {
                            conn.BufferSize = printer.PrinterBufferSize;
                        }

                        isMatchedBefore = true;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    CPResponse.Bridge = this;
                }
            }
        }

        private void MatchExDeviceold(string KasaSicilNo, int Port)
        {
            SetFiscalId(KasaSicilNo);
            Hugin.Common.DeviceInfo deviceInfo = new Hugin.Common.DeviceInfo()
            {
                IP = System.Net.IPAddress.Parse(GetIPAddress()),
                IPProtocol = Hugin.Common.IPProtocol.TCP,
                Brand = "HUGIN",
                Model = "HUGIN COMPACT",
                Port = Convert.ToInt32(Port),
                TerminalNo = KasaSicilNo.PadLeft(8, '0'),
                Version = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime.ToShortDateString()
            };
            deviceInfo.SerialNum = CreateMD5(GetMBId()).Substring(0, 8);
            if (conn.IsOpen)
            {

                try
                {
                    printer = new Hugin.POS.CompactPrinter.FP300.CompactPrinter();
                    printer.FiscalRegisterNo = fiscalId;

                    if (!printer.Connect(conn.ToObject(), deviceInfo))
                        throw new OperationCanceledException("EŞLEME YAPILAMADI");

                }
                catch (Exception ex)
                {
                    throw ex;
                }

                CPResponse.Bridge = this;

            }
        }


        /// <summary>
        /// Every message goes through Setup("") and then Error, whether or not it reports a
        /// failure.
        /// </summary>
        public void Log(string log)
        {
            LorvilioLogger.Setup("");
            LorvilioLogger.Error(log);
        }

        public void Log()
        {
            if (printer != null)
            {
                String last = printer.GetLastLog();

                if (!String.IsNullOrEmpty(last))
                {
                    // Log entries without a pipe are written through Log(string) as they are.
                    if (!last.Contains("|"))
                    {
                        Log(last);
                        return;
                    }

                    String[] parts = last.Split('|');

                    if (parts.Length == 5)
                    {
                        String time = parts[0];
                        String action = parts[1];
                        String result = parts[2];
                        String errcode = parts[3];
                        String command = parts[4];

                        Color col = Color.LimeGreen;

                        if (errcode != "0")
                        {
                            col = Color.Red;

                            if (result == "SERVİS GEREKLİ" && errcode != "3")
                            {
                                col = Color.Yellow;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes and drops the shared connection; the printer object and pairing flag stay, so the
        /// next YazarKasaBaglan reattaches instead of pairing again. With no connection assigned,
        /// the NullReferenceException is caught and -1 returned.
        /// </summary>
        public int YazarKasaBaglantiKapat()
        {
            try
            {
                Connection.Close();
                Connection = null;
                Log("Bağlantı Kapatıldı");
                return 0;
            }
            catch (Exception exp)
            {
                Log("Hata: Bağlantı Kapatılamadı: " + exp.Message);
                return -1;
            }
        }

        /// <summary>
        /// Pads the text with spaces to 45 characters, while longer text passes unchanged. The
        /// reply's error code is not inspected, so 0 means only that no exception occurred.
        /// </summary>
        public int YazarKasaAciklamaYaz(string txtdesc)
        {
            try
            {
                List<Byte> blist = new List<Byte>();

                string detail = txtdesc.PadRight(45, ' ');
                CPResponse response = new CPResponse(Printer.PrintRemarkLine(new string[] { detail }));
                return 0;
            }
            catch (Exception e)
            {
                 Log("Hata: İşlem başarısız.");
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 whenever PrintXReport does not throw; the printer's error code is not checked.
        /// </summary>
        public int YazarKasaXPrintEJReport()
        {
            try
            {
                CPResponse response = new CPResponse(Printer.PrintXReport(2));
                return 0;
            }
            catch (Exception e)
            {
                 Log("Hata: İşlem başarısız.");
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Also called by YazarKasaBelgeBaslat on error 134 and by YazarKasaBelgeIptal on error 7
        /// to send InterruptReport.
        /// </summary>
        public int YazarKasaIslemDurdur()
        {
            try
            {
                CPResponse response = new CPResponse(Printer.InterruptReport());
                return 0;
            }
            catch (Exception e)
            {
                 Log("Hata: İşlem başarısız.");
                return -1;
            }
        }

        /// <summary>
        /// Runs the Z report and then the end-of-day report, returning -1 at the first non-zero
        /// error code, so the second report never runs after a failed first.
        /// </summary>
        public int YazarKasaZPrintEJReport()
        {
            try
            {
                CPResponse response = new CPResponse(Printer.PrintZReport());
                if (response.ErrorCode != 0)
                {
                    Log("Hata: İşlem başarısız.");
                    return -1;
                }
                // A fixed 5-second pause separates the two reports before the second command is
                // sent.
                System.Threading.Thread.Sleep(5000);
                response = new CPResponse(Printer.PrintEndDayReport());
                if (response.ErrorCode != 0)
                {
                    Log("Hata: İşlem başarısız.");
                    return -1;
                }
                return 0;
            }
            catch (Exception e)
            {
                 Log("Hata: İşlem başarısız.");
                return -1;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Like the remark method, returns 0 whenever PrintReceiptBarcode does not throw, whatever
        /// the error code.
        /// </summary>
        public int YazarKasaBarkodYaz(string Barcode)
        {
            try
            {
                List<Byte> blist = new List<Byte>();
                CPResponse response = new CPResponse(Printer.PrintReceiptBarcode(Barcode));
                return 0;
            }
            catch (Exception e)
            {
                 Log("Hata: İşlem başarısız.");
                return -1;
            }
        }

        /// <summary>
        /// Accepts a reply only when its error code is 0 and it carries parameters. It then stores
        /// the reply in VParamList and logs its fields in a fixed order: receipt number, Z number,
        /// EJ number, document type, date and time (skipped for DRAWER_INFO), then totals, sales,
        /// voids and discount, and finally payment triples. The store comes before the logging, so
        /// a parse error later still leaves VParamList updated while the method returns false.
        /// </summary>
        private bool SendCommand(CPResponse response, ref CPResponse VParamList)
        {
            try
            {
                if (response.ErrorCode == 0 && response.ParamList != null)
                {
                    string param = "";
                    VParamList = response;
                    if (lastCmd != FiscalCmd.DRAWER_INFO)
                    {
                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            Log("FİŞ NO".PadLeft(12, ' ') + ": " + param);
                        }

                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            Log("Z NO".PadLeft(12, ' ') + ": " + param);
                        }

                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            Log("EJ NO".PadLeft(12, ' ') + ": " + param);
                        }

                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            Log("BELGE TİPİ".PadLeft(12, ' ') + ": " + param);
                        }

                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            Log("TARİH".PadLeft(12, ' ') + string.Format(": {0}", param));
                        }

                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            Log("SAAT".PadLeft(12, ' ') + string.Format(": {0}", param));
                        }
                    }

                    param = response.GetNextParam();
                    if (!String.IsNullOrEmpty(param))
                    {
                        Log("--- TOPLAM BİLGİLERİ ---");
                        Log(string.Format("TOPLAM FİŞ SAYISI: {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!String.IsNullOrEmpty(param))
                    {
                        Log(string.Format("TOPLAM TUTAR: {0}", param));
                    }


                    param = response.GetNextParam();
                    if (!String.IsNullOrEmpty(param))
                    {
                        Log("--- SATIŞ BİLGİLERİ ---");
                        Log(string.Format("TOPLAM SATIŞ FİŞİ SAYISI: {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!String.IsNullOrEmpty(param))
                    {
                        Log(string.Format("TOPLAM SATIŞ TUTARI: {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!String.IsNullOrEmpty(param))
                    {
                        Log("--- İPTAL BİLGİLERİ ---");
                        Log(string.Format("TOPLAM İPTAL FİŞ SAYISI: {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!String.IsNullOrEmpty(param))
                    {
                        Log(string.Format("TOPLAM İPTAL TUTARI: {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!String.IsNullOrEmpty(param))
                    {
                        Log("--- İNDİRİM BİLGİLERİ ---");
                        Log(string.Format("TOPLAM İNDİRİM TUTARI: {0}", param));
                    }

                    Log("--- ÖDEME BİLGİLERİ ---");
                    int cnt = 0;
                    // Each pass reads three parameters (payment type, index, total) until the
                    // cursor reaches the end of ParamList; the loop depends on GetNextParam
                    // advancing CurrentParamIndex.
                    while (response.CurrentParamIndex < response.ParamList.Count)
                    {
                        cnt++;
                        Log("** ÖDEME " + cnt.ToString() + " **");
                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            // The type is an index into Common.Payments; a non-numeric or
                            // out-of-range value throws, and the whole call then returns false.
                            int index = Int32.Parse(param);
                            Log("ÖDEME TİPİ".PadLeft(15, ' ') + string.Format(": {0}", Common.Payments[index]));
                        }

                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            Log("ÖDEME İNDEKS".PadLeft(15, ' ') + string.Format(": {0}", param));
                        }

                        param = response.GetNextParam();
                        if (!String.IsNullOrEmpty(param))
                        {
                            Log("ÖDEME TOPLAMI".PadLeft(15, ' ') + string.Format(": {0}", param));
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Log("İŞLEM BAŞARISIZ");
                return false;
            }
        }

        /// <summary>
        /// Prints one EJ copy by passing the same Z and receipt number as both start and end of the
        /// range; returns "0" whenever the call does not throw, whatever the error code.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirZNoFisNo(int Zno, int Fisno)
        {

            try
            {
                CPResponse response = new CPResponse(Printer.PrintEJPeriodic(Zno, Fisno, Zno, Fisno, 3));
                return "0";
            }
            catch (Exception e)
            {
                Log("Hata: " + e.Message);
                return "-1";
            }
            finally
            {

            }
        }

        /// <summary>
        /// The same text is parsed twice and combined into a timestamp with seconds and
        /// milliseconds cleared, so 14:37:52 is requested as 14:37:00. Unparseable text throws
        /// FormatException, which is logged, and "-1" is returned.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirTarihSaat(string TarihSaat)
        {
            try
            {
                DateTime dtTarih = Convert.ToDateTime(TarihSaat);
            DateTime dtSaat = Convert.ToDateTime(TarihSaat);
            DateTime dt = new DateTime(dtTarih.Year, dtTarih.Month, dtTarih.Day, dtSaat.Hour, dtSaat.Minute, 0, 0);
            CPResponse response = new CPResponse(Printer.PrintEJPeriodic(dt, 3));
            return "0";
            }
            catch (Exception e)
            {
                Log("Hata: " + e.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Returns the second and first fields of the last document info joined by a pipe, which
        /// SendCommand logs as Z number and receipt number: fields "12" and "345" give "345|12".
        /// </summary>
        public string YazarKasaSonBelgeNoIste()
        {
            try
            {

                lastCmd = FiscalCmd.LAST_RECEIPT_INFO;
                bool res = SendCommand(new CPResponse(Printer.GetLastDocumentInfo(false)), ref VParamList);
                if (res)
                    return VParamList.ParamList[1] +"|"+ VParamList.ParamList[0];
                else return "-1";
            }
            catch (Exception e)
            {
                Log("Hata: " + e.Message);
                return "-1";
            }
            finally
            {

            }
        }

        /// <summary>
        /// CloseReceipt(true) is sent before the status is looked at, whatever that status is. With
        /// status 5 the answer is whether that close succeeded. Otherwise the last document must
        /// have the given receipt and Z numbers, status 1 and a document-type field of "1", "10" or
        /// "11". The checks are exact string matches, so "0012" does not match "12".
        /// </summary>
        public bool YazarKasaBelgeIste(string ZNo, string FisNo)
        {
            lastCmd = FiscalCmd.LAST_RECEIPT_INFO;
            try
            {
                bool res = SendCommand(new CPResponse(Printer.GetLastDocumentInfo(false)), ref VParamList);
                if (res)
                {
                    CPResponse response = new CPResponse(Printer.CloseReceipt(true));
                    if (VParamList.StatusCode == 5)
                    {
                        if (response.ErrorCode == 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    else if (VParamList.ParamList[0] == FisNo && VParamList.ParamList[1] == ZNo && VParamList.StatusCode == 1 && (VParamList.ParamList[3] == "1" || VParamList.ParamList[3] == "10" || VParamList.ParamList[3] == "11"))
                    {
                        return true;
                    }
                    else return false;
                }
                else
                {
                    Log("val fiş yok");
                    return false;
                }
            }
            catch
            {
                Log("İŞLEM BAŞARISIZ");
                return false;
            }
        }

        /// <summary>
        /// Sends a status check, then reads the printer's last log line and expects five
        /// pipe-separated fields. It returns false when the fourth field is "8" or the line has
        /// another shape, and YazarKasaBelgeBaslat treats false as an empty paper roll.
        /// </summary>
        public bool YazarKasaKagitKontrol()
        {

                try
                {
                    CPResponse response = new CPResponse(Printer.CheckPrinterStatus());
                    string last = printer.GetLastLog();
                    string[] parts = last.Split('|');

                    if (parts.Length == 5)
                    {
                        return parts[3] != "8";
                    }
                    return false;
                }
                catch (Exception e)
                {
                    Log("Hata: " + e.Message);
                    return false;
                }
                finally
                {
                }

        }

        /// <summary>
        /// When a connection is already open it only reports Calisiyor, so changed settings take
        /// effect only after closing. Otherwise it opens serial or TCP, sets a 5000 timeout, pairs
        /// the device and sets the fiscal number again. A pairing error closes the new connection
        /// and is rethrown to the outer handler, which returns GenelHata; the closed connection
        /// stays assigned, so the next call tries again.
        /// </summary>
        public YazarKasa.HataKod YazarKasaBaglan(string IP, int Port, string KasaSicilNo)
        {
            try
            {
                if (Connection == null || !Connection.IsOpen)
                {
                    
                    if (seriportKullan)
                        Connection = new SerialConnection(SeriPort, int.Parse(SeriBaudRate));
                    else
                    {
                        Log("Directory :" + System.IO.Directory.GetCurrentDirectory());
                        Log("TCP Bağlanıyor...");
                        Connection = new TCPConnection(IP, Port);
                        Log("TCP Bağlandı");
                    }

                    Connection.Open();
                    Log("Connection.Open çalıştı");
                    Connection.FPUTimeout = 5000;
                    try
                    {
                        MatchExDevice(KasaSicilNo, Port);
                    }
                    catch
                    {
                        Connection.Close();
                        throw;
                    }
                    Log("MatchExDevice çalıştı");

                    // Repeats the fiscal number setup already done in MatchExDevice; the printer
                    // exists by now, so the number is written to it as well.
                    SetFiscalId(KasaSicilNo);
                    Log("SetFiscalId çalıştı");
                    Log("Bağlantı Açıldı");
                }
                return YazarKasa.HataKod.Calisiyor;
            }
            catch (Exception ex)
            {
                Log("Hata: Bağlantı Kurulamadı: " + ex.Message);
                return YazarKasa.HataKod.GenelHata;
            }
        }

        /// <summary>
        /// Reads the cash-in, cash-out and cashier responses by fixed position: date, time, note,
        /// amount, receipt number, an unlogged field, then authority level. Parsing errors are only
        /// logged, never passed on. Returns whether the register accepted the command.
        /// </summary>
        private bool ParseResponse(CPResponse response)
        {
            try
            {
                if (response.ErrorCode == 0)
                {
                    string param = response.GetNextParam();
                    if (!string.IsNullOrEmpty(param))
                    {
                        Log(string.Format("Tarih : {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!string.IsNullOrEmpty(param))
                    {
                        Log(string.Format("Saat : {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!string.IsNullOrEmpty(param))
                    {
                        Log(string.Format("NOTE : {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!string.IsNullOrEmpty(param))
                    {
                        Log(string.Format("Miktar: {0}", param));
                    }

                    param = response.GetNextParam();
                    if (!string.IsNullOrEmpty(param))
                    {
                        Log("Fiş No: " + param);
                    }

                    // The sixth field is read only to move the cursor on to the authority level.
                    param = response.GetNextParam();

                    param = response.GetNextParam();
                    if (!string.IsNullOrEmpty(param))
                    {
                        string retVal = "";
                        // Maps authority levels 0 to 3 to names; other numbers log an empty name,
                        // and non-numeric text throws into the catch below.
                        switch (Int32.Parse(param))
                        {
                            case 0:
                                retVal = "SATIŞ";
                                break;
                            case 1:
                                retVal = "PROGRAM";
                                break;
                            case 2:
                                retVal = "SATIŞ & Z";
                                break;
                            case 3:
                                retVal = "HEPSİ";
                                break;
                            default:
                                retVal = "";
                                break;
                        }
                        Log("Yetki : " + retVal);
                    }
                }
            }
            catch (Exception e)
            {
                  Log("Hata: İşlem başarısız.");
            }
            // Evaluated outside the try, so a parsing exception still yields true when the
            // register returned error code 0.
            return response.ErrorCode == 0;
        }

        /// <summary>
        /// The double amount is converted to decimal for CashIn, and a false parse result becomes
        /// -1. Converting NaN or infinity throws OverflowException, which is caught and also gives
        /// -1.
        /// </summary>
        public int YazarKasaParaAldi(double Tutar)
        {
            try
            {
                return ParseResponse(new CPResponse(Printer.CashIn((decimal)Tutar))) ? 0 : -1;
            }
            catch (Exception e)
            {
              Log("Hata: " + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Same flow as YazarKasaParaAldi, with CashOut.
        /// </summary>
        public int YazarKasaParaVerdi(double Tutar)
        {
            try
            {
                return ParseResponse(new CPResponse(Printer.CashOut((decimal)Tutar))) ? 0 : -1;
            }
            catch (Exception e)
            {
                Log("Hata: " + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Signs in the cashier and returns 0 only when the register's error code is 0.
        /// </summary>
        public int YazarKasaKasiyerGiris(int KasiyerId, string password)
        {
            try
            {
                return ParseResponse(new CPResponse(Printer.SignInCashier(KasiyerId, password))) ? 0 : -1;
            }
            catch (Exception e)
            {
                Log("Hata: " + e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Reads the first six sales-info fields and returns the second, then the first, then a
        /// literal 0: fields "7" and "45" give "45|7|0". Only those two fields go into the result.
        /// </summary>
        public string YazarKasaBelgeBilgi()
        {
            CPResponse response=null;
            try
            {
                response = new CPResponse(Printer.GetSalesInfo());
                Log("Status Code:" + response.StatusCode.ToString());
                Log("Eroror Code :" + response.ErrorCode.ToString());
                if (response.ErrorCode == 0)
                {
                    string param = response.GetNextParam();
                    string slipno = response.GetNextParam();
                    string zno = response.GetNextParam();
                    string tarih = response.GetNextParam();
                    string eftpos = response.GetNextParam();
                    string spfno = response.GetNextParam();
                    Log("Yazar Kasa Bilgi Set Fiş No: " + response.ParamList[0]);
                    return slipno + "|" + param + "|0";
                }
                else
                {
                    // On a non-zero error, ParamList can be null or empty so that this line
                    // throws; the catch below then logs a guarded value instead.
                    Log("Yazar Kasa Bilgi Set Fiş No: " + response.ParamList[0]);
                    return "-1";
                }
            }
            catch
            {
                Log("Yazar Kasa Bilgi Set Fiş No: " + (response != null && response.ParamList != null && response.ParamList.Count > 0 ? response.ParamList[0] : ""));
                return "-1";
            }
            finally
            {
            }
        }
        
        /// <summary>
        /// Starts a document by first reading the last document info. A reply that SendCommand
        /// rejects does not stop the start, but one that throws returns "-1". A JSON receipt
        /// returns "0|0" at once without printing. Every other path checks the paper (returning
        /// "-10" when the check fails), prints the header for the document type and, on error code
        /// 0 or 3, returns YazarKasaBelgeBilgi's "second|first|0" string.
        /// </summary>
        public string YazarKasaBelgeBaslat(YazarKasa.BelgeTipi BT, YazarKasa.BelgeBaslatInfo BBI)
        {
            if (!ConnectionIsOpen())
                return "-1";
            bool res=false;

            try
            {
                string cmd = Printer.GetLastDocumentInfo(false);

                res = SendCommand(new CPResponse(cmd), ref VParamList);
            }
            catch (Exception exx)
            {
                Log("Belge başlatılamıyor. Hata:" + (exx ?? exx.InnerException).Message);
                return "-1";
            }

            if (res)
            {
                    Log("Status Code :" + VParamList.StatusCode.ToString());
                    Log("Error Code :" + VParamList.ErrorCode.ToString());
                    // Status 5 is a document left open. It is closed without a copy and the start
                    // is run again recursively. The recursive result is returned.
                    if (VParamList.StatusCode == 5)
                    {
                        Printer.CloseReceipt(false);
                        return YazarKasaBelgeBaslat(BT, BBI);
                    }
                // Status 2 voids the last document and reports failure instead of starting a new
                // one.
                if (VParamList.StatusCode == 2)
                {
                    YazarKasaBelgeIptal();
                    return "-1";
                }
            }
            // A JSON receipt prints no header: the buffer is reset, and YazarKasaSatis fills it
            // until YazarKasaJsonItemYazdir sends it.
            if (BT == YazarKasa.BelgeTipi.Fis)
            {
                JsonPrint = BBI.JsonPrint;
                if (JsonPrint)
                {
                    jsonRoot = new HuginJsonSalesDoc.JSONDocument();
                    return "0|0";
                }
            }
            try
            {
                // Documents that are not receipts still reset the buffer when JsonPrint is set,
                // but their header is printed directly.
                JsonPrint = BBI.JsonPrint;
                if (JsonPrint)
                {
                    jsonRoot = new HuginJsonSalesDoc.JSONDocument();
                }

                if (!YazarKasaKagitKontrol())
                {
                    Log("Yazıcıda Kağıt Yok!");
                    return "-10";
                }

                CPResponse response = null;
                // Fatura, eFatura and eArsiv share PrintDocumentHeader with type numbers 1, 2 and
                // 3, plus the ID number and issue date. YemeKCeki uses the food header, and a type
                // not listed returns "-1" without printing.
                if (BT == YazarKasa.BelgeTipi.Fis)
                    response = new CPResponse(Printer.PrintDocumentHeader());
                else if (BT == YazarKasa.BelgeTipi.Fatura)
                    response = new CPResponse(Printer.PrintDocumentHeader(1, BBI.tckno, "", BBI.issueDate));
                else if (BT == YazarKasa.BelgeTipi.eFatura)
                    response = new CPResponse(Printer.PrintDocumentHeader(2, BBI.tckno, "", BBI.issueDate));
                else if (BT == YazarKasa.BelgeTipi.eArsiv)
                    response = new CPResponse(Printer.PrintDocumentHeader(3, BBI.tckno, "", BBI.issueDate));
                else if (BT == YazarKasa.BelgeTipi.YemeKCeki)
                    response = new CPResponse(Printer.PrintFoodDocumentHeader());

                else if (BT == YazarKasa.BelgeTipi.GPS)
                {

                    // GPS prints a return document header with a fixed end-consumer customer and
                    // the issue date from BBI.
                    Hugin.Common.Customer customer = new Hugin.Common.Customer();
                    customer.Label = "Nihai Tüketici";
                    customer.Name = "Nihai Tüketici";
                    customer.TaxOffice = "-------";
                    customer.TCKN_VKN = "11111111111";
                    customer.AddressList = new List<string>();
                    customer.AddressList.Add("Bursa");
                    customer.AddressList.Add("Nilüfer");

                    response = new CPResponse(Printer.PrintReturnDocumentHeader(BBI.issueDate, "-", "--------", customer));
                }
                else
                    return "-1";
                // Error 134 sends InterruptReport and fails the start.
                if (response.ErrorCode == 134)
                {
                    YazarKasaIslemDurdur();
                    return "-1";
                }
                // Error 3 is accepted in the same way as 0.
                if (response.ErrorCode == 0 || response.ErrorCode == 3)
                {
                    // Relies on enum order: each type declared after Fis gets the e-document
                    // number and a 45-dash separator as remark lines, unless a void document is
                    // being started.
                    if (BT > YazarKasa.BelgeTipi.Fis && BBI.IptalDoc == false)
                    {
                        YazarKasaAciklamaYaz("E-BELGE NO:" + BBI.invoiceno);
                        YazarKasaAciklamaYaz("-".PadRight(45, '-'));
                    }
                    return YazarKasaBelgeBilgi();
                }
                else
                {
                    return "-1";
                }
            }
            catch (Exception e)
            {
                Log("Hata: Fiş başlatma başarısız.");
                return "-1";
            }
        }

        /// <summary>
        /// In JSON mode it only appends to the buffer and returns "0"; otherwise it prints a
        /// department sale and returns the second reply field. jsonRoot is null before
        /// YazarKasaBelgeBaslat and after YazarKasaJsonItemYazdir succeeds, and JSON mode then
        /// returns "-1".
        /// </summary>
        public string YazarKasaSatis(YazarKasa.YazarKasaSatisParam YKSP)
        {
            try
            {
                CPResponse response;
                if (JsonPrint)
                {
                    if (jsonRoot.FiscalItems == null)
                        jsonRoot.FiscalItems = new List<HuginJsonSalesDoc.JSONItem>();
                    HuginJsonSalesDoc.Adjustment adj = new HuginJsonSalesDoc.Adjustment();
                    // A discount is attached when either the rate or the amount is positive. A
                    // zero amount means a percent discount of the rate truncated to int (12.7
                    // gives 12); otherwise it is a fixed discount of the amount, and the truncated
                    // rate is stored as well.
                    if (YKSP.discountRate > 0 || YKSP.discountAmount>0)
                    {
                        adj.percentage = (int)YKSP.discountRate;
                        adj.Amount = (decimal)YKSP.discountAmount;
                        if (adj.Amount == decimal.Zero)
                            adj.Type = HuginJsonSalesDoc.AdjustmentType.PERCENT_DISCOUNT;
                        else
                            adj.Type = HuginJsonSalesDoc.AdjustmentType.DISCOUNT;
                    }
                    else
                        adj = null;

                    // Id is the item count before adding, so items are numbered from 0: the first
                    // item gets 0 and the third gets 2. Status is always 1.
                    jsonRoot.FiscalItems.Add(new HuginJsonSalesDoc.JSONItem()
                    {
                        Id = jsonRoot.FiscalItems.Count + 1 - 1,
                        Quantity = YKSP.Miktar,
                        Price = YKSP.Fiyat,
                        NoteLine1 = YKSP.ItemNoteLine1,
                        NoteLine2 = YKSP.ItemNoteLine2,
                        Name = YKSP.UrunAdi,
                        DeptId = YKSP.Departman,
                        Status = 1,
                        Adj = adj
                    }) ;
                    return "0";
                }
                // Department 0 is sent to the printer as -1.
                if (YKSP.Departman == 0) 
                    YKSP.Departman = -1;
                response = new CPResponse(Printer.PrintDepartment(YKSP.Departman, YKSP.Miktar, YKSP.Fiyat, YKSP.UrunAdi, 1));
                // Only a positive rate triggers the percent discount, and only after the sale
                // succeeded; an amount without a rate is not applied here. The discount reply
                // replaces the sale reply, so the return value then comes from the adjustment.
                if (YKSP.discountRate > 0)
                    if (response.ErrorCode == 0)
                        response = new CPResponse(Printer.PrintAdjustment((int)AdjustmentType.PercentDiscount, (decimal)YKSP.discountAmount,(int)YKSP.discountRate));
                if (response.ErrorCode == 0)
                {
                    Log(string.Format("Aratoplam: {0}", response.GetNextParam()));
                    // The first reply field is logged as the subtotal and the second is returned.
                    return response.GetNextParam();
                }
                return "-1";
            }
            catch
            {
                Log("Hata: Satış yapılamadı.");
                return "-1";
            }
        }

        /// <summary>
        /// Prints a subtotal first; a failure there is only logged, and the discount is still
        /// attempted. The discount is a fixed amount with percentage 0, and the second reply field
        /// is returned on success.
        /// </summary>
        public string YazarKasaFisSonuIndirimiYap(decimal DiscountTotal)
        {
            try
            {
                CPResponse response = new CPResponse(Printer.PrintSubtotal(false));
                if (response.ErrorCode == 0)
                {
                    Log(string.Format("ARATOPLAM".PadRight(12,' ')+":{0}", response.GetNextParam()));
                    Log(string.Format("ÖDEME TOPLAMI".PadRight(12, ' ') + ":{0}", response.GetNextParam()));
                }
            }
            catch (Exception)
            {
                Log("İŞLEM BAŞARISIZ");
            }

            try
            {
                int r = 0;
                decimal discountTotal;
                discountTotal = new decimal();
                discountTotal = DiscountTotal;
                AdjustmentType at = AdjustmentType.Discount;
                CPResponse response = new CPResponse(Printer.PrintAdjustment((int)at, discountTotal, r));
                if (response.ErrorCode == 0)
                {
                    Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0:#0.00}", response.GetNextParam()));
                    return response.GetNextParam();
                }
                return "-1";
            }
            catch (Exception)
            {
                Log("İŞLEM BAŞARISIZ");
                return "-1";
            }
        }
        
        /// <summary>
        /// Serializes the buffer, writes it to Salest.Json in the current directory (overwriting
        /// any earlier file) and sends it as one document. On success the buffer is cleared and the
        /// second reply field returned; on failure the buffer is kept, so the call can be repeated.
        /// A null buffer serializes to "null".
        /// </summary>
        public string YazarKasaJsonItemYazdir()
        {
            try
            {
                string json = JsonConvert.SerializeObject(jsonRoot);
                File.WriteAllText("Salest.Json", json);
                CPResponse response = new CPResponse(Printer.PrintJSONDocumentDeptOnly(json));
                if (response.ErrorCode == 0)
                {
                    Log("Belge Kapat Json Fiş No: " + response.GetNextParam());
                    jsonRoot = null;
                    return response.GetNextParam();
                }
                else
                {
                    Log("Belge Kapat Json Hata: " + response.ErrorCode.ToString());
                    return "-1";
                }
            }
            catch (Exception e)
            {
                Log("Hata: " + e.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Maps Kredi, Cek and Döviz to payment types 1, 2 and 3, and every other kind to 0. A
        /// positive KrediKartiNo turns the call into an EFT authorisation of Tutar that returns "1"
        /// and leaves its details as JSON in YazarKasa.BankPayReturnJson. Otherwise the payments
        /// are printed, and "" means success.
        /// </summary>
        public string YazarKasaTahsilat(YazarKasa.YazarKasaTahsilatParam YKTP)
        {
            try
            {
                int provId = -1;
                int type = 0;
                if (YKTP.KrediKartiNo > 0)
                    provId = YKTP.KrediKartiNo;
                if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Kredi)
                    type = 1;
                else if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Cek)
                    type = 2;
                else if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Döviz)
                    type = 3;
                decimal nakit = 0, cek = 0;

                if (YKTP.Cek > decimal.Zero)
                {
                    nakit = YKTP.Tutar;
                    cek = YKTP.Cek;
                }
                else
                {
                    nakit = YKTP.Tutar;
                }

                // Credit payments always use provider 1, replacing any card number.
                if (type == 1)
                    provId = 1;

                CPResponse response;

                if (YKTP.KrediKartiNo > 0)
                {
                    response = new CPResponse(Printer.GetEFTAuthorisation(nakit, 0, ""));
                    if (response.ErrorCode == 0)
                    {
                        // Eleven fields are read by position; a1, a2 and a3 only move the cursor
                        // on.
                        string amount = response.GetNextParam();
                        string authcode = response.GetNextParam();
                        string a1 = response.GetNextParam();
                        string instalmentCount = response.GetNextParam();
                        string acqid = response.GetNextParam();
                        string a2 = response.GetNextParam();
                        string issuer = response.GetNextParam();
                        string processtype = response.GetNextParam();
                        string bathnum = response.GetNextParam();
                        string stannum = response.GetNextParam();
                        string a3 = response.GetNextParam();

                        // A missing process type defaults to SATIS; a number is turned into its
                        // SubOperationType name, so "4" gives TAKSITLI_SATIS, while a number with
                        // no matching member gives null.
                        if (processtype == null)
                        {
                            processtype = SubOperationType.SATIS.ToString();
                        }
                        else
                        {
                            processtype = Enum.GetName(typeof(SubOperationType), Int32.Parse(processtype));
                        }
                        // Cleared first, so a failure while serializing leaves it empty instead of
                        // holding the previous payment.
                        YazarKasa.BankPayReturnJson = "";
                        YazarKasa.BankPayReturn bpr = new YazarKasa.BankPayReturn
                        {
                            ACQUIRERID=acqid,
                            AMOUNT = amount,
                            AUTHCODE = authcode,
                            BATCHNUM = bathnum,
                            CARDNUM = "",
                            CARDTYPE = "",
                            INSTALLMENTCNT = instalmentCount,
                            ISSUERID = issuer,
                            MERCHANTID = "",
                            POSEM = "",
                            PROCESSTYPE = processtype,
                            REFERENCENUMBER = "",
                            RESPONSECODE = "",
                            STANNUM = stannum,
                            TERMINALID = "",
                            TRANDATE = "",
                            TRANTIME = "",
                            ZNUM = YKTP.ZNo,
                            RECEIPTNO = YKTP.FisNo,
                            EJNUM = YKTP.EjNo
                        };
                        YazarKasa.BankPayReturnJson = JsonConvert.SerializeObject(bpr);
                        return "1";
                    }
                    else return "-1";
                }
                // Tutar is printed with the chosen type when positive, and a positive Cek follows
                // as type 2. Only the last reply is checked: Tutar 100 with Cek 50 sends two
                // payments and judges the second. When neither amount is positive, response stays
                // null and the catch returns "-1".
                response = null;

                if (nakit > decimal.Zero)
                    response = new CPResponse(Printer.PrintPayment(type, provId, (decimal)nakit));

                if (cek > decimal.Zero)
                    response = new CPResponse(Printer.PrintPayment(2, provId, (decimal)cek));


                if (response.ErrorCode == 0)
                {
                    Log(string.Format("Aratoplam: {0}", response.GetNextParam()));
                    Log(string.Format("Ödeme Toplamı: {0}", response.GetNextParam()));
                    return "";
                }
                else
                {
                    return "-1";
                }
            }

            catch (Exception e)
            {
                Log("Hata: Ödeme başarısız.");
                return "-1";
            }
        }

        /// <summary>
        /// Returns "subtotal|payment total" when the reply has at least two fields, otherwise just
        /// the first. ParamList is indexed directly, so the GetNextParam calls made for logging do
        /// not shift the result.
        /// </summary>
        public string YazarKasaAraToplam()
        {
            try
            {
                CPResponse response = new CPResponse(Printer.PrintSubtotal(false));
                if (response.ErrorCode == 0)
                {
                    Log(string.Format("Aratoplam: {0}", response.GetNextParam()));
                    Log(string.Format("Ödeme Toplamı: {0}", response.GetNextParam()));
                    if (response.ParamList.Count > 1)
                        return response.ParamList[0] + "|" + response.ParamList[1];
                    return response.ParamList[0];
                }
                else
                {
                    return "-1";
                }
            }
            catch (Exception e)
            {
                Log("Hata: İşlem başarısız.");
                return "-1";
            }
        }

        /// <summary>
        /// Prints the footer message as remark lines, then closes the receipt and returns its
        /// second reply field. The text is split on '\n' and any leftover '\r' removed, so
        /// "A\r\nB\n\nC" prints A, B and C and skips the empty line. A null message throws before
        /// CloseReceipt, so "-1" is returned without closing the receipt.
        /// </summary>
        public string YazarKasaBelgeKapat(YazarKasa.YazarKasaBelgeKapatParam YKBKP)
        {
            try
            {
                try
                {
                    string[] sayHuginCopy = YKBKP.FisSonuMesaji.Split('\n');
                    if (sayHuginCopy.Length > 1)
                    {
                        for (int i = 0; i < sayHuginCopy.Length; i++)
                        {
                            sayHuginCopy[i] = sayHuginCopy[i].Replace("\r\n", "");
                            sayHuginCopy[i] = sayHuginCopy[i].Replace("\r", "");
                            if (sayHuginCopy[i].Length > 0)
                                YazarKasaAciklamaYaz(sayHuginCopy[i]);
                        }
                    }
                    else
                    {
                        if (YKBKP.FisSonuMesaji.Length > 0)
                            YazarKasaAciklamaYaz(YKBKP.FisSonuMesaji);
                    }

                    CPResponse response = new CPResponse(Printer.CloseReceipt(false));
                    if (response.ErrorCode == 0)
                    {
                        Log("Fiş No: " + response.GetNextParam());
                        return response.GetNextParam();
                    }
                }
                catch {
                    Log("Hata: Satış yapılamadı.");
                }
                finally
                {

                }
            }
            finally
            {

            }
            return "-1";
        }

        /// <summary>
        /// Ignores its argument, prints nothing and always returns "0".
        /// </summary>
        public string YazarKasaFreeTextPrint(string FreeText)
        {
            return "0";
        }

        /// <summary>
        /// When a JSON buffer exists it is sent to the printer first and that reply is discarded;
        /// the receipt is then voided. Error 7 sends InterruptReport and returns the next reply
        /// field, error 0 logs the first field and returns the second, and any other code returns
        /// "-1". The buffer is not cleared here.
        /// </summary>
        public string YazarKasaBelgeIptal()
        {
            try
            {
                try
                {
                    CPResponse response;
                    if (JsonPrint && jsonRoot!=null)
                    {
                        string json = JsonConvert.SerializeObject(jsonRoot);
                        response = new CPResponse(Printer.PrintJSONDocumentDeptOnly(json));
                    }


                    response = new CPResponse(Printer.VoidReceipt());
                    if (response.ErrorCode == 7)
                    {
                        YazarKasaIslemDurdur();
                        return response.GetNextParam();
                    }
                    else if (response.ErrorCode == 0)
                    {
                        Log("İptal Fiş No: " + response.GetNextParam());

                        return response.GetNextParam();
                    }
                }
                catch (Exception e)
                {
                    Log("Hata: Fiş iptal başarısız.");
                }
                finally
                {

                }
                return "-1";
            }
            finally
            {
 
            }
        }

        /// <summary>
        /// Returns "0" whenever OpenDrawer does not throw; the reply's error code is not checked.
        /// </summary>
        public string YazarKasaCekmeceAc()
        {
            try
            {
                CPResponse response = new CPResponse(Printer.OpenDrawer());
                return "0";
            }
            catch (Exception e)
            {
                Log("Hata: İşlem başarısız.");
                return "-1";
            }
        }
    }
}
