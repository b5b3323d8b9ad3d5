/*
 * Gives one COM-visible front for several cash-register drivers, together with the request and
 * result types those drivers share. A caller first picks a model with SetKasa, which creates that
 * model's driver object and records the choice in YKModel. Every later call except
 * YazarKasaSeriPortKullan reads YKModel and forwards its arguments to the matching driver field,
 * dropping or reshaping arguments a driver does not take. Where a model has no branch, a fixed
 * value comes back instead of a call: usually -1 for int results, "-1" for string results,
 * HataKod.GenelHata for the connect call, null for the sales-status list, and a per-method true or
 * false for bool results. The nested enums and parameter classes pass through this layer unchanged
 * on their way to the driver methods.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace YazarKasaDll
{
    /// <summary>
    /// AutoDual publishes a dual COM interface generated from this class's public members, public
    /// fields included, so adding, removing or reordering public members changes the interface that
    /// early-bound COM clients were built against.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public class YazarKasa
    {
        /// <summary>
        /// Static, so it is one value for the whole process, shared by every YazarKasa instance and
        /// reachable without one; it starts as an empty string.
        /// </summary>
        public static string BankPayReturnJson = "";
        /// <summary>
        /// Each driver field stays null until SetKasa is called with its model, and the dispatch
        /// methods touch only the field matching YKModel. Switching models does not clear the
        /// earlier field, so the previous driver object stays referenced there.
        /// </summary>
        public HuginKasa HuginKasa;
        public InPos InterKasa;
        public OlivettiPBT990 OlivettiPBT990;
        public OlivettiMx975 OlivettiMx975;
        public Profilo Profilo;
        public Ingenico IngenicoKasa;
        /// <summary>
        /// Starts as HuginFt202 while HuginKasa is still null, so SetKasa must run before any
        /// dispatching method. Dispatch relies on this value and its driver field agreeing, which
        /// SetKasa keeps by assigning both in the same branch; assigning this public field directly
        /// skips that.
        /// </summary>
        public YazarKasaModel YKModel = YazarKasaModel.HuginFt202;
        /// <summary>
        /// Copied into the InPos driver by YazarKasaBaglan just before it connects, so set it
        /// before connecting; a later change is not copied until YazarKasaBaglan runs again.
        /// </summary>
        public uint APPNO = 0;

        /// <summary>
        /// Tests the YK argument rather than YKModel, so the named model's driver must already
        /// exist from SetKasa. For Hugin it only assigns the flag, port and baud rate on the driver
        /// object and ignores SICILNO, IP and Port; MX975 receives port, register number, IP and
        /// TCP port in one call. Any other model is ignored.
        /// </summary>
        public void YazarKasaSeriPortKullan(YazarKasaModel YK, string SeriPort, string SICILNO, string SeriBaudRate, string IP = "0.0.0.0", int Port = 0)
        {
            if (YK == YazarKasaModel.HuginFt202)
            {
                this.HuginKasa.seriportKullan = true;
                this.HuginKasa.SeriBaudRate = SeriBaudRate;
                this.HuginKasa.SeriPort = SeriPort;
            }
            else if (YK == YazarKasaModel.OlivettiMx975)
            {
                this.OlivettiMx975.YazarKasaSetComport(SeriPort, SICILNO, IP, Port);
            }
        }

        /// <summary>
        /// Creates a fresh driver for the chosen model and records the model in the same branch.
        /// Only InPos receives the IP argument; the other drivers are built with no settings.
        /// Calling it again for the same model replaces the driver object, and a model with no
        /// branch here leaves the previous selection active.
        /// </summary>
        public void SetKasa(YazarKasaModel YK, string IP = "0.0.0.0")
        {
            if (YK == YazarKasaModel.InterINPOS)
            {
                this.InterKasa = new InPos();
                this.InterKasa.IP = IP;
                this.YKModel = YazarKasaModel.InterINPOS;
            }
            else if (YK == YazarKasaModel.HuginFt202)
            {
                // The new Hugin object has not received the settings passed to
                // YazarKasaSeriPortKullan earlier, so that call has to be repeated after
                // re-selecting Hugin.
                this.HuginKasa = new HuginKasa();
                this.YKModel = YazarKasaModel.HuginFt202;
            }
            else if (YK == YazarKasaModel.OlivettiPBT990)
            {
                this.OlivettiPBT990 = new OlivettiPBT990();
                this.YKModel = YazarKasaModel.OlivettiPBT990;
            }
            else if (YK == YazarKasaModel.OlivettiMx975)
            {
                // Only the MX975 branch closes the previous driver's communication before
                // replacing it. Both null checks matter: on the first call there is no driver yet,
                // and the code allows a driver to exist without an EI object.
                if (this.OlivettiMx975 != null)
                    if (this.OlivettiMx975.EI != null)
                        this.OlivettiMx975.EI.COMM_Close();
                // Settings given earlier through YazarKasaSeriPortKullan went to the old object,
                // so they must be applied again to this new one.
                this.OlivettiMx975 = new OlivettiMx975();
                this.YKModel = YazarKasaModel.OlivettiMx975;
            }
            else if (YK == YazarKasaModel.Profilo)
            {
                this.Profilo = new Profilo();
                this.YKModel = YazarKasaModel.Profilo;
            }
            else if (YK == YazarKasaModel.IngenicoIDE280)
            {
                this.IngenicoKasa = new Ingenico();
                this.YKModel = YazarKasaModel.IngenicoIDE280;
            }
        }

        /// <summary>
        /// The fallback is false, so an unmatched model reads as not connected; compare
        /// KeyBlockStatus, YazarKasaBelgeIste and YazarKasaKagitKontrol, whose fallbacks are true.
        /// </summary>
        public bool ConnectionIsOpen()
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.ConnectionIsOpen();
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.ConnectionIsOpen();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.ConnectionIsOpen();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.ConnectionIsOpen();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.ConnectionIsOpen();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.ConnectionIsOpen();
            else
                return false;
        }

        //ÖZEL Olivetti PBT990
        public void AppStart()
        {
            // Does nothing unless PBT990 is selected, so callers can invoke it whatever the model.
            if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                this.OlivettiPBT990.AppStart();
        }

        //ORTAK
        public int YazarKasaBaglantiKapat()
        {
            // Int-returning methods use -1 when no branch matches, which is also the numeric value
            // of HataKod.GenelHata.
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBaglantiKapat();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBaglantiKapat();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBaglantiKapat();
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaBaglantiKapat();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaBaglantiKapat();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaBaglantiKapat();
            else
                return -1;
        }
        //ÖZEL INTER
        public void BlockEcrKeys()
        {
            // The key-blocking calls act only on InPos; for other models both BlockEcrKeys and
            // UnblockEcrKeys do nothing.
            if (this.YKModel == YazarKasaModel.InterINPOS)
                this.InterKasa.BlockEcrKeys();
        }
        //ÖZEL INTER
        public void UnblockEcrKeys()
        {
            if (this.YKModel == YazarKasaModel.InterINPOS)
                this.InterKasa.UnblockEcrKeys();
        }
        //ÖZEL INTER
        public bool KeyBlockStatus()
        {
            // Models other than InPos always get true whatever state the device is in, so this
            // value only carries information when InterINPOS is selected.
            if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.KeyBlockStatus();
            else
                return true;
        }

        /// <summary>
        /// ZNo and FisNo are passed on as strings. PBT990 and Profilo have no branch, so they get
        /// true without any request being sent.
        /// </summary>
        public bool YazarKasaBelgeIste(string ZNo, string FisNo)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBelgeIste(ZNo, FisNo);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBelgeIste(ZNo, FisNo);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)

                return this.IngenicoKasa.YazarKasaBelgeIste(ZNo, FisNo);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaBelgeIste(ZNo, FisNo);
            else
                return true;

        }
        /// <summary>
        /// Tutar is a double here, while the discount and payment amounts elsewhere in this class
        /// are decimal; no sign or range check is made before forwarding.
        /// </summary>
        public int YazarKasaParaAldi(double Tutar)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaParaAldi(Tutar);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaParaAldi(Tutar);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaParaAldi(Tutar);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaParaAldi(Tutar);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaParaAldi(Tutar);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaParaAldi(Tutar);
            else
                return -1;
        }

        /// <summary>
        /// Uses the same six drivers and the same -1 fallback as YazarKasaParaAldi; Tutar is
        /// likewise forwarded unchecked.
        /// </summary>
        public int YazarKasaParaVerdi(double Tutar)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaParaVerdi(Tutar);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaParaVerdi(Tutar);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaParaVerdi(Tutar);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaParaVerdi(Tutar);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaParaVerdi(Tutar);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaParaVerdi(Tutar);
            else
                return -1;
        }

        /// <summary>
        /// The text goes to the driver untouched; no length or character check is made here.
        /// </summary>
        public int YazarKasaAciklamaYaz(string txtdesc)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaAciklamaYaz(txtdesc);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaAciklamaYaz(txtdesc);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaAciklamaYaz(txtdesc);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaAciklamaYaz(txtdesc);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaAciklamaYaz(txtdesc);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaAciklamaYaz(txtdesc);
            else
                return -1;
        }

        /// <summary>
        /// Personel reaches only the InPos and MX975 drivers; the other four calls take no
        /// argument, so the name is dropped for them.
        /// </summary>
        public int YazarKasaXPrintEJReport(string Personel)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaXPrintEJReport();
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaXPrintEJReport(Personel);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaXPrintEJReport();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaXPrintEJReport(Personel);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaXPrintEJReport();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaXPrintEJReport();
            else
                return -1;
        }

        /// <summary>
        /// The fallback is true rather than false, so an unmatched model gives the same answer a
        /// driver might give.
        /// </summary>
        public bool YazarKasaKagitKontrol()
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaKagitKontrol();
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaKagitKontrol();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaKagitKontrol();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaKagitKontrol();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaKagitKontrol();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaKagitKontrol();
            else
                return true;
        }

        /// <summary>
        /// The discount is a decimal and the result a string; unmatched models get the text "-1",
        /// which callers must compare as a string.
        /// </summary>
        public string YazarKasaFisSonuIndirimiYap(decimal discounttotal)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaFisSonuIndirimiYap(discounttotal);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaFisSonuIndirimiYap(discounttotal);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaFisSonuIndirimiYap(discounttotal);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaFisSonuIndirimiYap(discounttotal);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaFisSonuIndirimiYap(discounttotal);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaFisSonuIndirimiYap(discounttotal);
            else
                return "-1";
        }

        /// <summary>
        /// All six drivers are covered; the local -1 appears only for models without a branch, such
        /// as YK_GPS.
        /// </summary>
        public int YazarKasaIslemDurdur()
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaIslemDurdur();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaIslemDurdur();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaIslemDurdur();
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaIslemDurdur();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaIslemDurdur();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaIslemDurdur();
            else
                return -1;
        }

        /// <summary>
        /// Personel is forwarded only to MX975; InPos gets no argument here even though its
        /// X-report call takes one.
        /// </summary>
        public int YazarKasaZPrintEJReport(string Personel)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaZPrintEJReport();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaZPrintEJReport();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaZPrintEJReport(Personel);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaZPrintEJReport();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaZPrintEJReport();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaZPrintEJReport();
            else
                return -1;
        }

        /// <summary>
        /// The barcode string is forwarded as is to all six drivers.
        /// </summary>
        public int YazarKasaBarkodYaz(string Barcode)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBarkodYaz(Barcode);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBarkodYaz(Barcode);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBarkodYaz(Barcode);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaBarkodYaz(Barcode);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaBarkodYaz(Barcode);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaBarkodYaz(Barcode);
            else
                return -1;
        }

        /// <summary>
        /// Arguments are reshaped per driver: Hugin and Ingenico take IP, Port and register number;
        /// InPos takes Port, register number and cashier name; the Olivetti and Profilo drivers
        /// take Port and register number only. An unmatched model gets GenelHata, numerically -1.
        /// </summary>
        public HataKod YazarKasaBaglan(string IP, int Port, string KasaSicilNo, string KasiyerAdi)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBaglan(IP, Port, KasaSicilNo);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
            {
                // This assignment is the only way APPNO reaches InPos, and it has to come before
                // the connect call so the value is in place when that call runs.
                this.InterKasa.APPNO = this.APPNO;
                return this.InterKasa.YazarKasaBaglan(Port, KasaSicilNo, KasiyerAdi);
            }
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBaglan(Port, KasaSicilNo);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBaglan(Port, KasaSicilNo);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaBaglan(Port, KasaSicilNo);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaBaglan(IP, Port, KasaSicilNo);
            else
                return HataKod.GenelHata;
        }

        /// <summary>
        /// Only Hugin uses KasiyerId and password, and only InPos uses KasiyerAdi. The Olivetti and
        /// Profilo drivers are called with no arguments, and Ingenico always gets 0 and an empty
        /// string whatever was passed in.
        /// </summary>
        public int YazarKasaKasiyerGiris(int KasiyerId, string password, string KasiyerAdi = "")
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaKasiyerGiris(KasiyerId, password);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaKasiyerGiris();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaKasiyerGiris();
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaKasiyerGiris(KasiyerAdi);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaKasiyerGiris();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaKasiyerGiris(0, "");
            else
                return -1;
        }

        /// <summary>
        /// BT and BBI pass unchanged to every driver; none of BBI's flags, such as JsonPrint or
        /// IptalDoc, are examined in this class.
        /// </summary>
        public string YazarKasaBelgeBaslat(BelgeTipi BT, BelgeBaslatInfo BBI)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBelgeBaslat(BT, BBI);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBelgeBaslat(BT, BBI);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBelgeBaslat(BT, BBI);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaBelgeBaslat(BT, BBI);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaBelgeBaslat(BT, BBI);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaBelgeBaslat(BT, BBI);
            else
                return "-1";
        }

        /// <summary>
        /// Only PBT990 returns a stored message; the other selected models answer an empty string,
        /// unlike the "-1" for an unmatched model, so "" and "-1" distinguish a selected driver
        /// from no branch.
        /// </summary>
        public string YazarKasaGetSonMesaj()
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return "";
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.SonKasaMesaji;
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return "";
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return "";
            else if (this.YKModel == YazarKasaModel.Profilo)
                return "";
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return "";
            else
                return "-1";
        }

        /// <summary>
        /// Every branch except PBT990 returns "-1" without contacting a driver, the same result an
        /// unmatched model gets.
        /// </summary>
        public string YazarKasaGiderPusulasi(YazarKasaTahsilatParam YKTP)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return "-1";
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaGiderPusulasi(YKTP);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return "-1";
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return "-1";
            else if (this.YKModel == YazarKasaModel.Profilo)
                return "-1";
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return "-1";
            else
                return "-1";
        }

        /// <summary>
        /// Only Hugin and MX975 are dispatched; every other model gets "-1".
        /// </summary>
        public string YazarKasaJsonItemYazdir()
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaJsonItemYazdir();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaJsonItemYazdir();
            else
                return "-1";
        }

        /// <summary>
        /// One item per call. YKSP is a class instance, so if a driver changes its fields, the
        /// caller's object changes too.
        /// </summary>
        public string YazarKasaSatis(YazarKasaSatisParam YKSP)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaSatis(YKSP);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaSatis(YKSP);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaSatis(YKSP);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaSatis(YKSP);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaSatis(YKSP);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaSatis(YKSP);
            else
                return "-1";
        }

        /// <summary>
        /// InPos only. OdemeTipi here is a plain int rather than the OdemeTipi enum, and Toplam is
        /// a double; no range check is done before forwarding.
        /// </summary>
        public string YazarKasaAvansTahsilat(string VKN, int OdemeTipi, double Toplam, string Mesaj = "")
        {
            if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaAvansTahsilat(VKN, OdemeTipi, Toplam, Mesaj);
            else
                return "-1";
        }

        /// <summary>
        /// Takes the same parameter type as YazarKasaGiderPusulasi, but this call is dispatched to
        /// all six drivers.
        /// </summary>
        public string YazarKasaTahsilat(YazarKasaTahsilatParam YKTP)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaTahsilat(YKTP);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaTahsilat(YKTP);

            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaTahsilat(YKTP);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaTahsilat(YKTP);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaTahsilat(YKTP);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaTahsilat(YKTP);
            else
                return "-1";
        }

        /// <summary>
        /// Dates are strings passed through unparsed, with no format check here; Hugin, Profilo and
        /// Ingenico get "-1".
        /// </summary>
        public string YazarKasaMaliTarihAralikli(string startDate, string endDate)
        {
            if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaMaliTarihAralikli(startDate, endDate);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaMaliTarihAralikli(startDate, endDate);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaMaliTarihAralikli(startDate, endDate);
            else
                return "-1";
        }
        //ÖZEL OLİVETTİ
        public void YazarKasaKasaAdminModaAl()
        {
            // Both mode switches act only on MX975; the empty else makes them a no-op for every
            // other model.
            if (this.YKModel == YazarKasaModel.OlivettiMx975)
                this.OlivettiMx975.KasaAdminModaAl();
            else { }
        }
        //ÖZEL OLİVETTİ
        public void YazarKasaSatisModunaAl()
        {
            if (this.YKModel == YazarKasaModel.OlivettiMx975)
                this.OlivettiMx975.SatisModunaAl();
            else { }
        }

        /// <summary>
        /// Hugin, PBT990 and MX975 only; TarihSaat is handed over as an unparsed string.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirTarihSaat(string TarihSaat)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBelgeKopyaYazdirTarihSaat(TarihSaat);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBelgeKopyaYazdirTarihSaat(TarihSaat);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBelgeKopyaYazdirTarihSaat(TarihSaat);
            else
                return "-1";
        }

        /// <summary>
        /// Zno and Fisno are ints here, while YazarKasaBelgeIste takes them as strings. EkuNo
        /// defaults to 1 and reaches only InPos, so for the other three drivers a caller's EkuNo is
        /// ignored.
        /// </summary>
        public string YazarKasaBelgeKopyaYazdirZNoFisNo(int Zno, int Fisno, int EkuNo = 1)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBelgeKopyaYazdirZNoFisNo(Zno, Fisno);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBelgeKopyaYazdirZNoFisNo(Zno, Fisno);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBelgeKopyaYazdirZNoFisNo(Zno, Fisno);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaBelgeKopyaYazdirZNoFisNo(Zno, Fisno, EkuNo);
            else
                return "-1";
        }
        //ÖZEL
        public string YazarKasaBelgeKopyaYazdirTarihFisno(string Tarih, int FisNo)
        {
            // Only PBT990 supports a reprint by date plus receipt number; every other model gets
            // "-1".
            if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBelgeKopyaYazdirTarihFisno(Tarih, FisNo);
            else
                return "-1";
        }

        /// <summary>
        /// Dispatched to all six drivers; the subtotal comes back as a string, not a number.
        /// </summary>
        public string YazarKasaAraToplam()
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaAraToplam();
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaAraToplam();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaAraToplam();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaAraToplam();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaAraToplam();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaAraToplam();
            else
                return "-1";
        }

        /// <summary>
        /// Hugin and PBT990 only; MX975, InPos, Profilo and Ingenico get "-1", just as an unmatched
        /// model does.
        /// </summary>
        public string YazarKasaSonBelgeNoIste()
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaSonBelgeNoIste();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaSonBelgeNoIste();
            else
                return "-1";
        }

        /// <summary>
        /// YKBKP carries its own BelgeTipi and BelgeBaslatInfo, and nothing here compares them with
        /// the values given earlier to YazarKasaBelgeBaslat.
        /// </summary>
        public string YazarKasaBelgeKapat(YazarKasaBelgeKapatParam YKBKP)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBelgeKapat(YKBKP);
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBelgeKapat(YKBKP);
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBelgeKapat(YKBKP);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaBelgeKapat(YKBKP);
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaBelgeKapat(YKBKP);
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaBelgeKapat(YKBKP);
            else
                return "-1";
        }
        //ÖZEL OLİVETTİ PBT990
        public void YazarKasaEkranaBilgiYaz(string Satir1, string Satir2)
        {
            // Both display lines go to PBT990; every other model ignores the call.
            if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                this.OlivettiPBT990.YazarKasaEkranaBilgiYaz(Satir1, Satir2);
        }

        public string YazarKasaBelgeIptal()
        {
            // All six drivers are covered; "-1" is returned locally only when no branch matches.
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaBelgeIptal();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaBelgeIptal();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaBelgeIptal();
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaBelgeIptal();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaBelgeIptal();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaBelgeIptal();
            else
                return "-1";
        }

        /// <summary>
        /// OpenDrawer defaults to false and is passed only to MX975; the other drivers are called
        /// with no argument, so the flag has no effect for them.
        /// </summary>
        public string YazarKasaCekmeceAc(bool OpenDrawer = false)
        {
            if (this.YKModel == YazarKasaModel.HuginFt202)
                return this.HuginKasa.YazarKasaCekmeceAc();
            else if (this.YKModel == YazarKasaModel.OlivettiPBT990)
                return this.OlivettiPBT990.YazarKasaCekmeceAc();
            else if (this.YKModel == YazarKasaModel.OlivettiMx975)
                return this.OlivettiMx975.YazarKasaCekmeceAc(OpenDrawer);
            else if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaCekmeceAc();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaCekmeceAc();
            else if (this.YKModel == YazarKasaModel.IngenicoIDE280)
                return this.IngenicoKasa.YazarKasaCekmeceAc();
            else
                return "-1";
        }

        /// <summary>
        /// Only InPos and Profilo return a list, from their YazarKasaSatisDurumu; every other case
        /// returns null, so callers must check for null. The untyped ArrayList does not say what
        /// element type it holds.
        /// </summary>
        public ArrayList YazarKasaSatisDurum()
        {
            if (this.YKModel == YazarKasaModel.InterINPOS)
                return this.InterKasa.YazarKasaSatisDurumu();
            else if (this.YKModel == YazarKasaModel.Profilo)
                return this.Profilo.YazarKasaSatisDurumu();
            else
                return null;
        }

        #region KASA Objects


        /// <summary>
        /// The member order fixes the numeric values (0 to 10) that COM clients pass in. Inserting a
        /// member in the middle changes the meaning of stored or hard-coded numbers.
        /// </summary>
        public enum YazarKasaModel
        {
            /// <summary>
            /// HuginFt202 is 0, the same value YKModel starts with.
            /// </summary>
            HuginFt202,
            InterINPOS,
            OlivettiPBT990,
            OlivettiMx975,
            Profilo,
            IngenicoIDE280,
            /// <summary>
            /// This alias shares the value 5 with IngenicoIDE280, so SetKasa treats it as
            /// IngenicoIDE280, and ToString on 5 may print either name. The next member counts on
            /// from 5, which gives YK_MGI_HugenV2 the value 6.
            /// </summary>
            Ingenico = IngenicoIDE280,
            // Models the program names that have no driver here: SetKasa leaves them unselected.
            YK_MGI_HugenV2,
            YK_MGI_UsbSelf,
            YK_GPS,
            YK_AKIS_OtomatikOdeme,
            EFT_VFD
        }
        #endregion
        /// <summary>
        /// Result type of YazarKasaBaglan. The values are explicit, so GenelHata stays -1 whatever
        /// order the members are in.
        /// </summary>
        public enum HataKod
        {
            Calisiyor = (int)0,
            GenelHata = (int)-1,
            ServisModu = (int)1
        }
        /// <summary>
        /// Start details for YazarKasaBelgeBaslat, also carried as YazarKasaBelgeKapatParam.BBI.
        /// issueDate has no initializer, so it starts as DateTime.MinValue, while the other fields
        /// start empty, false or 0.
        /// </summary>
        public class BelgeBaslatInfo
        {
            public bool JsonPrint = false;
            public bool IptalDoc = false;
            public string Title = "";
            public DateTime issueDate;
            public string tckno = "";
            public string invoiceno = "";
            public double toplam = 0;

            /// <summary>
            /// Set explicitly to Cash because the enum default 0 is not a named GpsPaymentType
            /// member.
            /// </summary>
            public GpsPaymentType PaymentType = GpsPaymentType.Cash;
        }
        /// <summary>
        /// All values are explicit and start at 1, so 0 has no name. Aliases share numbers with
        /// earlier members: PerakendeSatis is 1, Iade equals GPS at 5, and YemekceEslestirme equals
        /// YemeKCeki at 6. Code therefore cannot tell an alias from its partner by value, and a
        /// switch listing both would not compile.
        /// </summary>
        public enum BelgeTipi
        {
            Fis = 1,
            Fatura = 2,
            eFatura = 3,
            eArsiv = 4,
            GPS = 5,
            YemeKCeki = 6,
            Irsaliye = 7,
            PerakendeSatis = Fis,
            FaturaSatis = Fatura,
            eFaturaSatis = eFatura,
            Iade = GPS,
            YemekceEslestirme = YemeKCeki,
            YemekceIade = 8,
            eAdisyon = 9
        }
        /// <summary>
        /// The numbers are explicit and skip 3 and 4, so reordering members does not change the
        /// values that drivers receive.
        /// </summary>
        public enum GpsPaymentType
        {
            Cash = 1,     // iGpsPaymentTypeCash
            Card = 2,     // iGpsPaymentTypeCard
            OpenAccount = 5,
            TahsilatZarfi = 6,
            CekTahsilat = 7
        }
        /// <summary>
        /// Every field is a string, so amounts, dates and counts are kept here unparsed; the
        /// auto-properties are null, not empty, until they are set.
        /// </summary>
        public class BankPayReturn
        {
            public string ACQUIRERID { get; set; }
            public string AMOUNT { get; set; }
            public string AUTHCODE { get; set; }
            public string BATCHNUM { get; set; }
            public string CARDNUM { get; set; }
            public string CARDTYPE { get; set; }
            public string INSTALLMENTCNT { get; set; }
            public string ISSUERID { get; set; }
            public string MERCHANTID { get; set; }
            public string POSEM { get; set; }
            public string PROCESSTYPE { get; set; }
            public string REFERENCENUMBER { get; set; }
            public string RESPONSECODE { get; set; }
            public string STANNUM { get; set; }
            public string TERMINALID { get; set; }
            public string TRANDATE { get; set; }
            public string TRANTIME { get; set; }
            // Z Rapor Numarasi
            public string ZNUM { get; set; }
            // Ekü Numarası
            public string EJNUM { get; set; }
            // Hugin Fiş Numarasi
            public string RECEIPTNO { get; set; }


        }
        /// <summary>
        /// One sale line for YazarKasaSatis. Miktar and Fiyat are decimal while the two discount
        /// fields are double, so arithmetic that mixes them needs an explicit conversion.
        /// </summary>
        public class YazarKasaSatisParam
        {
            public string GUID = "";
            public int PluNo = 0;
            public decimal Miktar = 0;
            public decimal Fiyat = 0;
            public string UrunAdi = "";
            public int Departman = 0;
            public double discountRate = 0;
            public string birim = "";
            public double discountAmount = 0;
            public string ItemNoteLine1 = "";
            public string ItemNoteLine2 = "";
            // Olivetti de satış yapmak için sıra numarası
            public int RowNo = 0;
        }

        /// <summary>
        /// Payment request shared by YazarKasaTahsilat and YazarKasaGiderPusulasi.
        /// </summary>
        public class YazarKasaTahsilatParam
        {
            public string GUID = "";
            /// <summary>
            /// No initializer, so a new object starts as Nakit, the enum's 0 value.
            /// </summary>
            public OdemeTipi OdemeTipi;

            public int KrediKartiNo = 0;
            public decimal Tutar = 0;
            public decimal KDVToplam = 0;
            public decimal NakitTahsilat = 0;
            public decimal KKartiTahsilat = 0;
            public decimal Cek = 0;
            public string FisSonuMesaji = "";
            public bool IadeMi = false;
            public decimal IadeToplam = 0;
            /// <summary>
            /// ZNo, FisNo and EjNo are strings here, while YazarKasaBelgeKopyaYazdirZNoFisNo takes
            /// its numbers as int.
            /// </summary>
            public string ZNo = "";
            public string FisNo = "";
            public string EjNo = "";
        }
        /// <summary>
        /// Parameters for YazarKasaBelgeKapat. GUID has no initializer and starts as null, unlike
        /// the empty-string GUID in the other parameter classes; BBI also starts as null.
        /// </summary>
        public class YazarKasaBelgeKapatParam
        {
            public string GUID;
            public string FisSonuMesaji = "";
            public BelgeTipi BT = BelgeTipi.Fis;
            public BelgeBaslatInfo BBI = null;
            public string YKTitle = "";
            /// <summary>
            /// Both counts are unsigned and default to 1, so a negative count cannot be set.
            /// </summary>
            public uint SlipCount = 1;
            public uint printDeliveryNote = 1;
        }

        /// <summary>
        /// Nakit is 0, so an unset OdemeTipi field reads as Nakit. KrediKarti, ODEME_TIPI_NAKIT and
        /// EslesmeTahsilat are aliases for 1, 0 and 4, so a switch that names both an alias and its
        /// partner will not compile.
        /// </summary>
        public enum OdemeTipi
        {
            Nakit = 0,
            Kredi = 1,
            Cek = 2,
            Döviz = 3,
            YemekCeki = 4,
            AcikHesap = 5,
            Odemesiz = 6,
            KrediKarti = Kredi,
            ODEME_TIPI_NAKIT = Nakit,
            EslesmeTahsilat = YemekCeki
        }
    }
}
