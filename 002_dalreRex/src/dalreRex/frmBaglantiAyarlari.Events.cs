/*
 * Handles the events of the connection and device settings form: it loads and saves settings
 * through SrvLib.XmlDegerAl and XmlDegerYaz in printerSettings.json and SYSTEM.json, and keeps
 * receipt numbers in FisNo.INI. Saving with btnKaydet first checks the company, the branch and the
 * terminal record in the database, then writes the connection keys, the general keys, the printer
 * file and the receipt file, and closes the form. The company and branch combos are refilled on
 * focus from the server typed on the form: SetServerInfo copies the edit boxes into SrvLib and
 * dbGlobal is closed before each query. The serial port spTerazi is shared by the scale test, the
 * data-received handler and the closing paths, and each closing path closes it first. Other
 * handlers toggle panels, start-up registration, folder pickers and the security-disk writer.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;

namespace dalreRex
{
    public partial class frmBaglantiAyarlari : Form
    {
        /// <summary>
        /// Fills each printer and device control from printerSettings.json, with "" as the default
        /// for a missing key. A check box is ticked only when the stored text is exactly "Checked",
        /// so a missing or different value leaves it unchecked. Some key names differ from their
        /// control names (edtdosyayolu reads DosyaYoluTerazi, edtfiskopya reads edtFisPortuKopya),
        /// and every key must match the one written by YaziciAyarlariKaydet.
        /// </summary>
        private void YaziciAyarlariOku()
        {
            // The stored value is the combo index written by YaziciAyarlariKaydet. ComboBox throws
            // if the converted number is below -1 or not less than the item count.
            cbYazdirmaSecimi.SelectedIndex = (SrvLib.StrToInt(SrvLib.XmlDegerAl("printerSettings.json", "cbYazdirmaSecimi", "")));
            edtFaturaPortu.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtFaturaPortu", ""));
            edtFisPortu.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtFisPortu", ""));
            edtYazarKasaPortu.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtYazarKasaPortu", ""));
            edtTeraziPortu.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtTeraziPortu", ""));
            edtTeraziBilgiBasBit.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtTeraziBilgiBasBit", ""));
            edtTeraziKgBolen.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtTeraziKgBolen", ""));
            ChkFisUsb.Checked = (SrvLib.XmlDegerAl("printerSettings.json", "chkFisUsb", "") == "Checked");
            chkverioto.Checked = (SrvLib.XmlDegerAl("printerSettings.json", "chkverioto", "") == "Checked");
            chkbilgifisikopyayazsin.Checked = (SrvLib.XmlDegerAl("printerSettings.json", "chkbilgifisikopyayazsin", "") == "Checked");
            ChkFatUsb.Checked = (SrvLib.XmlDegerAl("printerSettings.json", "chkFatUsb", "") == "Checked");
            ChkFisUsbCekmeceVar.Checked = (SrvLib.XmlDegerAl("printerSettings.json", "ChkFisUsbCekmeceVar", "") == "Checked");
            edtdosyayolu.Text = (SrvLib.XmlDegerAl("printerSettings.json", "DosyaYoluTerazi", ""));
            edtGostergePortu.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtGostergePortu", ""));
            edtvfdSatir1.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtvfdSatir1", ""));
            edtvfdSatir2.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtvfdSatir2", ""));
            chkCallerID.Checked = (SrvLib.XmlDegerAl("printerSettings.json", "chkCallerID", "") == "Checked");
            edtfiskopya.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtFisPortuKopya", ""));
            edtalacakkarti.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtAlacakKartiYazicisi", ""));
            edtCekmecePortu.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtcekmecePortu", ""));
            edtadresetiketi.Text = (SrvLib.XmlDegerAl("printerSettings.json", "edtadresportu", ""));
        }

        /// <summary>
        /// Writes every control read by YaziciAyarlariOku back under the same key. Renaming a key
        /// here without also renaming it there means the saved value is no longer loaded.
        /// </summary>
        private void YaziciAyarlariKaydet()
        {
            SrvLib.XmlDegerYaz("printerSettings.json", "cbYazdirmaSecimi", cbYazdirmaSecimi.SelectedIndex.ToString());
            SrvLib.XmlDegerYaz("printerSettings.json", "edtFaturaPortu", edtFaturaPortu.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtFisPortu", edtFisPortu.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtYazarKasaPortu", edtYazarKasaPortu.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtTeraziPortu", edtTeraziPortu.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtTeraziBilgiBasBit", edtTeraziBilgiBasBit.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtTeraziKgBolen", edtTeraziKgBolen.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "chkFisUsb", ChkFisUsb.GetCheckState());
            SrvLib.XmlDegerYaz("printerSettings.json", "chkverioto", chkverioto.GetCheckState());
            SrvLib.XmlDegerYaz("printerSettings.json", "chkbilgifisikopyayazsin", chkbilgifisikopyayazsin.GetCheckState());
            SrvLib.XmlDegerYaz("printerSettings.json", "chkFatUsb", ChkFatUsb.GetCheckState());
            SrvLib.XmlDegerYaz("printerSettings.json", "ChkFisUsbCekmeceVar", ChkFisUsbCekmeceVar.GetCheckState());
            SrvLib.XmlDegerYaz("printerSettings.json", "DosyaYoluTerazi", edtdosyayolu.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtGostergePortu", edtGostergePortu.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtvfdSatir1", edtvfdSatir1.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtvfdSatir2", edtvfdSatir2.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "chkCallerID", chkCallerID.GetCheckState());
            SrvLib.XmlDegerYaz("printerSettings.json", "edtFisPortuKopya", edtfiskopya.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtAlacakKartiYazicisi", edtalacakkarti.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtcekmecePortu", edtCekmecePortu.Text);
            SrvLib.XmlDegerYaz("printerSettings.json", "edtadresportu", edtadresetiketi.Text);
        }

        /// <summary>
        /// Stores the five receipt counters in section FISNOLAR of FisNo.INI in the program folder.
        /// Each counter is keyed by a numeric code (edtfisno under "101", edtirsaliyeno under
        /// "102", and so on), and FisNolariOku must use the same code-to-field pairs.
        /// </summary>
        private void FisNolariKaydet()
        {
            // The path is built by plain concatenation, so ProgramPath must not end in a backslash
            // or the path gets a doubled separator.
            INI.IniFile ini = new INI.IniFile(SrvLib.ProgramPath + "\\FisNo.INI");
            ini.IniWriteValue("FISNOLAR", "101", edtfisno.Text.ToString());
            ini.IniWriteValue("FISNOLAR", "406", edttahsil.Text.ToString());
            ini.IniWriteValue("FISNOLAR", "605", edtkkarti.Text.ToString());
            ini.IniWriteValue("FISNOLAR", "104", edtiade.Text.ToString());
            ini.IniWriteValue("FISNOLAR", "102", edtirsaliyeno.Text.ToString());
        }

        /// <summary>
        /// Reads the same FISNOLAR keys that FisNolariKaydet writes, one key per edit box.
        /// </summary>
        private void FisNolariOku()
        {
            INI.IniFile ini = new INI.IniFile(SrvLib.ProgramPath + "\\FisNo.INI");
            edtfisno.Text = (ini.IniReadValue("FISNOLAR", "101"));
            edttahsil.Text = (ini.IniReadValue("FISNOLAR", "406"));
            edtkkarti.Text = (ini.IniReadValue("FISNOLAR", "605"));
            edtiade.Text = (ini.IniReadValue("FISNOLAR", "104"));
            edtirsaliyeno.Text = (ini.IniReadValue("FISNOLAR", "102"));
        }

        /// <summary>
        /// Save handler. Only a sender named btnKaydet runs the company, branch and terminal checks
        /// and writes the connection keys. Any other sender goes straight to the general settings.
        /// After SYSTEM.json, it saves the printer settings and receipt numbers and closes the
        /// form. A failed check returns before Close, so the form stays open; an exception is shown
        /// and the form still closes.
        /// </summary>
        private async void btnKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                // The language file is fetched, and awaited, before anything is saved. The code
                // passed is the combo index plus one: index 2 sends "3". Index 0 fetches nothing.
                // LANGID further down stores the plain index.
                if (cbDil.SelectedIndex != 0) await SrvLib.GetLanguagaFile((cbDil.SelectedIndex + 1).ToString(), "4");
                // Stops a running scale test so the port is not left open once the form closes.
                if (spTerazi.IsOpen)
                {
                    spTerazi.Close();
                }
                // The sender is cast with as. A sender that is not an OptimizedIconButton makes
                // this line throw, and the catch below reports it.
                if ((sender as POS.Controls.OptimizedIconButton).Name == "btnKaydet")
                {
                    // Both a company and a branch must be chosen, because their values are written
                    // to COMPANYID and VSUBEKODU below.
                    if (cbSirket.SelectedValue == null || edtSubeKodu.SelectedValue == null)
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_sirketsubebos);
                        return;
                    }
                    // Single quotes in the typed id are doubled to fit the SQL literal. The query
                    // returns the terminal number only when ELTERMINALI has that number for the
                    // chosen company, so any other result stops the save.
                    string TerminalNo = SrvLib.GetScalarValue("SELECT ELTERMINALINO FROM ELTERMINALI WHERE COMPANYID =" + cbSirket.SelectedValue.ToString() + " AND ELTERMINALINO='" + edtCihazId.Text.Replace("'", "''") + "'").ToString();
                    if (TerminalNo.ToString() != edtCihazId.Text)
                    {
                        SrvLib.MsgUyar(SrvLib.msg.msg_terminaltanimlariyok);
                        return;
                    }
                    // The value from GetMacNIC is compared against the terminal's IPADDRESS
                    // column, which binds one terminal number to one machine.
                    string Mac = SrvLib.GetMacNIC();
                    string MacUse = SrvLib.GetScalarValue("SELECT IPADDRESS FROM ELTERMINALI WHERE COMPANYID =" + cbSirket.SelectedValue.ToString() + " AND ELTERMINALINO='" + edtCihazId.Text.Replace("'", "''") + "'").ToString();
                    // A non-empty stored value that differs from this machine's value means the
                    // number is already bound elsewhere, so the save is refused. An empty value
                    // means the number is still unbound.
                    if (MacUse.ToString() != "" && Mac != MacUse)
                    {
                        SrvLib.MsgUyar("Bu Terminal Numarası Başka bir cihaz ile eşleştirilmiş.");
                        return;
                    }
                    // Reached only when the stored value is empty or equal. If it is empty, this
                    // machine's value is written. For example, stored "" and local "X" gives an
                    // update to "X", and a later save from a machine with "Y" is then refused
                    // above.
                    if (Mac != MacUse) SrvLib.RunCommand_("UPDATE ELTERMINALI SET IPADDRESS='" + Mac + "' WHERE COMPANYID =" + cbSirket.SelectedValue.ToString() + " AND ELTERMINALINO='" + edtCihazId.Text.Replace("'", "''") + "'", null);

                    // The connection keys are written only after all the terminal checks have
                    // passed.
                    SrvLib.XmlDegerYaz("SYSTEM.json", "SERVERNAME", edtServer.Text);
                    SrvLib.XmlDegerYaz("SYSTEM.json", "DATABASE", edtVeritabani.Text);
                    SrvLib.XmlDegerYaz("SYSTEM.json", "SQLUSERNAME", edtSqlUser.Text);
                    SrvLib.XmlDegerYaz("SYSTEM.json", "SQLUSERPASS", edtSqlPass.Text);
                    SrvLib.XmlDegerYaz("SYSTEM.json", "TERMINALNO", edtCihazId.Text);
                    SrvLib.XmlDegerYaz("SYSTEM.json", "VSUBEKODU", edtSubeKodu.SelectedValue.ToString());
                    SrvLib.XmlDegerYaz("SYSTEM.json", "COMPANYID", cbSirket.SelectedValue.ToString());
                    SrvLib.XmlDegerYaz("SYSTEM.json", "EISLEMLER", ChkEIslem.GetCheckState());
                    SrvLib.XmlDegerYaz("SYSTEM.json", "EFIS", ChkEFis.GetCheckState());
                    SrvLib.XmlDegerYaz("SYSTEM.json", "APPFONT", cbAppFonts.Text.ToString());

                }

                // From here on, every sender that reaches this point writes the general settings,
                // whether or not the connection block ran.
                SrvLib.XmlDegerYaz("SYSTEM.json", "MANUELPRICE", chmmanuelprice.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "MANUELQTY", cbmamuelqty.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "SESKULLAN", chSesKullan.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "HELPFILEPATH", txthelp.Text.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "URUNGRUPYOK", cburungrupyok.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "YKSATIRSONUVARMI", chksatirsonu.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "YKCARPAN", txtyazarkasacarpan.Text.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "STOKAC", cburunyok.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "MAXISKORAN", edtmaxiskonto.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "YENIBTNIPTAL", chkyeni.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "URUNISK", cbsatisiskonto.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "URUNKURUWITH", edturunkutu.Value.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "URUNKURUHEIGHT", edturunkutugenislik.Value.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "URUNKISAYOLFIYAT", cbkisayolfiyatyok.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "TURKCEYAZDIRMA", cbturkceyazdirma.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "AcilistaGrupYukle", cbaciliskisayol.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "YeniKayitCariSec", cbYeniKayitCariSec.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "ISS", chkiis.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "ISSURL", iispath.Text.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "SIPARISBUTONUKULLAN", cbsiparisbutonuac.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "KANTINUYGULAMASI", cbkantinuygulamasi.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "KARTOKUYUCU", cbkartokuyucu.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "KASAGOSTERGE", chkasamgosterge.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "KUREKRANI", chkurekrani.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "DGSATISCELLFONTSIZE", dgsatiscellfontsize.Value.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "OFFLINEPATH", edtOflineDosyaPath.Text.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "KOLASYONCIHAZLARI", edtlokasyoncihazId.Text.ToString());

                // Stored as the combo index. cbYazarKasaModel_SelectedIndexChanged lays out
                // pnlKasaAyar by this same index.
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAMODEL", cbYazarKasaModel.SelectedIndex.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINFT202IP", edtHuginFt202Ip.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINFT202KASASICILNO", edtHuginFt202KasaSicilNo.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINFT202KASIYER", edtHuginFt202Kasiyer.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINFT202KASIYERSIFRE", edtHuginFt202KasiyerSifre.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINFT202PORT", edtHuginFt202Port.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINSERIPORT", cbHuginSeriPort.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINSERIBAUDRATE", edtHuginBaudrate.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINSERIPORTKULLAN", cbHuginSeriPortKullan.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAEFTPOSKULLAN", cbEFTPosKullan.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINJSON", cbJSonYazdir.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAHUGINURUNEBARKODYAZ", cbfistekiurunebakodyaz.GetCheckState());
                // The text is first converted by StrToFloat and then written with the current
                // culture's number format, so the stored text may differ from what was typed.
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASAFISLIMITI", SrvLib.StrToFloat(edtfislimiti.Text).ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "GOSTERGETIPI", cbgostergetipi.SelectedIndex.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "TERAZIMODEL", cbterazimodel.SelectedIndex.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "GRIDMIKTARDECIMALYOK", cbmiktarnodecimal.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "MUSTERIEKRANIKULKAN", cbmusteriEkraniKullan.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "YAZARKASASATISVERIGONDER", chkyazarkasasatisverigonder.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "TERAZIDARALIKULLAN", cbdaralitart.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "STOKYAZICILARINIKULLAN", cbstokYazicilariniKullan.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "REKLAMIMAGEPATH", edtReklamImagePath.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "FATURATOPTANKDV", cbfaturatoptankdv.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "MIKTARDANFIYATBUL", cbMiktardanFiyatKontrol.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "VERIALIRKENRESIMALMA", chResimAlma.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "CARISECIMBELGESORMA", chKasaBelgeSorma.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "VARDIYALICALIS", chVardiyaliCalis.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "USEWINPRINT", ChkUseWinPrint.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "SAVELASTBELGE", chksonbelgekaydet.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "PING", cbpingkullan.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "TUMFIYATLARGELSINFIYATGOR", chtumfiyatlargelsin.GetCheckState());
                // The toggle means VAT excluded, the key VAT included, so it is written inverted, as
                // Load reads it.
                SrvLib.XmlDegerYaz("SYSTEM.json", "EBELGEKDVDAHIL", chkEfaturaKdvHaricKEs.Checked ? "unChecked" : "Checked");
                SrvLib.XmlDegerYaz("SYSTEM.json", "EFISONAYEKRANI", chkefisOnayEkran.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "LANGID", cbDil.SelectedIndex.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.json", "MUSTERIKODUBASLA", edtMusteriKoduBasla.Text);
                SrvLib.XmlDegerYaz("SYSTEM.json", "TARTIMEKRANIKULLANMA", chktartimekrani.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "ARATOPLAMCEKMECEAC", chkAraToplamCekmeceAc.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "TOPLAMTUARSATISYAP", chkToplamClickSatisFisi.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "SALESROWDELETE", chSalesRowDelete.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "IADESADECEFIS", chkiadeonliyReceipt.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "CARISECIMEFIS", chkCariEfisKes.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "KAYDETNUMARASOR", chkUseNumarator.GetCheckState());
                SrvLib.XmlDegerYaz("SYSTEM.json", "SATISTANSONRAVERIGONDER", chkAutoSalesEndSendTo.GetCheckState());
                // GetSystemIni runs once here and again after the printer and receipt files are
                // written. In between, the shared dbGlobal connection is closed, so the final call
                // runs after all three stores are written.
                SrvLib.GetSystemIni();
                SrvLib.dbGlobal.Close();
                YaziciAyarlariKaydet();
                FisNolariKaydet();
                SrvLib.GetSystemIni();
            }
            catch (Exception E)
            {
                // The message text is prefixed to the exception message. Execution then continues
                // to Close.
                SrvLib.MsgUyar(SrvLib.msg.msg_hataolustu + E.Message);
            }

            // Runs after a full save and after a caught error, but not after the validation
            // returns above.
            Close();
        }

        /// <summary>
        /// Cancel path: stops the scale test, calls GetSystemIni without writing anything, and
        /// closes. lollipopButton10, 11 and 12 also end here.
        /// </summary>
        private void btnGeri5_Click(object sender, EventArgs e)
        {

            if (spTerazi.IsOpen)
            {
                spTerazi.Close();
            }
            SrvLib.GetSystemIni();
            Close();
        }

        /// <summary>
        /// Copies the typed server, database and SQL login into SrvLib so the combo queries below
        /// run against the server being edited. Companyid and Cperiodid are reset to 0 first, so an
        /// empty company combo leaves 0. SubeId is not reset, so an empty branch combo keeps its
        /// previous value.
        /// </summary>
        private void SetServerInfo()
        {
            SrvLib.ServerName = edtServer.Text;
            SrvLib.DatabaseName = edtVeritabani.Text;
            SrvLib.Sqlpass = edtSqlPass.Text;
            SrvLib.Sqluser = edtSqlUser.Text;
            SrvLib.Companyid = 0;
            SrvLib.Cperiodid = 0;
            if (cbSirket.SelectedValue != null) SrvLib.Companyid = SrvLib.StrToInt(cbSirket.SelectedValue.ToString());
            if (edtSubeKodu.SelectedValue != null) SrvLib.SubeId = SrvLib.StrToInt(edtSubeKodu.SelectedValue.ToString());
            SrvLib.Deviceid = edtCihazId.Text;
        }

        /// <summary>
        /// After the initial load (initload false), each focus refills the company list from
        /// COMPANY rows with COMPANYTYPE = 1 on the typed server. The guard keeps the list from
        /// being queried while the form is still loading.
        /// </summary>
        private void cbSirket_GotFocus(object sender, EventArgs e)
        {
            if (!initload)
            {
                SetServerInfo();
                SrvLib.dbGlobal.Close();
                // The selection is captured before ComboDoldur_ replaces the items, so it can be
                // put back afterwards.
                object SeciliDeger = cbSirket.SelectedValue;
                SrvLib.ComboDoldur_(cbSirket, "SELECT COMPANYID, COMPANYNO FROM COMPANY WHERE COMPANYTYPE = 1", "COMPANYNO", "COMPANYID");
                if (SeciliDeger != null) cbSirket.SelectedValue = SeciliDeger;
            }

        }

        /// <summary>
        /// Refills the branch list for the selected company on each focus after the initial load.
        /// Each item shows the branch number and name joined by "-" and carries SUBEID as its
        /// value.
        /// </summary>
        private void edtSubeKodu_GotFocus(object sender, EventArgs e)
        {
            if (!initload)
            {
                SetServerInfo();
                SrvLib.dbGlobal.Close();
                object SeciliDeger = edtSubeKodu.SelectedValue;
                // The source is cleared first, so with no company selected the list stays empty
                // instead of showing the previous company's branches.
                edtSubeKodu.DataSource = null;
                if (cbSirket.SelectedValue != null) SrvLib.ComboDoldur_(edtSubeKodu, "SELECT SUBEID, (SUBENO + '-' + SUBEADI) SUBEADI FROM SUBE WHERE COMPANYID =" + cbSirket.SelectedValue.ToString(), "SUBEADI", "SUBEID");
                if (SeciliDeger != null) edtSubeKodu.SelectedValue = SeciliDeger;
            }
        }

        /// <summary>
        /// Calls GetSystemIni and Connectdb, then opens the synchronisation form modally with this
        /// form's SrvLib instance. HafizaTemizle runs after it closes. Any error is shown in a
        /// plain message box.
        /// </summary>
        private void btnGetVeri_Click_1(object sender, EventArgs e)
        {
            SrvLib.GetSystemIni();
            SrvLib.Connectdb();
            try
            {
                using (frmSenkronizasyon f = new frmSenkronizasyon())
                {
                    SrvLib.ScaleControl(f);
                    f.SrvLib = SrvLib;
                    f.ShowDialog();
                    f.Dispose();
                    SrvLib.HafizaTemizle();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// Makes the focused control the form's active control and passes it to
        /// SrvLib.SetActiveKontrol. edtCihazId_Enter does the same on Enter.
        /// </summary>
        private void edtCihazId_GotFocus(object sender, EventArgs e)
        {
            ActiveControl = sender as Control;
            SrvLib.SetActiveKontrol(ActiveControl);
        }

        /// <summary>
        /// Toggles the scale test by the button's text. "Kapat" closes the port; any other text
        /// opens it. The port settings come from SrvLib.PortBilgiText, not from the edit boxes on
        /// this form.
        /// </summary>
        private void btnTeraziTest_Click(object sender, EventArgs e)
        {
            if (btnTeraziTest.Text == "Kapat")
            {
                btnTeraziTest.Text = "Test";
                spTerazi.Close();

            }
            else
            {
                try
                {
                    // PortBilgiText is read as name, baud, parity, data bits and stop bits,
                    // separated by commas. For example, "COM3,9600,N,8,1" gives COM3 at 9600 baud,
                    // no parity, 8 data bits and one stop bit. With fewer than five fields, the
                    // indexing throws and the catch shows the error.
                    string[] TeraziPort = SrvLib.PortBilgiText.Split(',');
                    string[] TeraziBilgiBas = SrvLib.BilgiBasBitText.Split('.');
                    spTerazi.PortName = TeraziPort[0];
                    spTerazi.BaudRate = SrvLib.StrToInt(TeraziPort[1]);
                    // Only "N" and "E" are mapped. Any other parity letter, or a stop-bit field
                    // other than "1", leaves the port's current setting unchanged.
                    if (TeraziPort[2] == "N") spTerazi.Parity = Parity.None;
                    else if (TeraziPort[2] == "E") spTerazi.Parity = Parity.Even;
                    spTerazi.DataBits = SrvLib.StrToInt(TeraziPort[3]);
                    if (TeraziPort[4] == "1") spTerazi.StopBits = StopBits.One;
                    SrvLib.PortAc(spTerazi);
                    // For scale model "1", a fixed three-byte command is sent once the port is
                    // open.
                    if (SrvLib.TeraziModel == "1")
                    {
                        if (spTerazi.IsOpen)
                        {
                            byte[] zytWriteBuffer = { 87, 13, 10 };
                            spTerazi.Write(zytWriteBuffer, 0, zytWriteBuffer.Length);
                        }
                    }
                    // The list and the extracted-value label are shown, and the button text
                    // becomes "Kapat" so the next click closes the port.
                    lbTeraziTest.Visible = true;
                    lblTeraziGelen.Visible = true;
                    btnTeraziTest.Text = "Kapat";
                }
                catch (Exception E)
                {
                    SrvLib.ShowMesaj(this, SrvLib.msg.msg_teraziayarlarihatali + " \n" + E.Message, System.Drawing.Color.Red, true, POS.Controls.POSLoader.LoaderTheme.Default);
                }
            }
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread. ReadLine blocks until a full line
        /// arrives, and the line is passed to the UI thread through BeginInvoke. Read and invoke
        /// exceptions are swallowed so the event thread never throws.
        /// </summary>
        private void spTerazi_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string data = (sender as SerialPort).ReadLine();
                this.BeginInvoke(new SetTextDeleg(si_DataReceived), new object[] { data });
            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread. Empty lines are ignored. The list keeps at most 20 lines: adding
        /// a 21st removes the oldest. The extraction below then runs again on the new contents.
        /// </summary>
        private void si_DataReceived(string data)
        {
            if (data == "") return;
            lbTeraziTest.Items.Add(data);
            if (lbTeraziTest.Items.Count > 20) lbTeraziTest.Items.RemoveAt(0);
            edtTeraziBilgiBasBit_TextChanged(null, null);
        }

        /// <summary>
        /// Treats edtTeraziBilgiBasBit as "start,length" and cuts that part out of the second
        /// received line. It waits until three lines exist, since earlier lines may be partial. For
        /// example, "2,6" applied to "AB012.50kg" shows "012.50". An out-of-range cut is swallowed
        /// and keeps the previous label text.
        /// </summary>
        private void edtTeraziBilgiBasBit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (lbTeraziTest.Items.Count < 3) return;
                string[] TeraziBilgiBas = edtTeraziBilgiBasBit.Text.Split(',');
                if (TeraziBilgiBas.Length > 1) lblTeraziGelen.Text = lbTeraziTest.Items[1].ToString().Substring(SrvLib.StrToInt(TeraziBilgiBas[0]), SrvLib.StrToInt(TeraziBilgiBas[1]));
            }
            catch { }
            // Lets the label repaint while serial data keeps arriving.
            Application.DoEvents();
        }

        /// <summary>
        /// The help file path is taken only when a file was chosen. Cancelling leaves FileName
        /// empty, so txthelp is not changed.
        /// </summary>
        private void btnhelp_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog ofg = new System.Windows.Forms.OpenFileDialog();
            ofg.ShowDialog();
            if (ofg.FileName != "") txthelp.Text = ofg.FileName.ToString();

        }

        /// <summary>
        /// The address box is visible only while chkiis is checked. Both values are saved under ISS
        /// and ISSURL.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            iispath.Visible = chkiis.Checked;
        }

        /// <summary>
        /// Adds or removes the "SysPos" value under the current user's Run key. The executable path
        /// is quoted so a path with spaces stays a single command.
        /// </summary>
        private void cbacilistaotomatikcalis_CheckedChanged(object sender, EventArgs e)
        {
            if (cbacilistaotomatikcalis.Checked)
            {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                rk.SetValue("SysPos", "\"" + Application.ExecutablePath + "\"");
            }
            else
            {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
                rk.DeleteValue("SysPos");
            }
        }

        /// <summary>
        /// The offline folder is set only when the dialog returns OK.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult result = fbd.ShowDialog();
            if (result == DialogResult.OK)
                edtOflineDosyaPath.Text = fbd.SelectedPath;
        }

        /// <summary>
        /// Columns 3 and 4 are first collapsed, then widened to 20% only for models 1 and 4. Model
        /// 0 hides the whole panel; model 5 shows them too and model 6 keeps them collapsed. The kasa gauge option is shown only for model 3.
        /// </summary>
        private void cbYazarKasaModel_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Collapsing first means any index without its own block, such as -1, ends with
            // columns 3 and 4 at zero width. Index -1 also keeps the panel visible, since only
            // index 0 hides it.
            pnlKasaAyar.ColumnStyles[3].SizeType = SizeType.Absolute;
            pnlKasaAyar.ColumnStyles[3].Width = 0;
            pnlKasaAyar.ColumnStyles[4].SizeType = SizeType.Absolute;
            pnlKasaAyar.ColumnStyles[4].Width = 0;
            chkasamgosterge.Visible = cbYazarKasaModel.SelectedIndex == 3;

            if (cbYazarKasaModel.SelectedIndex == 0)
            {
                pnlKasaAyar.Visible = false;
            }
            else pnlKasaAyar.Visible = true;
            if (cbYazarKasaModel.SelectedIndex == 1)
            {
                pnlKasaAyar.ColumnStyles[3].SizeType = SizeType.Percent;
                pnlKasaAyar.ColumnStyles[3].Width = 20;
                pnlKasaAyar.ColumnStyles[4].SizeType = SizeType.Percent;
                pnlKasaAyar.ColumnStyles[4].Width = 20;
            }
            if (cbYazarKasaModel.SelectedIndex == 2)
            {
                pnlKasaAyar.ColumnStyles[3].SizeType = SizeType.Absolute;
                pnlKasaAyar.ColumnStyles[3].Width = 0;
                pnlKasaAyar.ColumnStyles[4].SizeType = SizeType.Absolute;
                pnlKasaAyar.ColumnStyles[4].Width = 0;
            }
            if (cbYazarKasaModel.SelectedIndex == 3)
            {
                pnlKasaAyar.ColumnStyles[3].SizeType = SizeType.Absolute;
                pnlKasaAyar.ColumnStyles[3].Width = 0;
                pnlKasaAyar.ColumnStyles[4].SizeType = SizeType.Absolute;
                pnlKasaAyar.ColumnStyles[4].Width = 0;
            }
            if (cbYazarKasaModel.SelectedIndex == 4)
            {
                pnlKasaAyar.ColumnStyles[3].SizeType = SizeType.Percent;
                pnlKasaAyar.ColumnStyles[3].Width = 20;
                pnlKasaAyar.ColumnStyles[4].SizeType = SizeType.Percent;
                pnlKasaAyar.ColumnStyles[4].Width = 20;
            }
            if (cbYazarKasaModel.SelectedIndex == 5)
            {
                pnlKasaAyar.ColumnStyles[3].SizeType = SizeType.Percent;
                pnlKasaAyar.ColumnStyles[3].Width = 20;
                pnlKasaAyar.ColumnStyles[4].SizeType = SizeType.Percent;
                pnlKasaAyar.ColumnStyles[4].Width = 20;
            }
            if (cbYazarKasaModel.SelectedIndex == 6)
            {
                pnlKasaAyar.ColumnStyles[3].SizeType = SizeType.Absolute;
                pnlKasaAyar.ColumnStyles[3].Width = 0;
                pnlKasaAyar.ColumnStyles[4].SizeType = SizeType.Absolute;
                pnlKasaAyar.ColumnStyles[4].Width = 0;
            }

        }

        private void edtCihazId_Enter(object sender, EventArgs e)
        {
            ActiveControl = sender as Control;
            SrvLib.SetActiveKontrol(ActiveControl);
        }

        /// <summary>
        /// Unlike button1_Click, this accepts the folder whenever SelectedPath is non-empty, rather
        /// than checking the dialog result.
        /// </summary>
        private void lollipopButton8_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog ff = new FolderBrowserDialog();
            ff.ShowDialog();
            if (ff.SelectedPath != "") edtReklamImagePath.Text = ff.SelectedPath;
        }

        /// <summary>
        /// On the sixth tab (index 5), refreshes the removable-drive list and the employee list
        /// used by lollipopButton9_Click. Only employees of SrvLib.Companyid who have a user login
        /// and a non-empty PASS are listed.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 5)
            {
                cbusblist.Items.Clear();
                foreach (DriveInfo driveInfo in DriveInfo.GetDrives())
                    if (driveInfo.DriveType == DriveType.Removable) cbusblist.Items.Add(driveInfo.Name);
                SrvLib.ComboDoldur_(cbpersonelList, "SELECT A.EMPLOYEEID,A.EMPLOYEENAME FROM EMPLOYEE A INNER JOIN AUTUSERS B ON A.USERID = B.USERID  WHERE A.COMPANYID=" + SrvLib.Companyid.ToString() + " AND A.PASS<>''", "EMPLOYEENAME", "EMPLOYEEID");
            }
        }

        /// <summary>
        /// Signature used by spTerazi_DataReceived to hand each line to si_DataReceived on the UI
        /// thread.
        /// </summary>
        private delegate void SetTextDeleg(string data);

        /// <summary>
        /// The secure-app fields can be edited only while the secure app is switched on.
        /// </summary>
        private void chkOdealUse_CheckStateChanged(object sender, EventArgs e)
        {
            cbGuvenliUygulama.Enabled = chkOdealUse.Checked;
            edtOdealSicilNo.Enabled = chkOdealUse.Checked;
            edtOdeAlBaseUrl.Enabled = chkOdealUse.Checked;
            edtodealemail.Enabled = chkOdealUse.Checked;
            edtodealpassword.Enabled = chkOdealUse.Checked;
            edtOdealVkn.Enabled = chkOdealUse.Checked;
            chkEntegratorPAVO.Enabled = chkOdealUse.Checked;
            cbOdealPrinterSize.Enabled = chkOdealUse.Checked;
        }

        /// <summary>
        /// Items are "", "Pavo" and "Ödeal(SE)", stored as ODEALCIHAZTIPI 0, 1 and 2. Pavo is a
        /// device reached by its register number and API address; Ödeal is a cloud account
        /// reached by user, password and tax number.
        /// </summary>
        private void cbGuvenliUygulama_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool pavo = cbGuvenliUygulama.SelectedIndex == 1;
            bool odeal = cbGuvenliUygulama.SelectedIndex == 2;
            lollipopLabel16.Visible = pavo;
            edtOdealSicilNo.Visible = pavo;
            lollipopLabel17.Visible = pavo;
            edtOdeAlBaseUrl.Visible = pavo;
            lblodealemail.Visible = odeal;
            edtodealemail.Visible = odeal;
            lollipopLabel14.Visible = odeal;
            edtodealpassword.Visible = odeal;
            lollipopLabel13.Visible = odeal;
            edtOdealVkn.Visible = odeal;
        }

        /// <summary>
        /// The connection type, port and slip options can be edited only while chkVerifonep400Use
        /// is checked. Their values are saved by lollipopButton11_Click.
        /// </summary>
        private void chkVerifonep400Use_CheckStateChanged(object sender, EventArgs e)
        {
            rdVerifoneP400Eth.Enabled = chkVerifonep400Use.Checked;
            rdVerifoneP400Serial.Enabled = chkVerifonep400Use.Checked;
            edVerifoneP400Port.Enabled = chkVerifonep400Use.Checked;
            chkDigitalSlip.Enabled = chkVerifonep400Use.Checked;
            chkSlipPrintOnPos.Enabled = chkVerifonep400Use.Checked;
        }

        /// <summary>
        /// Saves the payment-system settings that Load reads, then closes like Vazgeç, which
        /// reloads the settings. ODEALENTEGRATOR is written inverted, as Load reads it; the
        /// Verifone connection radios are stored as "True"/"False".
        /// </summary>
        private void lollipopButton11_Click(object sender, EventArgs e)
        {
            SrvLib.XmlDegerYaz("SYSTEM.json", "USEODEAL", chkOdealUse.GetCheckState());
            SrvLib.XmlDegerYaz("SYSTEM.json", "ODEALEMAIL", edtodealemail.Text);
            SrvLib.XmlDegerYaz("SYSTEM.json", "ODEALPASSWORD", edtodealpassword.Text);
            SrvLib.XmlDegerYaz("SYSTEM.json", "ODEALVKN", edtOdealVkn.Text);
            SrvLib.XmlDegerYaz("SYSTEM.json", "ODEALCIHAZTIPI", cbGuvenliUygulama.SelectedIndex.ToString());
            SrvLib.XmlDegerYaz("SYSTEM.json", "ODEALPRINTSIZE", cbOdealPrinterSize.SelectedIndex.ToString());
            SrvLib.XmlDegerYaz("SYSTEM.json", "ODEALCIHAZSICILNO", edtOdealSicilNo.Text);
            SrvLib.XmlDegerYaz("SYSTEM.json", "ODEALBASEURL", edtOdeAlBaseUrl.Text);
            SrvLib.XmlDegerYaz("SYSTEM.json", "ODEALENTEGRATOR", chkEntegratorPAVO.Checked ? "unChecked" : "Checked");
            SrvLib.XmlDegerYaz("SYSTEM.json", "USEVERIFONEP400", chkVerifonep400Use.GetCheckState());
            SrvLib.XmlDegerYaz("SYSTEM.json", "VERIFONEP400ETH", rdVerifoneP400Eth.Checked.ToString());
            SrvLib.XmlDegerYaz("SYSTEM.json", "VERIFONEP400SERIAL", rdVerifoneP400Serial.Checked.ToString());
            SrvLib.XmlDegerYaz("SYSTEM.json", "VERIFONEP400PORT", edVerifoneP400Port.Text);
            SrvLib.XmlDegerYaz("SYSTEM.json", "VERIFONEPDIGITALSLIP", chkDigitalSlip.GetCheckState());
            SrvLib.XmlDegerYaz("SYSTEM.json", "VERIFONEPRINTSLIPONPOS", chkSlipPrintOnPos.GetCheckState());
            btnGeri5_Click(sender, e);
        }

        /// <summary>
        /// Closes through the cancel path without writing any settings.
        /// </summary>
        private void lollipopButton12_Click(object sender, EventArgs e)
        {
            btnGeri5_Click(sender, e);
        }

        /// <summary>
        /// Closes through the cancel path without writing any settings.
        /// </summary>
        private void lollipopButton10_Click(object sender, EventArgs e)
        {
            btnGeri5_Click(sender, e);
        }

        /// <summary>
        /// Writes the security disk of the chosen employee to the root of the chosen removable
        /// drive: one file, SysPosGuvenlik.key, holding the EMPLOYEEID and a SHA-256 of
        /// "EMPLOYEEID:PASS" in hex, so the disk proves the password without carrying it.
        /// </summary>
        private void lollipopButton9_Click(object sender, EventArgs e)
        {
            // An employee must be chosen. Without one, a warning is shown and nothing is written.
            if (cbpersonelList.SelectedValue == null)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_personelseilmedi);
                return;
            }
            // With no drive chosen, the method returns without any message.
            if (cbusblist.SelectedItem == null) return;
            try
            {
                string employeeId = cbpersonelList.SelectedValue.ToString();
                System.Collections.ArrayList prms = new System.Collections.ArrayList();
                SrvLib.AddParams_(prms, "COMPANYID", SrvLib.Companyid);
                SrvLib.AddParams_(prms, "EMPLOYEEID", SrvLib.StrToInt(employeeId));
                // The password is read with parameters for the current company and the chosen
                // employee. If no row comes back, Rows[0] throws and the catch reports a disk
                // error.
                System.Data.DataTable dt = SrvLib.GetDataTableForParams_("SELECT PASS FROM EMPLOYEE WHERE COMPANYID = @COMPANYID AND EMPLOYEEID = @EMPLOYEEID", prms);
                string pass = dt.Rows[0]["PASS"].ToString();
                string hash;
                using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
                    hash = BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(employeeId + ":" + pass))).Replace("-", "");
                // The file goes to the drive root, for example "E:\SysPosGuvenlik.key", and any
                // existing file there is overwritten. Its content is the id, ";" and the hash,
                // such as "7;" followed by 64 hex digits.
                File.WriteAllText(Path.Combine(cbusblist.SelectedItem.ToString(), "SysPosGuvenlik.key"), employeeId + ";" + hash);
                SrvLib.MsgUyar(SrvLib.msg.msg_diskolusturmatamam, true);
            }
            catch (Exception E)
            {
                SrvLib.MsgUyar(SrvLib.msg.msg_diskolusturmahata + E.Message);
            }
        }
    }
}
