// Stand-in for the Inter INPOS driver that YazarKasa creates for YazarKasaModel.InterINPOS: neither
// the INPOS SDK nor its protocol is available here, so the register is kept in this class. It holds
// the link and key-lock state, the cashier, the open document with its lines, total and payments,
// receipt numbers counting up within a Z period, the Z number counting up on a Z report, the cash in the
// drawer, paper present and the closed documents, and answers with the codes the other drivers use:
// "Z|No|EJ" from BelgeBaslat, "-10" no paper, "-11" not in sales mode, "-1" failure, "total|paid".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace YazarKasaDll
{
    public class InPos
    {
        class Doc { public int Z, No; public YazarKasa.BelgeTipi Type; public int Lines; public decimal Total, Paid; }

        public string IP = "0.0.0.0";
        public uint APPNO;
        /// <summary>Paper in the register; without it no document starts.</summary>
        public bool PaperOut;

        bool connected, keysBlocked;
        string cashier = "";
        int zNo = 1, receiptNo, ejNo = 1;
        decimal drawer;
        Doc doc;
        readonly List<Doc> journal = new List<Doc>();

        static string Money(decimal d) { return d.ToString("0.00", CultureInfo.InvariantCulture); }

        public YazarKasa.HataKod YazarKasaBaglan(int Port, string Sicil, string KasiyerAdi)
        {
            System.Net.IPAddress address;
            connected = System.Net.IPAddress.TryParse(IP, out address) && Port > 0 && !string.IsNullOrEmpty(Sicil);
            return connected ? YazarKasa.HataKod.Calisiyor : YazarKasa.HataKod.GenelHata;
        }

        public bool ConnectionIsOpen() { return connected; }

        public int YazarKasaBaglantiKapat()
        {
            connected = false;
            return 0;
        }

        public void BlockEcrKeys() { keysBlocked = true; }
        public void UnblockEcrKeys() { keysBlocked = false; }
        public bool KeyBlockStatus() { return keysBlocked; }

        public int YazarKasaKasiyerGiris(string KasiyerAdi)
        {
            if (!connected || string.IsNullOrEmpty(KasiyerAdi)) return -1;
            cashier = KasiyerAdi;
            return 0;
        }

        public bool YazarKasaKagitKontrol() { return !PaperOut; }

        public string YazarKasaBelgeBaslat(YazarKasa.BelgeTipi BT, YazarKasa.BelgeBaslatInfo BBI)
        {
            if (!connected || doc != null) return "-1";
            if (PaperOut) return "-10";
            if (cashier == "") return "-11";
            receiptNo++;
            doc = new Doc { Z = zNo, No = receiptNo, Type = BT };
            return zNo + "|" + receiptNo + "|" + ejNo;
        }

        public string YazarKasaSatis(YazarKasa.YazarKasaSatisParam YKSP)
        {
            if (doc == null) return "-1";
            decimal line = YKSP.Miktar * YKSP.Fiyat;
            line -= (decimal)YKSP.discountAmount + Math.Round(line * (decimal)YKSP.discountRate / 100, 2);
            doc.Total += line;
            doc.Lines++;
            return "0";
        }

        public string YazarKasaFisSonuIndirimiYap(decimal discount)
        {
            if (doc == null || discount > doc.Total) return "-1";
            doc.Total -= discount;
            return "0";
        }

        public string YazarKasaAraToplam()
        {
            return doc == null ? "-1" : Money(doc.Total) + "|" + Money(doc.Paid);
        }

        /// <summary>Z no, receipt no, total, paid and the number of item lines of the open document.</summary>
        public ArrayList YazarKasaSatisDurumu()
        {
            return doc == null ? new ArrayList { zNo, receiptNo, 0m, 0m, 0 } : new ArrayList { doc.Z, doc.No, doc.Total, doc.Paid, doc.Lines };
        }

        public string YazarKasaTahsilat(YazarKasa.YazarKasaTahsilatParam YKTP)
        {
            if (doc == null || YKTP.Tutar <= 0) return "-1";
            doc.Paid += YKTP.Tutar;
            if (YKTP.OdemeTipi == YazarKasa.OdemeTipi.Nakit) drawer += YKTP.Tutar;
            return "0";
        }

        /// <summary>An advance collected for a tax number is a document of its own.</summary>
        public string YazarKasaAvansTahsilat(string VKN, int OdemeTipi, double Toplam, string Mesaj)
        {
            if (!connected || doc != null || string.IsNullOrEmpty(VKN) || Toplam <= 0) return "-1";
            receiptNo++;
            journal.Add(new Doc { Z = zNo, No = receiptNo, Total = (decimal)Toplam, Paid = (decimal)Toplam });
            if (OdemeTipi == (int)YazarKasa.OdemeTipi.Nakit) drawer += (decimal)Toplam;
            return zNo + "|" + receiptNo;
        }

        /// <summary>A return (GPS) document is paid with the payment type its BelgeBaslatInfo carries.</summary>
        public string YazarKasaBelgeKapat(YazarKasa.YazarKasaBelgeKapatParam YKBKP)
        {
            if (doc == null) return "-1";
            if (doc.Type == YazarKasa.BelgeTipi.GPS && YKBKP.BBI != null) doc.Paid = doc.Total;
            if (doc.Paid < doc.Total) return "-1";
            journal.Add(doc);
            doc = null;
            return "0";
        }

        public string YazarKasaBelgeIptal()
        {
            if (doc == null) return "-1";
            string no = doc.Z + "|" + doc.No;
            doc = null;
            return no;
        }

        public bool YazarKasaBelgeIste(string ZNo, string FisNo)
        {
            return journal.Exists(d => d.Z.ToString() == ZNo.TrimStart('0') && d.No.ToString() == FisNo.TrimStart('0'));
        }

        public string YazarKasaCekmeceAc() { return connected ? "0" : "-1"; }

        public int YazarKasaParaAldi(double Tutar)
        {
            if (!connected || doc != null) return -1;
            drawer += (decimal)Tutar;
            return 0;
        }

        public int YazarKasaParaVerdi(double Tutar)
        {
            if (!connected || doc != null || (decimal)Tutar > drawer) return -1;
            drawer -= (decimal)Tutar;
            return 0;
        }

        public int YazarKasaAciklamaYaz(string txtdesc) { return doc == null ? -1 : 0; }

        public int YazarKasaBarkodYaz(string Barcode) { return doc == null ? -1 : 0; }

        public int YazarKasaIslemDurdur() { return connected ? 0 : -1; }

        public int YazarKasaXPrintEJReport(string Personel) { return connected && doc == null ? 0 : -1; }

        public int YazarKasaZPrintEJReport()
        {
            if (!connected || doc != null) return -1;
            zNo++;
            receiptNo = 0;
            return 0;
        }

        public string YazarKasaMaliTarihAralikli(string startDate, string endDate)
        {
            DateTime s, e;
            bool ok = DateTime.TryParse(startDate, out s) & DateTime.TryParse(endDate, out e);
            return connected && ok && s <= e ? "0" : "-1";
        }

        public string YazarKasaBelgeKopyaYazdirZNoFisNo(int Zno, int Fisno, int EkuNo)
        {
            return journal.Exists(d => d.Z == Zno && d.No == Fisno) ? "0" : "-1";
        }
    }
}
