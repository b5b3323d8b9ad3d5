/*
 * Drives a cash register through the PCPOSOKC EcrInterface. Each operation fills the shared
 * TranPrms with a command tag and fresh request and response Members, then calls RunWorkAsync,
 * which sends the command and turns the reply into 0 or -1 through YazarKasaSonuc. Because every
 * command overwrites TranPrms, helpers such as YazarKasaPing, SatisModunaAl and KasaAdminModaAl
 * run before a caller fills its own request, and a reply must be read before the next command.
 * YazarKasaSetComport creates EI, so any command sent before it throws on the null interface. A
 * sale runs YazarKasaBelgeBaslat, YazarKasaSatis for each item, YazarKasaTahsilat and
 * YazarKasaBelgeKapat. Card payment replies are saved as JSON in YazarKasa.BankPayReturnJson so
 * that a later payment with IadeMi set can send them back.
 */
using System;

namespace YazarKasaDll
{
    public class OlivettiMx975
    {
        /// <summary>
        /// Command channel used by RunWorkAsync for every command; YazarKasaSetComport creates it,
        /// or closes and replaces it.
        /// </summary>
        public PCPOSOKC.EcrInterface EI = null;
        /// <summary>
        /// Receipt number from the last successful T_OPEN_DOCUMENT in YazarKasaBelgeBaslat;
        /// YazarKasaBelgeIptal returns it after a successful cancel, so it stays "" until a
        /// document has been opened.
        /// </summary>
        private string BelgeFisNo = "";
        private int bworesult = -1;
        /// <summary>
        /// Read by YazarKasaSetComport: true opens a serial link on the port name passed in, false
        /// opens a TCP link to the given IP and Port.
        /// </summary>
        public bool seriportKullan = false;
        /// <summary>
        /// Copied from BelgeBaslatInfo when a document starts; while it is true, YazarKasaSatis
        /// fills batch slots instead of sending each item at once.
        /// </summary>
        public bool JsonPrint = false;
        public string SeriPort = "COM1";
        public string SeriBaudRate = "9600";
        private int paramPort;
        private string paramSICILNO;
        /// <summary>
        /// ZNo, FisNo and EjNo are set by YazarKasaTahsilat from its parameter and copied into the
        /// saved bank result, so that a later refund request can send them back.
        /// </summary>
        private string ZNo = "";
        private string FisNo = "";
        private string EjNo = "";
        public uint APPNO;

        /// <summary>
        /// Saves a card reply for later use. It acts only when the request's ProcessType is not
        /// "30" and its PaymentType is the string "02". It copies the response fields plus ZNo,
        /// FisNo and EjNo into a BankPayReturn and stores the JSON in YazarKasa.BankPayReturnJson.
        /// Any other request leaves an earlier JSON value in place.
        /// </summary>
        private void YazarKasaBankSonuc()
        {
            if (TranPrms.reqMem.ProcessType != "30")
            {
                if (TranPrms.reqMem.PaymentType == "02")
                {
                    // Cleared before rebuilding, so if serializing throws, the previous sale's
                    // data is not left behind.
                    YazarKasa.BankPayReturnJson = "";
                    YazarKasa.BankPayReturn BPR = new YazarKasa.BankPayReturn();
                    BPR.ACQUIRERID = TranPrms.rspMem.AcquirerId;
                    BPR.AMOUNT = TranPrms.rspMem.Amount;
                    BPR.AUTHCODE = TranPrms.rspMem.AuthCode;
                    BPR.BATCHNUM = TranPrms.rspMem.BatchNum;
                    BPR.CARDNUM = TranPrms.rspMem.CardNum;
                    BPR.CARDTYPE = TranPrms.rspMem.CardType;
                    BPR.INSTALLMENTCNT = TranPrms.rspMem.InstallmentCnt;
                    BPR.ISSUERID = TranPrms.rspMem.IssuerId;
                    BPR.MERCHANTID = TranPrms.rspMem.MerchantId;
                    BPR.POSEM = TranPrms.rspMem.Posem;
                    BPR.PROCESSTYPE = TranPrms.rspMem.ProcessType;
                    BPR.REFERENCENUMBER = TranPrms.rspMem.ReferenceNumber;
                    BPR.RESPONSECODE = TranPrms.rspMem.ResponseCode;
                    BPR.STANNUM = TranPrms.rspMem.StanNum;
                    BPR.TERMINALID = TranPrms.rspMem.TerminalId;
                    BPR.TRANDATE = TranPrms.rspMem.TranDate;
                    BPR.TRANTIME = TranPrms.rspMem.TranTime;
                    BPR.ZNUM = ZNo;
                    BPR.RECEIPTNO = FisNo;
                    BPR.EJNUM = EjNo;
                    // YazarKasaTahsilat reads these same fields back when it builds a ProcessType
                    // "30" request.
                    YazarKasa.BankPayReturnJson = Newtonsoft.Json.JsonConvert.SerializeObject(BPR);
                }
            }
        }

        /// <summary>
        /// Maps the reply now in TranPrms to 0 or -1, calling YazarKasaBankSonuc on every success
        /// path. A T_CREDITCARDPAY answered by T_CREDCardPayResult, with PaymentType 2, a
        /// ProcessType other than 30, 50 or 80, and InternalErrNum 0, returns 0 at once. For
        /// T_CLOSE_DOCUMENT_RESULT the request's error field decides. Otherwise an InternalErrNum
        /// of 0 or 2 gives 0 and any other value gives -1; for example 2 gives 0 and 5 gives -1.
        /// </summary>
        public int YazarKasaSonuc()
        {
            DisplayMembers(TranPrms);
            if (TranPrms.Tag == PCPOSOKC.Tags.T_CREDITCARDPAY)
            {
                if (TranPrms.rspMem.ResponsedTag == PCPOSOKC.Tags.T_CREDCardPayResult)
                {
                    // Convert.ToInt32 treats "02" and "2" alike here. A non-numeric or empty
                    // string throws FormatException, which reaches the caller.
                    if (Convert.ToInt32(TranPrms.reqMem.PaymentType) == 2)
                    {
                        if ((TranPrms.reqMem.ProcessType != "30") && (TranPrms.reqMem.ProcessType != "50") && (TranPrms.reqMem.ProcessType != "80"))
                        {
                            if (Convert.ToInt32(TranPrms.rspMem.InternalErrNum) == 0)
                            {
                                YazarKasaBankSonuc();
                                return 0;
                            }
                        }
                    }
                }
            }

            if (TranPrms.Tag == PCPOSOKC.Tags.T_CLOSE_DOCUMENT_RESULT)
            {
                if (Convert.ToUInt32(TranPrms.reqMem.InternalErrNum) == 0)
                {
                    YazarKasaBankSonuc();
                    return 0;
                }
            }
            // A response error of 2 is treated like success; only other non-zero codes fail.
            if (Convert.ToInt32(TranPrms.rspMem.InternalErrNum) != 0)
            {
                if (Convert.ToInt32(TranPrms.rspMem.InternalErrNum) != 2)
                {
                    return -1;
                }
            }
            YazarKasaBankSonuc();
            return 0;
        }

        /// <summary>
        /// One command exchange: Tag selects the command, reqMem carries its inputs, and rspMem
        /// receives the reply by ref in RunWorkAsync.
        /// </summary>
        public struct TranParams
        {
            public PCPOSOKC.Tags Tag;
            public PCPOSOKC.Members reqMem;
            public PCPOSOKC.Members rspMem;
        };
        /// <summary>
        /// Shared by every method in the class; most commands replace Tag and both Members, so
        /// earlier reply fields are gone after the next send.
        /// </summary>
        private TranParams TranPrms = new TranParams();

        public struct BatchTranItem
        {
            public string Amount;
            public string Barcode;
            public string CollId;
            public string DepartId;
            public string FreeText;
            public string ItemName;
            public string ProcessType;
            public string Quantity;
            public string Rate;
            public string TaxRate;
            public string TranId;
            public string UnitCode;
            public string UnitPrice;
        };

        /// <summary>
        /// Sets up the logger on each call, then writes the message at warning level.
        /// </summary>
        public void Log(string log)
        {
            LorvilioLogger.Setup("");
            LorvilioLogger.Warn(log);
        }
        /// <summary>
        /// Appends one "LABEL: value" line: the label is padded to 20 characters and upper-cased,
        /// and the box then scrolls to the new text. A null or empty value, or a null box, writes
        /// nothing.
        /// </summary>
        public void DisplayMember(System.Windows.Forms.RichTextBox rtb, string strExplain, string strMember)
        {
            if (strMember != null && strMember != "")
            {
                if (rtb != null)
                {
                    rtb.AppendText(string.Format("{0,-20}", strExplain).ToUpper() + @": " + strMember + "\n");
                    rtb.ScrollToCaret();
                }
            }
        }

        public void DisplayMembers(TranParams TranPrms)
        {
        }

        /// <summary>
        /// Sends the command held in TranPrms, lets the library write the reply into
        /// TranPrms.rspMem through ref, and returns YazarKasaSonuc's verdict on that reply.
        /// </summary>
        private int RunWorkAsync()
        {
            int ResultCode = EI.SendCmd2ECR(TranPrms.Tag, TranPrms.reqMem, ref TranPrms.rspMem);
            return YazarKasaSonuc();
        }

        /// <summary>
        /// Prints one line of free text; an empty text returns without sending anything, and a null
        /// text throws. The FreeText field is mSize, then "01", then the character count as two
        /// lowercase hex digits, then the text bytes as hex. For example, a 20-character line with
        /// the default size starts "050114" before its hex bytes.
        /// </summary>
        public void YazarKasaFreeTextPrint(string FreeText, string mSize = "05")
        {
            if (FreeText.Length == 0)
                return;
            // Runs before TranPrms is filled, because it sends its own status and mode commands
            // through the same field.
            SatisModunaAl();
            TranPrms.Tag = PCPOSOKC.Tags.T_PRINT_FREETEXT;
            TranPrms.reqMem = new PCPOSOKC.Members();
            TranPrms.rspMem = new PCPOSOKC.Members();
            TranPrms.reqMem.FreeText = mSize + "01" + string.Format("{0:x2}", FreeText.Length);
            TranPrms.reqMem.PaperStation = "1";
            byte[] data = PCPOSOKC.Utils.GetByteArray(FreeText);
            TranPrms.reqMem.FreeText += PCPOSOKC.Utils.ByteArrayToHexString(data, data.Length);
            RunWorkAsync();
        }
        /// <summary>
        /// Replaces any existing interface with a new EcrInterface and opens it over serial or TCP,
        /// depending on seriportKullan. It then sets the device info with SICILNO, turns the
        /// library's log off and enables encrypted messages. Any failure inside, including a
        /// non-zero open result, surfaces as one Exception with a fixed message.
        /// </summary>
        public void YazarKasaSetComport(string SeriPort, string SICILNO, string IP, int Port)
        {
            try
            {
                int result = 0;
                PCPOSOKC.CommMedia CM = new PCPOSOKC.CommMedia();
                if (EI == null)
                    EI = new PCPOSOKC.EcrInterface();
                else
                {
                    // The old interface's link is closed before the reference is replaced.
                    EI.COMM_Close();
                    EI = null;
                    EI = new PCPOSOKC.EcrInterface();
                }
                if (seriportKullan)
                {
                    CM.strSerialPort = SeriPort;
                    result = EI.COMM_Open(PCPOSOKC.COMMTYPE.COMM_SERIAL, CM);
                }
                else
                {
                    result = 0;
                    CM.iServerPort = Port;
                    CM.strServerAddr = IP;
                    EI.COMM_Close();
                    result = EI.COMM_Open(PCPOSOKC.COMMTYPE.COMM_TCP, CM);
                }
                // A non-zero open code is thrown here so that the catch below reports it with the
                // same message as any other failure.
                if (result != 0) throw new Exception();
                EI.SetDeviceInfo("VERIFONE", "EXTDEVICEDLL", SICILNO);
                EI.SetLogStat(false, "Logs");
                EI.SetEcryptedMsgStat(true);
            }
            catch (Exception)
            {
                throw new Exception("Yazar Kasa Bağlantı Sorunu Oluştu..");
            }
        }
        /// <summary>
        /// Checks the link with T_PING and returns Calisiyor when the reply is judged successful.
        /// On failure it logs, calls YazarKasaBelgeIptal (which cancels only when the status shows
        /// an open document) and returns GenelHata. An exception also gives GenelHata.
        /// </summary>
        public YazarKasa.HataKod YazarKasaBaglan(int Port, string SICILNO)
        {
            try
            {
                TranPrms.Tag = PCPOSOKC.Tags.T_PING;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                if (RunWorkAsync() == 0)
                    return YazarKasa.HataKod.Calisiyor;
                DisplayMembers(TranPrms);
                Log("Hata: ");
                YazarKasaBelgeIptal();
                return YazarKasa.HataKod.GenelHata;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return YazarKasa.HataKod.GenelHata;
            }
        }
        public bool ConnectionIsOpen()
        {
            return true;
        }
        public void AppStart()
        {
        }
        public int YazarKasaEkranaBilgiYaz(string Satir1, string Satir2)
        {
            return 0;
        }

        /// <summary>
        /// Puts the register into ECR mode "02" by sending T_SET_OPERATOR_LOGIN_PARAMS with cashier
        /// 00. If the status query already reports EcrMode "02", nothing more is sent. The reply to
        /// the mode command is not checked, and both commands overwrite TranPrms.
        /// </summary>
        public void SatisModunaAl()
        {
            var sonuc = YazarKasaPing();
            // Item4 is the EcrMode from the status reply; see YazarKasaPing for the tuple order.
            if (sonuc.Item4 == "02")
                return;

            TranPrms.Tag = PCPOSOKC.Tags.T_SET_OPERATOR_LOGIN_PARAMS;
            TranPrms.reqMem = new PCPOSOKC.Members();
            TranPrms.rspMem = new PCPOSOKC.Members();
            TranPrms.reqMem.EcrMode = "02";
            TranPrms.reqMem.CashierId = "00";
            TranPrms.reqMem.CashierPwd = "1234";
            RunWorkAsync();
        }

        /// <summary>
        /// Sends T_OPERATOR_LOGIN only when the status reply's CashierId is "255"; any other value
        /// returns 0 without sending. After a successful login it switches to mode "02" through
        /// SatisModunaAl. A failed login, or an exception, logs and returns -1.
        /// </summary>
        public int YazarKasaKasiyerGiris()
        {
            try
            {
                var sonuc = YazarKasaPing();
                if (sonuc.Item5 == "255")
                {
                    TranPrms.Tag = PCPOSOKC.Tags.T_OPERATOR_LOGIN;
                    TranPrms.reqMem = new PCPOSOKC.Members();
                    TranPrms.rspMem = new PCPOSOKC.Members();
                    TranPrms.reqMem.EcrMode = "02";
                    TranPrms.reqMem.CashierId = "00";
                    TranPrms.reqMem.CashierPwd = "1234";
                    if (RunWorkAsync() == 0)
                    {
                        SatisModunaAl();
                        return 0;
                    }
                    Log("Kasiyer hesabına girilemedi:");
                    return -1;
                }
                return 0;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }
        public int YazarKasaBaglantiKapat()
        {
            try
            {
                return 0;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }

        public int YazarKasaAciklamaYaz(string txtdesc)
        {
            try
            {
                return 0;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }
        /// <summary>
        /// Prints the cashier name and a line of 39 dashes as free text, then switches to mode "03"
        /// through KasaAdminModaAl. It then requests a T_ZREPORT_OR_XREPORT whose ReportType is the
        /// Ix_RAPOR enum value written as three lowercase hex digits; for example, a value of 10
        /// would be sent as "00a". Only the report command's reply decides between 0 and -1.
        /// </summary>
        public int YazarKasaXPrintEJReport(string Peronel)
        {
            try
            {
                YazarKasaFreeTextPrint("Kasiyer : " + Peronel, "05");
                YazarKasaFreeTextPrint("-".PadRight(39, '-'), "05");
                KasaAdminModaAl();
                TranPrms.Tag = PCPOSOKC.Tags.T_ZREPORT_OR_XREPORT;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.ReportType = string.Format("{0:x3}", (int)PCPOSOKC.Enums.ReportType.Ix_RAPOR);
                if (RunWorkAsync() == 0)
                    return 0;
                Log("X raporu komutu gönderme başarısız: ");
                return -1;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }
        public int YazarKasaIslemDurdur()
        {
            try
            {
                return 0;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }
        /// <summary>
        /// Same sequence as the X report method, but the ReportType is Z_RAPOR_AKSAM_KAPANIS, again
        /// written as three hex digits.
        /// </summary>
        public int YazarKasaZPrintEJReport(string Peronel)
        {
            try
            {
                YazarKasaFreeTextPrint("Kasiyer : " + Peronel, "05");
                YazarKasaFreeTextPrint("-".PadRight(39, '-'), "05");
                KasaAdminModaAl();
                TranPrms.Tag = PCPOSOKC.Tags.T_ZREPORT_OR_XREPORT;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.ReportType = string.Format("{0:x3}", (int)PCPOSOKC.Enums.ReportType.Z_RAPOR_AKSAM_KAPANIS);
                if (RunWorkAsync() == 0)
                    return 0;
                Log("Z raporu komutu gönderme başarısız: ");
                return -1;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }
        public int YazarKasaBarkodYaz(string Barcode)
        {
            try
            {
                return 0;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }
        /// <summary>
        /// Opens a fiscal document and returns "ZNum|ReceiptNum" from the reply, "-10" when the
        /// paper check fails, or "-1" on failure. If the status shows TranStatus "3" and
        /// YazarKasaAraToplam returns "0|0", the open document is reused and
        /// "ZNum|ReceiptNum|EJNum" from the status is returned. A "3" with a non-zero subtotal is
        /// cancelled before a new document opens. BelgeTipi is mapped to a two-character
        /// DocumentType, which selects the extra fields sent.
        /// </summary>
        public string YazarKasaBelgeBaslat(YazarKasa.BelgeTipi BT, YazarKasa.BelgeBaslatInfo BBI)
        {
            var sonuc = YazarKasaPing();
            // Item7 also holds EcrMode; a mode other than "02" makes SatisModunaAl switch the
            // register before anything else is sent.
            if (sonuc.Item7 != "02")
            {
                SatisModunaAl();
            }
            if (sonuc.Item1 != null)
            {
                if (sonuc.Item1 == "3")
                {
                    // YazarKasaAraToplam returns "0|0" only for a zero subtotal; for a positive
                    // subtotal it has already sent T_TRANSACTION A5 before the cancel below.
                    if (YazarKasaAraToplam() == "0|0")
                    {
                        return sonuc.Item2 + "|" + sonuc.Item3 + "|" + sonuc.Item6;
                    }
                    YazarKasaBelgeIptal();
                }
            }

            // This flag decides, for the whole document, whether YazarKasaSatis batches its items.
            JsonPrint = BBI.JsonPrint;
            if (JsonPrint)
            {
                // The open-document step below replaces reqMem, so YazarKasaSatis also creates the
                // array whenever it finds none.
                TranPrms.reqMem.BatchTranItems = new PCPOSOKC.BatchTranItem[40];
            }

            try
            {
                if (!YazarKasaKagitKontrol())
                {
                    Log("Yazıcıda Kağıt Yok!");
                    return "-10";
                }
                // Runs before T_OPEN_DOCUMENT is filled, because it may send its own status, login
                // and mode commands through TranPrms.
                YazarKasaKasiyerGiris();
                TranPrms.Tag = PCPOSOKC.Tags.T_OPEN_DOCUMENT;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                {
                    if (BT == YazarKasa.BelgeTipi.Fis)
                        TranPrms.reqMem.DocumentType = "00";
                    else if (BT == YazarKasa.BelgeTipi.eArsiv)
                        TranPrms.reqMem.DocumentType = "04";
                    else if (BT == YazarKasa.BelgeTipi.eFatura)
                        TranPrms.reqMem.DocumentType = "03";
                    else if (BT == YazarKasa.BelgeTipi.Fatura)
                        TranPrms.reqMem.DocumentType = "02";
                    else if (BT == YazarKasa.BelgeTipi.GPS)
                        TranPrms.reqMem.DocumentType = "0B";
                    else if (BT == YazarKasa.BelgeTipi.Irsaliye)
                        TranPrms.reqMem.DocumentType = "0C";
                    else if (BT == YazarKasa.BelgeTipi.YemeKCeki)
                        TranPrms.reqMem.DocumentType = "05";

                    if ((TranPrms.reqMem.DocumentType == "09") || (TranPrms.reqMem.DocumentType == "0B") || (TranPrms.reqMem.DocumentType == "0C"))
                    {
                        // Document types "0B" and "0C" get a serial number of seven dashes.
                        TranPrms.reqMem.BillSerialNo = "-------";
                    }
                    if ((TranPrms.reqMem.DocumentType == "02") || (TranPrms.reqMem.DocumentType == "03") || (TranPrms.reqMem.DocumentType == "04"))
                    {
                        TranPrms.reqMem.BillSerialNo = BBI.invoiceno;
                        // An 11-character id goes to Tckn and a 10-character one to Vkn; any other
                        // length sets neither. A null tckno throws, and the method returns "-1"
                        // through the catch.
                        if (BBI.tckno.Length == 11)
                            TranPrms.reqMem.Tckn = BBI.tckno;
                        else if (BBI.tckno.Length == 10)
                            TranPrms.reqMem.Vkn = BBI.tckno;
                        TranPrms.reqMem.Irsaliye = "1";
                    }
                    if ((TranPrms.reqMem.DocumentType == "05") || (TranPrms.reqMem.DocumentType == "07"))
                    {
                        TranPrms.reqMem.Title = BBI.Title;
                    }
                    if (RunWorkAsync() == 0)
                    {
                        // Kept so that YazarKasaBelgeIptal can return this receipt number after a
                        // cancel.
                        BelgeFisNo = TranPrms.rspMem.ReceiptNum;
                        return TranPrms.rspMem.ZNum + "|" + BelgeFisNo;

                    }
                    else
                    {
                        Log("Satış başlatılamadı: ");
                    }
                }
                return "-1";
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Applies an amount discount to the receipt with two T_TRANSACTION steps on the same
        /// request: ProcessType A5, whose reply is not checked, then A3 with the amount in
        /// hundredths padded to 12 digits. For example, 12.50 becomes "000000001250", and a zero
        /// discount formats as "" and is sent as twelve zeros. Only the A3 reply decides between
        /// "0" and "-1".
        /// </summary>
        public string YazarKasaFisSonuIndirimiYap(decimal DiscountTotal)
        {
            try
            {
                TranPrms.Tag = PCPOSOKC.Tags.T_TRANSACTION;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.ProcessType = "A5";
                RunWorkAsync();

                // reqMem is reused, so only ProcessType and Amount change for the second send.
                TranPrms.reqMem.ProcessType = "A3";
                TranPrms.reqMem.Amount = (DiscountTotal * 100).ToString("###").PadLeft(12, '0');
                if (RunWorkAsync() == 0)
                {
                    return "0";
                }
                else
                    Log("İndirim Yapılamadı: ");
                return "-1";
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }

        void btnFreePrint(string FreeText)
        {
            TranPrms.Tag = PCPOSOKC.Tags.T_PRINT_FREETEXT;
            TranPrms.reqMem = new PCPOSOKC.Members();
            TranPrms.rspMem = new PCPOSOKC.Members();
            TranPrms.reqMem.FreeText = "04" + "01" + string.Format("{0:x2}", FreeText.Length); ;
            TranPrms.reqMem.PaperStation = "1";
            byte[] data = PCPOSOKC.Utils.GetByteArrayISO_8859_9(FreeText);
            TranPrms.reqMem.FreeText += PCPOSOKC.Utils.ByteArrayToHexString(data, data.Length);
            RunWorkAsync();
        }
        /// <summary>
        /// Sends the queued batch with tag T_JSON. It keeps the current reqMem, so the
        /// BatchTranItems and BatchItemCnt filled by YazarKasaSatis and IncSayac are what goes out.
        /// </summary>
        public string YazarKasaJsonItemYazdir()
        {
            try
            {
                TranPrms.Tag = PCPOSOKC.Tags.T_JSON;
                if (RunWorkAsync() == 0)
                {
                    return "0";
                }
                return "-1";
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }
        /// <summary>
        /// Index of the current batch slot, shared by YazarKasaSatis and IncSayac; -1 marks a
        /// failed batch send.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Advances the slot index when arttir is true, and does nothing more while it stays below
        /// 40, the array size. At 40 it sends the full batch through YazarKasaJsonItemYazdir. On
        /// success it installs a new empty 40-slot array and resets the index to 0; on failure it
        /// sets -1, which callers turn into "-1". For example, index 39 with arttir true becomes
        /// 40, the batch is sent, and the caller then writes into slot 0.
        /// </summary>
        void IncSayac(ref int i, bool arttir)
        {
            if (arttir)
                i += 1;
            if (i < 40)
                return;
            // Only reached with an index of 40, so the whole array is reported as filled.
            TranPrms.reqMem.BatchItemCnt = i.ToString();
            if (YazarKasaJsonItemYazdir() == "0")
            {
                TranPrms.reqMem.BatchTranItems = null;
                TranPrms.reqMem.BatchTranItems = new PCPOSOKC.BatchTranItem[40];
                i = 0;
            }
            else
                i = -1;
        }
        /// <summary>
        /// Adds one sale line. With JsonPrint set, it writes an A1 item, an optional AA note item
        /// and an optional A3 discount item into free batch slots, flushing through IncSayac when
        /// the array fills. In that mode it then only updates BatchItemCnt. Otherwise it sends the
        /// A1 item at once, prints the note as free text and sends a separate A3 discount.
        /// Departman is reduced by one first, so department 3 is sent as "02".
        /// </summary>
        public string YazarKasaSatis(YazarKasa.YazarKasaSatisParam YKSP)
        {
            string Sonuc1;

            // The array is missing whenever another command has replaced reqMem, for example the
            // open-document step.
            if (TranPrms.reqMem.BatchTranItems == null)
                TranPrms.reqMem.BatchTranItems = new PCPOSOKC.BatchTranItem[40];

            if (JsonPrint)
            {
                // The next free slot equals the number of filled slots, counted as slots whose
                // ProcessType is not null; five filled slots give index 5. This holds only while
                // slots are filled from the front.
                i = (40 - Array.FindAll(TranPrms.reqMem.BatchTranItems, Batch => Batch.ProcessType == null).Length);
                // When all 40 slots are filled, this flushes the batch and restarts at 0; below 40
                // nothing happens.
                IncSayac(ref i, false);
                if (i == -1)
                    return "-1";
                YKSP.Departman -= 1;
                // Quantity is in thousandths, left-padded to 8 characters; for example, 1.5
                // becomes 1500 and then "00001500".
                double mx = (double)YKSP.Miktar * 1000;


                TranPrms.reqMem.BatchTranItems[i].ProcessType = "A1";
                TranPrms.reqMem.BatchTranItems[i].DepartId = YKSP.Departman.ToString("00"); ;
                TranPrms.reqMem.BatchTranItems[i].CollId = "00";
                TranPrms.reqMem.BatchTranItems[i].Quantity = mx.ToString().PadLeft(8, '0');
                // Prices are in hundredths, formatted with "###" and padded to 12 digits; for
                // example, 2.50 becomes "000000000250", and 0 becomes twelve zeros.
                TranPrms.reqMem.BatchTranItems[i].UnitPrice = (YKSP.Fiyat * 100).ToString("###").PadLeft(12, '0');
                TranPrms.reqMem.BatchTranItems[i].Barcode = "";
                TranPrms.reqMem.BatchTranItems[i].Rate = "";
                TranPrms.reqMem.BatchTranItems[i].TaxRate = "";
                TranPrms.reqMem.BatchTranItems[i].TranId = "";
                TranPrms.reqMem.BatchTranItems[i].FreeText = "";
                if (YKSP.birim.Length > 0)
                {
                    TranPrms.reqMem.BatchTranItems[i].UnitCode = YKSP.birim;
                }
                TranPrms.reqMem.BatchTranItems[i].ItemName = YKSP.UrunAdi;
                // The line amount is quantity times price in hundredths; for example, 1.5 times
                // 2.50 gives 375, sent as "000000000375".
                TranPrms.reqMem.BatchTranItems[i].Amount = (YKSP.Miktar * (YKSP.Fiyat * 100)).ToString("###").PadLeft(12, '0');
                System.Diagnostics.Debug.WriteLine(i + " : " + YKSP.RowNo + " : " + TranPrms.reqMem.BatchTranItems[i].ItemName);

                // The note takes the next slot. IncSayac may flush first, so the note can land in
                // slot 0 of a new batch while its item went out with the previous batch.
                if (YKSP.ItemNoteLine1.Length > 0)
                {
                    IncSayac(ref i, true);
                    if (i == -1)
                        return "-1";
                    TranPrms.reqMem.BatchTranItems[i].ProcessType = "AA";
                    TranPrms.reqMem.BatchTranItems[i].DepartId = "00";
                    TranPrms.reqMem.BatchTranItems[i].CollId = "00";
                    TranPrms.reqMem.BatchTranItems[i].Quantity = "";
                    TranPrms.reqMem.BatchTranItems[i].UnitPrice = "";
                    TranPrms.reqMem.BatchTranItems[i].Barcode = "";
                    TranPrms.reqMem.BatchTranItems[i].Rate = "";
                    TranPrms.reqMem.BatchTranItems[i].TaxRate = "";
                    TranPrms.reqMem.BatchTranItems[i].TranId = "";
                    TranPrms.reqMem.BatchTranItems[i].ItemName = "";
                    // Coded like printed free text: "0301", the character count as two hex digits,
                    // then the ISO-8859-9 bytes as hex.
                    TranPrms.reqMem.BatchTranItems[i].FreeText = "0301" + string.Format("{0:x2}", YKSP.ItemNoteLine1.Length);
                    byte[] data = PCPOSOKC.Utils.GetByteArrayISO_8859_9(YKSP.ItemNoteLine1);
                    TranPrms.reqMem.BatchTranItems[i].FreeText += PCPOSOKC.Utils.ByteArrayToHexString(data, data.Length);
                    TranPrms.reqMem.BatchTranItems[i].Amount = "";
                    TranPrms.reqMem.BatchTranItems[i].UnitCode = "";
                }
                if (YKSP.discountRate > 0)
                {
                    IncSayac(ref i, true);
                    if (i == -1)
                        return "-1";
                    TranPrms.reqMem.BatchTranItems[i].ProcessType = "A3";
                    TranPrms.reqMem.BatchTranItems[i].DepartId = "";
                    TranPrms.reqMem.BatchTranItems[i].CollId = "00";
                    TranPrms.reqMem.BatchTranItems[i].Quantity = "";
                    TranPrms.reqMem.BatchTranItems[i].UnitPrice = "";
                    TranPrms.reqMem.BatchTranItems[i].Barcode = "";
                    TranPrms.reqMem.BatchTranItems[i].TaxRate = "";
                    TranPrms.reqMem.BatchTranItems[i].TranId = "";
                    TranPrms.reqMem.BatchTranItems[i].FreeText = "";
                    // Rate is the discount rate times 100, left-padded to 4; for example, 10
                    // becomes "1000".
                    TranPrms.reqMem.BatchTranItems[i].Rate = (YKSP.discountRate * 100).ToString().PadLeft(4, '0');
                    TranPrms.reqMem.BatchTranItems[i].UnitCode = "";
                    TranPrms.reqMem.BatchTranItems[i].ItemName = "";
                    TranPrms.reqMem.BatchTranItems[i].Amount = "";
                }

                // Recounted from filled slots so that it matches what the next T_JSON send
                // carries.
                TranPrms.reqMem.BatchItemCnt = (40 - Array.FindAll(TranPrms.reqMem.BatchTranItems, Batch => Batch.ProcessType == null).Length).ToString();
                Sonuc1 = "0";
            }
            else
            {
                try
                {
                    TranPrms.Tag = PCPOSOKC.Tags.T_TRANSACTION;
                    TranPrms.reqMem = new PCPOSOKC.Members();
                    TranPrms.rspMem = new PCPOSOKC.Members();
                    TranPrms.reqMem.ProcessType = "A1";
                    YKSP.Departman -= 1;
                    TranPrms.reqMem.DepartmentId = YKSP.Departman.ToString("00"); ;
                    TranPrms.reqMem.CollectionId = "00";
                    if (YKSP.birim.Length > 0)
                    {
                        TranPrms.reqMem.UnitCode = YKSP.birim;
                    }
                    TranPrms.reqMem.Amount = (YKSP.Miktar * (YKSP.Fiyat * 100)).ToString("###").PadLeft(12, '0');
                    double mx = (double)YKSP.Miktar * 1000;
                    TranPrms.reqMem.Quantity = mx.ToString().PadLeft(8, '0');
                    TranPrms.reqMem.ItemName = YKSP.UrunAdi;
                    // The note and discount are sent only after the item is accepted; a rejected
                    // item logs and returns "-1" without them.
                    if (RunWorkAsync() == 0)
                    {
                        if (YKSP.ItemNoteLine1.Length > 0)
                            YazarKasaFreeTextPrint(YKSP.ItemNoteLine1, "05");

                        if (YKSP.discountRate > 0)
                        {
                            TranPrms.Tag = PCPOSOKC.Tags.T_TRANSACTION;
                            TranPrms.reqMem = new PCPOSOKC.Members();
                            TranPrms.rspMem = new PCPOSOKC.Members();
                            TranPrms.reqMem.ProcessType = "A3";
                            TranPrms.reqMem.Rate = YKSP.discountRate.ToString().PadLeft(4, '0');
                            if (RunWorkAsync() == 0)
                            {
                                return "0";
                            }
                            return "-1";
                        }
                        return "0";
                    }

                    Log("Satış kalemi eklenemedi: ");
                    Sonuc1 = "-1";
                }
                catch (Exception Exc)
                {
                    Log("Hata: " + Exc.Message);
                    Sonuc1 = "-1";
                }
            }
            return Sonuc1;
        }
        /// <summary>
        /// Sends T_ECR_STATUS and returns the reply fields as a tuple: TranStatus, ZNum,
        /// ReceiptNum, EcrMode, CashierId, EJNum, and EcrMode again as Item7. The fields are read
        /// from rspMem whatever RunWorkAsync returned, so after a failed query they hold whatever
        /// the reply left there.
        /// </summary>
        public Tuple<string, string, string, string, string, string, string> YazarKasaPing()
        {
            TranPrms.Tag = PCPOSOKC.Tags.T_ECR_STATUS;
            TranPrms.reqMem = new PCPOSOKC.Members();
            TranPrms.rspMem = new PCPOSOKC.Members();
            RunWorkAsync();
            var sonuc = Tuple.Create(TranPrms.rspMem.TranStatus, TranPrms.rspMem.ZNum, TranPrms.rspMem.ReceiptNum, TranPrms.rspMem.EcrMode, TranPrms.rspMem.CashierId, TranPrms.rspMem.EJNum, TranPrms.rspMem.EcrMode);
            return sonuc;
        }

        public System.Collections.ArrayList YazarKasaSatisDurumu()
        {
            return null;
        }
        public bool YazarKasaKagitKontrol()
        {
            return true;
        }
        /// <summary>
        /// Sends a payment with T_CREDITCARDPAY and returns "0" or "-1". It first stores ZNo, EjNo
        /// and FisNo for YazarKasaBankSonuc, then builds the request for the payment type.
        /// OdemeTipi.Nakit sends PaymentType "01" plus an optional "04" part for Cek.
        /// OdemeTipi.YemekCeki sends "06" with the Cek amount. Any other type sends "02" when
        /// KrediKartiNo is positive and "10" otherwise. With IadeMi set and saved JSON present,
        /// ProcessType "30" and the saved sale's ids and amount are sent.
        /// </summary>
        public string YazarKasaTahsilat(YazarKasa.YazarKasaTahsilatParam YKTP)
        {
            try
            {
                bool nakit = (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Nakit);
                ZNo = YKTP.ZNo;
                EjNo = YKTP.EjNo;
                FisNo = YKTP.FisNo;
                TranPrms.Tag = PCPOSOKC.Tags.T_CREDITCARDPAY;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                if (YKTP.IadeMi)
                {
                    // An empty saved JSON falls back to a request with no ProcessType; a null
                    // value throws, and the method returns "-1".
                    if (YazarKasa.BankPayReturnJson.Length > 0)
                    {
                        YazarKasa.BankPayReturn obj2 = Newtonsoft.Json.JsonConvert.DeserializeObject<YazarKasa.BankPayReturn>(YazarKasa.BankPayReturnJson);
                        TranPrms.reqMem.ProcessType = "30";
                        TranPrms.reqMem.AcquirerId = obj2.ACQUIRERID;
                        TranPrms.reqMem.BatchNum = obj2.BATCHNUM;
                        TranPrms.reqMem.StanNum = obj2.STANNUM;
                        TranPrms.reqMem.ZNum = obj2.ZNUM;
                        TranPrms.reqMem.ReceiptNum = obj2.RECEIPTNO;
                        TranPrms.reqMem.EJNum = obj2.EJNUM;
                        TranPrms.reqMem.Amount = obj2.AMOUNT;
                    }
                    else
                    {
                        TranPrms.reqMem.ProcessType = null;
                    }
                }
                else
                    TranPrms.reqMem.ProcessType = null;
                TranPrms.reqMem.CurrIndex = "00";
                // The voucher part is taken off the main amount. For example, Tutar 100 with Cek
                // 30 sends 70, "000000007000", as cash, then 30, "000000003000", as type "04".
                // A refund with saved bank data keeps that sale's amount.
                if (TranPrms.reqMem.ProcessType != "30")
                {
                    if (YKTP.Cek > 0)
                        TranPrms.reqMem.Amount = ((YKTP.Tutar - YKTP.Cek) * 100).ToString("###").PadLeft(12, '0');
                    else
                        TranPrms.reqMem.Amount = (YKTP.Tutar * 100).ToString("###").PadLeft(12, '0');
                }
                if (nakit)
                {
                    TranPrms.reqMem.PaymentType = "01";
                    // The first step is skipped when Cek covers the whole total; for example,
                    // Tutar 30 with Cek 30 sends only the "04" step.
                    if ((YKTP.Tutar - YKTP.Cek) > 0)
                        if (RunWorkAsync() != 0)
                        {
                            Log("Ödeme bilgisi gönderme başarısız: ");
                            return "-1";
                        }
                    if (YKTP.Cek > 0)
                    {
                        TranPrms.reqMem.PaymentType = "04";
                        // Only PaymentType and Amount change; the rest of the request, including
                        // ProcessType, carries over from the first step.
                        TranPrms.reqMem.Amount = (YKTP.Cek * 100).ToString("###").PadLeft(12, '0');
                        if (RunWorkAsync() != 0)
                        {
                            Log("Ödeme bilgisi gönderme başarısız: ");
                            return "-1";
                        }
                    }
                    return "0";
                }
                else if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.YemekCeki)
                {
                    // The amount set above is overridden by the Cek amount alone.
                    TranPrms.reqMem.PaymentType = "06";
                    TranPrms.reqMem.Amount = (YKTP.Cek * 100).ToString("###").PadLeft(12, '0');
                    if (RunWorkAsync() != 0)
                    {
                        Log("Yemek Çeki Ödeme bilgisi gönderme başarısız: ");
                        return "-1";
                    }
                    return "0";
                }
                else
                {
                    // Any KrediKartiNo of zero or less selects "10".
                    if (YKTP.KrediKartiNo > 0)
                        TranPrms.reqMem.PaymentType = "02";
                    else
                        TranPrms.reqMem.PaymentType = "10";
                    // A successful "02" reply also saves the card result through YazarKasaSonuc
                    // and YazarKasaBankSonuc.
                    if (RunWorkAsync() != 0)
                    {
                        Log("Ödeme bilgisi gönderme başarısız: ");
                        return "-1";
                    }
                    return "0";

                }

            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Switches to mode "02", then sends T_OPEN_DOCUMENT with DocumentType "0D" and Tutar in
        /// hundredths padded to 12 digits. For example, 150.25 becomes "000000015025". Returns 0 or
        /// -1.
        /// </summary>
        public int YazarKasaParaAldi(double Tutar)
        {
            try
            {
                SatisModunaAl();
                TranPrms.Tag = PCPOSOKC.Tags.T_OPEN_DOCUMENT;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.DocumentType = "0D";
                TranPrms.reqMem.Amount = (Tutar * 100).ToString("###").PadLeft(12, '0');
                if (RunWorkAsync() == 0)
                    return 0;
                Log("Kasa Para Girişi Yapılamadı: ");
                return -1;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }

        /// <summary>
        /// Takes characters 8-9, 3-4 and 0-1 of the input, so text shaped "dd.MM.yyyy" becomes
        /// yyMMdd. Input shorter than 10 characters throws.
        /// </summary>
        string DateTimePickerDateString(string dtp)
        {
            return dtp.Substring(8, 2) + dtp.Substring(3, 2) + dtp.Substring(0, 2);
        }
        /// <summary>
        /// Switches the register to ECR mode "03" with cashier 00 through
        /// T_SET_OPERATOR_LOGIN_PARAMS; the reply is not checked. Because this overwrites TranPrms,
        /// report methods call it before filling their own request.
        /// </summary>
        public void KasaAdminModaAl()
        {
            TranPrms.Tag = PCPOSOKC.Tags.T_SET_OPERATOR_LOGIN_PARAMS;
            TranPrms.reqMem = new PCPOSOKC.Members();
            TranPrms.rspMem = new PCPOSOKC.Members();
            TranPrms.reqMem.EcrMode = "03";
            TranPrms.reqMem.CashierId = "00";
            TranPrms.reqMem.CashierPwd = "1234";
            RunWorkAsync();
        }

        /// <summary>
        /// Switches to mode "03", then requests a report between two dates, each reordered by
        /// DateTimePickerDateString. The ReportType is the sum of two enum values written as three
        /// lowercase hex digits.
        /// </summary>
        public string YazarKasaMaliTarihAralikli(string startDate, string endDate)
        {
            try
            {
                KasaAdminModaAl();
                TranPrms.Tag = PCPOSOKC.Tags.T_ZREPORT_OR_XREPORT;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.StartDate = DateTimePickerDateString(startDate);
                TranPrms.reqMem.EndDate = DateTimePickerDateString(endDate);
                TranPrms.reqMem.ReportType = string.Format("{0:x3}", (int)PCPOSOKC.Enums.ReportType.Z_RAPOR_MALI_SAAT_BILGISI_ILE + (int)PCPOSOKC.Enums.ReportType.Z_RAPOR_MALI_TARIH);
                if (RunWorkAsync() == 0)
                    return "0";
                Log("Mali Rapor Alınamadı..");
                return "-1";
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Same steps as YazarKasaParaAldi, but with DocumentType "0E".
        /// </summary>
        public int YazarKasaParaVerdi(double Tutar)
        {
            try
            {
                SatisModunaAl();
                TranPrms.Tag = PCPOSOKC.Tags.T_OPEN_DOCUMENT;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.DocumentType = "0E";
                TranPrms.reqMem.Amount = (Tutar * 100).ToString("###").PadLeft(12, '0');
                if (RunWorkAsync() == 0)
                    return 0;
                Log("Kasa Para Çıkışı Yapılamadı: ");
                return -1;
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return -1;
            }
        }
        /// <summary>
        /// Reads the subtotal with T_SUBTOTAL and returns it in currency units followed by "|0".
        /// For example, an Amount of "1250" gives "12.5|0", with the number text following the
        /// current culture. A positive subtotal also sends T_TRANSACTION A5. A null Amount in the
        /// reply throws, and there is no catch here.
        /// </summary>
        public string YazarKasaAraToplam()
        {
            string Sonuc = "";
            TranPrms.Tag = PCPOSOKC.Tags.T_SUBTOTAL;
            TranPrms.reqMem = new PCPOSOKC.Members();
            TranPrms.rspMem = new PCPOSOKC.Members();
            TranPrms.rspMem.CreditPaymentResult = new PCPOSOKC.CreditPaymentResultTable[20];
            TranPrms.rspMem.VATGrpTotal = new PCPOSOKC.VATGroupTotalTable[8];
            TranPrms.rspMem.PaymentSummary = new PCPOSOKC.PaymentSummaryTable[20];

            RunWorkAsync();
            Sonuc = (Convert.ToDouble(TranPrms.rspMem.Amount.ToString()) / 100).ToString() + "|" + "0";
            if (Convert.ToDouble(TranPrms.rspMem.Amount.ToString()) > 0)
            {
                TranPrms.Tag = PCPOSOKC.Tags.T_TRANSACTION;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.ProcessType = "A5";
                RunWorkAsync();
            }
            return Sonuc;
        }
        /// <summary>
        /// Prints each CRLF-separated line of FisSonuMesaji with size "03", then sends
        /// T_CLOSE_DOCUMENT. If the close fails, it sends a Nakit payment built from a new
        /// YazarKasaTahsilatParam and tries the close once more. A second failure logs and returns
        /// "-1", so the loop runs at most twice.
        /// </summary>
        public string YazarKasaBelgeKapat(YazarKasa.YazarKasaBelgeKapatParam YKBKP)
        {
            try
            {
                if (YKBKP.FisSonuMesaji.Length > 0)
                {
                    string[] Sonuc2 = { "\r\n" };
                    string[] lines = YKBKP.FisSonuMesaji.Split(Sonuc2, StringSplitOptions.None);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        TranPrms.reqMem.FreeText = "0301" + string.Format("{0:x2}", lines[i].Length);
                        byte[] data = PCPOSOKC.Utils.GetByteArray(lines[i] + System.Environment.NewLine);
                        TranPrms.reqMem.FreeText += PCPOSOKC.Utils.ByteArrayToHexString(data, data.Length);
                        YazarKasaFreeTextPrint(lines[i], "03");
                    }
                }
                // Set after the fallback payment, so that a second failed close leaves the loop.
                bool retryOpenCheck = false;
                while (true)
                {
                    TranPrms.Tag = PCPOSOKC.Tags.T_CLOSE_DOCUMENT;
                    TranPrms.reqMem = new PCPOSOKC.Members();
                    TranPrms.rspMem = new PCPOSOKC.Members();
                    if (RunWorkAsync() == 0)
                        return "0";
                    if (retryOpenCheck)
                    {
                        break;

                    }
                    YazarKasa.YazarKasaTahsilatParam YKTP = new YazarKasa.YazarKasaTahsilatParam();
                    YKTP.NakitTahsilat = new decimal(0);
                    YKTP.OdemeTipi = YazarKasa.OdemeTipi.Nakit;
                    YazarKasaTahsilat(YKTP);
                    retryOpenCheck = true;
                }
                Log("Satış sonlandırma komutu gönderilemedi: ");
                return "-1";
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Requests a stored document by Z number padded to 4 digits and receipt number padded to
        /// 6; for example, "12" and "345" become "0012" and "000345". Returns true only when the
        /// reply's TranStatus is "1". Exceptions reach the caller.
        /// </summary>
        public bool YazarKasaBelgeIste(string ZNo, string FisNo)
        {
            TranPrms.Tag = PCPOSOKC.Tags.T_REQUEST_INVOICE;
            TranPrms.reqMem = new PCPOSOKC.Members();
            TranPrms.rspMem = new PCPOSOKC.Members();
            TranPrms.rspMem.CreditPaymentResult = new PCPOSOKC.CreditPaymentResultTable[20];
            TranPrms.reqMem.ZNum = ZNo.PadLeft(4, '0');
            TranPrms.reqMem.ReceiptNum = FisNo.PadLeft(6, '0');
            RunWorkAsync();
            return TranPrms.rspMem.TranStatus == "1";
        }

        /// <summary>
        /// Cancels the open document with T_TRANSACTION A7, but only when the status reply's
        /// TranStatus is "3"; any other status returns "0" without sending. On success it returns
        /// BelgeFisNo, which is "" if this instance has opened no document.
        /// </summary>
        public string YazarKasaBelgeIptal()
        {
            try
            {
                var sonuc = YazarKasaPing();
                if (sonuc.Item1 != "3")
                    return "0";
                TranPrms.Tag = PCPOSOKC.Tags.T_TRANSACTION;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.ProcessType = "A7";
                if (RunWorkAsync() == 0)
                    return BelgeFisNo;
                Log("Satış iptal edilemedi: ");
                return "-1";
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Switches to mode "03", then requests a T_ZREPORT_OR_XREPORT starting at a Z number
        /// padded to 4 digits and a receipt number padded to 6. The ReportType is the sum of two
        /// enum values written as three hex digits.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirZNoFisNo(int Zno, int Fisno)
        {
            try
            {
                KasaAdminModaAl();
                TranPrms.Tag = PCPOSOKC.Tags.T_ZREPORT_OR_XREPORT;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.StartZNo = Zno.ToString().PadLeft(4, '0');
                TranPrms.reqMem.StartReceiptNo = Fisno.ToString().PadLeft(6, '0');
                TranPrms.reqMem.ReportType = string.Format("{0:x3}", (int)PCPOSOKC.Enums.ReportType.Z_RAPOR_FIS_SIRA_ZNO + (int)PCPOSOKC.Enums.ReportType.Z_RAPOR_FIS_SIRA_FISNO);
                if (RunWorkAsync() == 0)
                    return "0";
                return "-1";
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }

        /// <summary>
        /// Takes characters 11-12 and 14-15 and appends "00", so text shaped "dd.MM.yyyy HH:mm"
        /// becomes HHmm00. Shorter input throws.
        /// </summary>
        string DateTimePickerTimeString(string dtp)
        {
            return dtp.Substring(11, 2) + dtp.Substring(14, 2) + "00";
        }
        /// <summary>
        /// Requests a T_ZREPORT_OR_XREPORT starting at the date and time taken from one string,
        /// using the two reordering helpers. The ReportType is the sum of two enum values as three
        /// hex digits.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirTarihSaat(string TarihSaat)
        {
            try
            {
                TranPrms.Tag = PCPOSOKC.Tags.T_ZREPORT_OR_XREPORT;
                TranPrms.reqMem = new PCPOSOKC.Members();
                TranPrms.rspMem = new PCPOSOKC.Members();
                TranPrms.reqMem.StartDate = DateTimePickerDateString(TarihSaat);
                TranPrms.reqMem.StartTime = DateTimePickerTimeString(TarihSaat);
                TranPrms.reqMem.ReportType = string.Format("{0:x3}", (int)PCPOSOKC.Enums.ReportType.Z_RAPOR_FIS_SIRA_SAAT + (int)PCPOSOKC.Enums.ReportType.Z_RAPOR_FIS_SIRA_TARIH);
                if (RunWorkAsync() == 0)
                    return "0";
                return "-1";
            }
            catch (Exception Exc)
            {
                Log("Hata: " + Exc.Message);
                return "-1";
            }
        }
        /// <summary>
        /// Sends T_OPEN_CASH_DRAWER only when OpenDrawer is true; the default false sends nothing.
        /// It returns "0" whatever the command's reply, and "-1" only when an exception is thrown.
        /// </summary>
        public string YazarKasaCekmeceAc(bool OpenDrawer = false)
        {
            try
            {
                if (OpenDrawer)
                {
                    TranPrms.Tag = PCPOSOKC.Tags.T_OPEN_CASH_DRAWER;
                    TranPrms.reqMem = new PCPOSOKC.Members();
                    TranPrms.rspMem = new PCPOSOKC.Members();
                    RunWorkAsync();
                }
                return "0";
            }
            catch (Exception)
            {
                Log("Hata: İşlem başarısız.");
                return "-1";
            }
        }

    }
}
