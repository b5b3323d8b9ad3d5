/*
 * Sets the look, position, tab order and numeric limits of this settings form's toggles, labels,
 * inputs, panels and buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    public partial class frmBaglantiAyarlari : System.Windows.Forms.Form
    {
        /// <summary>
        /// The font-size spinner allows 8 to 32 (default 12), and the product box spinners start at
        /// their minimums, 70 and 52.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.chkCallerID.Text = "Caller ID Var / Yok";
            this.chkCallerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkCallerID.TextOnRight = true;
            // 
            // cbsiparisbutonuac
            // 
            this.cbsiparisbutonuac.BackColor = Color.Transparent;
            this.cbsiparisbutonuac.Checked = false;
            this.cbsiparisbutonuac.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbsiparisbutonuac.Dock = DockStyle.Fill;
            this.cbsiparisbutonuac.EllipseBorderColor = Color.Gray;
            this.cbsiparisbutonuac.EllipseColor = Color.White;
            this.cbsiparisbutonuac.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbsiparisbutonuac.Location = new System.Drawing.Point(3, 52);
            this.cbsiparisbutonuac.Name = "cbsiparisbutonuac";
            this.cbsiparisbutonuac.OffBackColor = Color.Gray;
            this.cbsiparisbutonuac.OffTextColor = Color.DimGray;
            this.cbsiparisbutonuac.OffToggleColor = Color.Gainsboro;
            this.cbsiparisbutonuac.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbsiparisbutonuac.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbsiparisbutonuac.OnToggleColor = Color.WhiteSmoke;
            this.cbsiparisbutonuac.Size = new System.Drawing.Size(262, 43);
            this.cbsiparisbutonuac.TabIndex = 344;
            this.cbsiparisbutonuac.Text = "Bu Terminal Sadece Sipaiş Alsın Etiket Yazdırsın";
            this.cbsiparisbutonuac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbsiparisbutonuac.TextOnRight = true;
            // 
            // label40
            // 
            this.label40.BackColor = Color.Transparent;
            this.label40.Dock = DockStyle.Fill;
            this.label40.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label40.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label40.Location = new System.Drawing.Point(271, 98);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(182, 49);
            this.label40.TabIndex = 347;
            this.label40.Text = "Satış Listesi Yazı Boyutu";
            // 
            // dgsatiscellfontsize
            // 
            this.dgsatiscellfontsize.AccessibleDescription = "-";
            this.dgsatiscellfontsize.Dock = DockStyle.Fill;
            this.dgsatiscellfontsize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.dgsatiscellfontsize.ForeColor = Color.Black;
            this.dgsatiscellfontsize.Location = new System.Drawing.Point(459, 101);
            this.dgsatiscellfontsize.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.dgsatiscellfontsize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.dgsatiscellfontsize.Name = "dgsatiscellfontsize";
            this.dgsatiscellfontsize.Size = new System.Drawing.Size(49, 22);
            this.dgsatiscellfontsize.TabIndex = 348;
            this.dgsatiscellfontsize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // cbmamuelqty
            // 
            this.cbmamuelqty.BackColor = Color.Transparent;
            this.cbmamuelqty.Checked = false;
            this.cbmamuelqty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbmamuelqty.Dock = DockStyle.Fill;
            this.cbmamuelqty.EllipseBorderColor = Color.Gray;
            this.cbmamuelqty.EllipseColor = Color.White;
            this.cbmamuelqty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbmamuelqty.Location = new System.Drawing.Point(3, 101);
            this.cbmamuelqty.Name = "cbmamuelqty";
            this.cbmamuelqty.OffBackColor = Color.Gray;
            this.cbmamuelqty.OffTextColor = Color.DimGray;
            this.cbmamuelqty.OffToggleColor = Color.Gainsboro;
            this.cbmamuelqty.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbmamuelqty.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbmamuelqty.OnToggleColor = Color.WhiteSmoke;
            this.cbmamuelqty.Size = new System.Drawing.Size(262, 43);
            this.cbmamuelqty.TabIndex = 191;
            this.cbmamuelqty.Text = "Manuel Miktar Girişine İzin ver";
            this.cbmamuelqty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbmamuelqty.TextOnRight = true;
            // 
            // chSesKullan
            // 
            this.chSesKullan.BackColor = Color.Transparent;
            this.chSesKullan.Checked = false;
            this.chSesKullan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chSesKullan.Dock = DockStyle.Fill;
            this.chSesKullan.EllipseBorderColor = Color.Gray;
            this.chSesKullan.EllipseColor = Color.White;
            this.chSesKullan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chSesKullan.Location = new System.Drawing.Point(3, 150);
            this.chSesKullan.Name = "chSesKullan";
            this.chSesKullan.OffBackColor = Color.Gray;
            this.chSesKullan.OffTextColor = Color.DimGray;
            this.chSesKullan.OffToggleColor = Color.Gainsboro;
            this.chSesKullan.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chSesKullan.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chSesKullan.OnToggleColor = Color.WhiteSmoke;
            this.chSesKullan.Size = new System.Drawing.Size(262, 43);
            this.chSesKullan.TabIndex = 192;
            this.chSesKullan.Text = "Ses Efekti Kullan";
            this.chSesKullan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chSesKullan.TextOnRight = true;
            // 
            // cburungrupyok
            // 
            this.cburungrupyok.BackColor = Color.Transparent;
            this.cburungrupyok.Checked = false;
            this.cburungrupyok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cburungrupyok.Dock = DockStyle.Fill;
            this.cburungrupyok.EllipseBorderColor = Color.Gray;
            this.cburungrupyok.EllipseColor = Color.White;
            this.cburungrupyok.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cburungrupyok.Location = new System.Drawing.Point(3, 199);
            this.cburungrupyok.Name = "cburungrupyok";
            this.cburungrupyok.OffBackColor = Color.Gray;
            this.cburungrupyok.OffTextColor = Color.DimGray;
            this.cburungrupyok.OffToggleColor = Color.Gainsboro;
            this.cburungrupyok.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cburungrupyok.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cburungrupyok.OnToggleColor = Color.WhiteSmoke;
            this.cburungrupyok.Size = new System.Drawing.Size(262, 43);
            this.cburungrupyok.TabIndex = 194;
            this.cburungrupyok.Text = "Ürün Gruplarını Ekrandan Kaldır";
            this.cburungrupyok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cburungrupyok.TextOnRight = true;
            // 
            // cburunyok
            // 
            this.cburunyok.BackColor = Color.Transparent;
            this.cburunyok.Checked = false;
            this.cburunyok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cburunyok.Dock = DockStyle.Fill;
            this.cburunyok.EllipseBorderColor = Color.Gray;
            this.cburunyok.EllipseColor = Color.White;
            this.cburunyok.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cburunyok.Location = new System.Drawing.Point(3, 248);
            this.cburunyok.Name = "cburunyok";
            this.cburunyok.OffBackColor = Color.Gray;
            this.cburunyok.OffTextColor = Color.DimGray;
            this.cburunyok.OffToggleColor = Color.Gainsboro;
            this.cburunyok.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cburunyok.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cburunyok.OnToggleColor = Color.WhiteSmoke;
            this.cburunyok.Size = new System.Drawing.Size(262, 43);
            this.cburunyok.TabIndex = 195;
            this.cburunyok.Text = "Ürün Bulunamadığında Stok Kartı Aç";
            this.cburunyok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cburunyok.TextOnRight = true;
            // 
            // edtmaxiskonto
            // 
            this.edtmaxiskonto.AccessibleDescription = "-";
            this.edtmaxiskonto.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtmaxiskonto.Dock = DockStyle.Top;
            this.edtmaxiskonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtmaxiskonto.ForeColor = Color.Black;
            this.edtmaxiskonto.Location = new System.Drawing.Point(459, 52);
            this.edtmaxiskonto.Name = "edtmaxiskonto";
            this.edtmaxiskonto.Size = new System.Drawing.Size(49, 26);
            this.edtmaxiskonto.TabIndex = 332;
            this.edtmaxiskonto.Text = "0";
            // 
            // label39
            // 
            this.label39.BackColor = Color.Transparent;
            this.label39.Dock = DockStyle.Fill;
            this.label39.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label39.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label39.Location = new System.Drawing.Point(271, 49);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(182, 49);
            this.label39.TabIndex = 343;
            this.label39.Text = "Bir Fişte Yapılacak En Çok İskonto Oranı";
            // 
            // chkyeni
            // 
            this.chkyeni.BackColor = Color.Transparent;
            this.chkyeni.Checked = false;
            this.chkyeni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkyeni.Dock = DockStyle.Fill;
            this.chkyeni.EllipseBorderColor = Color.Gray;
            this.chkyeni.EllipseColor = Color.White;
            this.chkyeni.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkyeni.Location = new System.Drawing.Point(3, 297);
            this.chkyeni.Name = "chkyeni";
            this.chkyeni.OffBackColor = Color.Gray;
            this.chkyeni.OffTextColor = Color.DimGray;
            this.chkyeni.OffToggleColor = Color.Gainsboro;
            this.chkyeni.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkyeni.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkyeni.OnToggleColor = Color.WhiteSmoke;
            this.chkyeni.Size = new System.Drawing.Size(262, 43);
            this.chkyeni.TabIndex = 334;
            this.chkyeni.Text = "Yeni Butonu  Satış Varsa İPTAL oluştursun";
            this.chkyeni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkyeni.TextOnRight = true;
            // 
            // cbsatisiskonto
            // 
            this.cbsatisiskonto.BackColor = Color.Transparent;
            this.cbsatisiskonto.Checked = false;
            this.cbsatisiskonto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbsatisiskonto.Dock = DockStyle.Fill;
            this.cbsatisiskonto.EllipseBorderColor = Color.Gray;
            this.cbsatisiskonto.EllipseColor = Color.White;
            this.cbsatisiskonto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbsatisiskonto.Location = new System.Drawing.Point(3, 346);
            this.cbsatisiskonto.Name = "cbsatisiskonto";
            this.cbsatisiskonto.OffBackColor = Color.Gray;
            this.cbsatisiskonto.OffTextColor = Color.DimGray;
            this.cbsatisiskonto.OffToggleColor = Color.Gainsboro;
            this.cbsatisiskonto.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbsatisiskonto.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbsatisiskonto.OnToggleColor = Color.WhiteSmoke;
            this.cbsatisiskonto.Size = new System.Drawing.Size(262, 43);
            this.cbsatisiskonto.TabIndex = 335;
            this.cbsatisiskonto.Text = "Ürün İskontosu Yapabilsin";
            this.cbsatisiskonto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbsatisiskonto.TextOnRight = true;
            // 
            // label37
            // 
            this.label37.BackColor = Color.Transparent;
            this.label37.Dock = DockStyle.Fill;
            this.label37.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label37.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label37.Location = new System.Drawing.Point(271, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(182, 49);
            this.label37.TabIndex = 337;
            this.label37.Text = "Ürün Kutu Genişlik /Yükseklik";
            // 
            // cbkantinuygulamasi
            // 
            this.cbkantinuygulamasi.BackColor = Color.Transparent;
            this.cbkantinuygulamasi.Checked = false;
            this.cbkantinuygulamasi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbkantinuygulamasi.Dock = DockStyle.Fill;
            this.cbkantinuygulamasi.EllipseBorderColor = Color.Gray;
            this.cbkantinuygulamasi.EllipseColor = Color.White;
            this.cbkantinuygulamasi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbkantinuygulamasi.Location = new System.Drawing.Point(3, 600);
            this.cbkantinuygulamasi.Name = "cbkantinuygulamasi";
            this.cbkantinuygulamasi.OffBackColor = Color.Gray;
            this.cbkantinuygulamasi.OffTextColor = Color.DimGray;
            this.cbkantinuygulamasi.OffToggleColor = Color.Gainsboro;
            this.cbkantinuygulamasi.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbkantinuygulamasi.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbkantinuygulamasi.OnToggleColor = Color.WhiteSmoke;
            this.cbkantinuygulamasi.Size = new System.Drawing.Size(262, 21);
            this.cbkantinuygulamasi.TabIndex = 345;
            this.cbkantinuygulamasi.Text = "Bu Terminal Kantin Uygulaması Olarak Çalışsın";
            this.cbkantinuygulamasi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbkantinuygulamasi.TextOnRight = true;
            // 
            // cbkisayolfiyatyok
            // 
            this.cbkisayolfiyatyok.BackColor = Color.Transparent;
            this.cbkisayolfiyatyok.Checked = false;
            this.cbkisayolfiyatyok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbkisayolfiyatyok.Dock = DockStyle.Fill;
            this.cbkisayolfiyatyok.EllipseBorderColor = Color.Gray;
            this.cbkisayolfiyatyok.EllipseColor = Color.White;
            this.cbkisayolfiyatyok.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbkisayolfiyatyok.Location = new System.Drawing.Point(3, 395);
            this.cbkisayolfiyatyok.Name = "cbkisayolfiyatyok";
            this.cbkisayolfiyatyok.OffBackColor = Color.Gray;
            this.cbkisayolfiyatyok.OffTextColor = Color.DimGray;
            this.cbkisayolfiyatyok.OffToggleColor = Color.Gainsboro;
            this.cbkisayolfiyatyok.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbkisayolfiyatyok.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbkisayolfiyatyok.OnToggleColor = Color.WhiteSmoke;
            this.cbkisayolfiyatyok.Size = new System.Drawing.Size(262, 43);
            this.cbkisayolfiyatyok.TabIndex = 339;
            this.cbkisayolfiyatyok.Text = "Ürün  Kısa Yollarında Fiyat Yok";
            this.cbkisayolfiyatyok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbkisayolfiyatyok.TextOnRight = true;
            // 
            // chmmanuelprice
            // 
            this.chmmanuelprice.BackColor = Color.Transparent;
            this.chmmanuelprice.Checked = false;
            this.chmmanuelprice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chmmanuelprice.Dock = DockStyle.Fill;
            this.chmmanuelprice.EllipseBorderColor = Color.Gray;
            this.chmmanuelprice.EllipseColor = Color.White;
            this.chmmanuelprice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chmmanuelprice.Location = new System.Drawing.Point(3, 572);
            this.chmmanuelprice.Name = "chmmanuelprice";
            this.chmmanuelprice.OffBackColor = Color.Gray;
            this.chmmanuelprice.OffTextColor = Color.DimGray;
            this.chmmanuelprice.OffToggleColor = Color.Gainsboro;
            this.chmmanuelprice.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chmmanuelprice.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chmmanuelprice.OnToggleColor = Color.WhiteSmoke;
            this.chmmanuelprice.Size = new System.Drawing.Size(262, 22);
            this.chmmanuelprice.TabIndex = 190;
            this.chmmanuelprice.Text = "Manuel Fiyat Girişine İzin ver";
            this.chmmanuelprice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chmmanuelprice.TextOnRight = true;
            // 
            // cbYeniKayitCariSec
            // 
            this.cbYeniKayitCariSec.BackColor = Color.Transparent;
            this.cbYeniKayitCariSec.Checked = false;
            this.cbYeniKayitCariSec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbYeniKayitCariSec.Dock = DockStyle.Fill;
            this.cbYeniKayitCariSec.EllipseBorderColor = Color.Gray;
            this.cbYeniKayitCariSec.EllipseColor = Color.White;
            this.cbYeniKayitCariSec.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbYeniKayitCariSec.Location = new System.Drawing.Point(3, 542);
            this.cbYeniKayitCariSec.Name = "cbYeniKayitCariSec";
            this.cbYeniKayitCariSec.OffBackColor = Color.Gray;
            this.cbYeniKayitCariSec.OffTextColor = Color.DimGray;
            this.cbYeniKayitCariSec.OffToggleColor = Color.Gainsboro;
            this.cbYeniKayitCariSec.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbYeniKayitCariSec.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbYeniKayitCariSec.OnToggleColor = Color.WhiteSmoke;
            this.cbYeniKayitCariSec.Size = new System.Drawing.Size(262, 24);
            this.cbYeniKayitCariSec.TabIndex = 342;
            this.cbYeniKayitCariSec.Text = "Yeni Kayıtta Cari Seçimi İle Başla";
            this.cbYeniKayitCariSec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbYeniKayitCariSec.TextOnRight = true;
            // 
            // cbturkceyazdirma
            // 
            this.cbturkceyazdirma.BackColor = Color.Transparent;
            this.cbturkceyazdirma.Checked = false;
            this.cbturkceyazdirma.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbturkceyazdirma.Dock = DockStyle.Fill;
            this.cbturkceyazdirma.EllipseBorderColor = Color.Gray;
            this.cbturkceyazdirma.EllipseColor = Color.White;
            this.cbturkceyazdirma.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbturkceyazdirma.Location = new System.Drawing.Point(3, 444);
            this.cbturkceyazdirma.Name = "cbturkceyazdirma";
            this.cbturkceyazdirma.OffBackColor = Color.Gray;
            this.cbturkceyazdirma.OffTextColor = Color.DimGray;
            this.cbturkceyazdirma.OffToggleColor = Color.Gainsboro;
            this.cbturkceyazdirma.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbturkceyazdirma.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbturkceyazdirma.OnToggleColor = Color.WhiteSmoke;
            this.cbturkceyazdirma.Size = new System.Drawing.Size(262, 43);
            this.cbturkceyazdirma.TabIndex = 340;
            this.cbturkceyazdirma.Text = "Yazdırırken Türkçe Harfleri Kaldır";
            this.cbturkceyazdirma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbturkceyazdirma.TextOnRight = true;
            // 
            // cbaciliskisayol
            // 
            this.cbaciliskisayol.BackColor = Color.Transparent;
            this.cbaciliskisayol.Checked = false;
            this.cbaciliskisayol.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbaciliskisayol.Dock = DockStyle.Fill;
            this.cbaciliskisayol.EllipseBorderColor = Color.Gray;
            this.cbaciliskisayol.EllipseColor = Color.White;
            this.cbaciliskisayol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbaciliskisayol.Location = new System.Drawing.Point(3, 493);
            this.cbaciliskisayol.Name = "cbaciliskisayol";
            this.cbaciliskisayol.OffBackColor = Color.Gray;
            this.cbaciliskisayol.OffTextColor = Color.DimGray;
            this.cbaciliskisayol.OffToggleColor = Color.Gainsboro;
            this.cbaciliskisayol.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbaciliskisayol.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbaciliskisayol.OnToggleColor = Color.WhiteSmoke;
            this.cbaciliskisayol.Size = new System.Drawing.Size(262, 43);
            this.cbaciliskisayol.TabIndex = 341;
            this.cbaciliskisayol.Text = "Açılışta Ürün Kısayollarını Yükle";
            this.cbaciliskisayol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbaciliskisayol.TextOnRight = true;
            // 
            // cbmiktarnodecimal
            // 
            this.cbmiktarnodecimal.BackColor = Color.Transparent;
            this.cbmiktarnodecimal.Checked = false;
            this.cbmiktarnodecimal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbmiktarnodecimal.Dock = DockStyle.Fill;
            this.cbmiktarnodecimal.EllipseBorderColor = Color.Gray;
            this.cbmiktarnodecimal.EllipseColor = Color.White;
            this.cbmiktarnodecimal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbmiktarnodecimal.Location = new System.Drawing.Point(271, 150);
            this.cbmiktarnodecimal.Name = "cbmiktarnodecimal";
            this.cbmiktarnodecimal.OffBackColor = Color.Gray;
            this.cbmiktarnodecimal.OffTextColor = Color.DimGray;
            this.cbmiktarnodecimal.OffToggleColor = Color.Gainsboro;
            this.cbmiktarnodecimal.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbmiktarnodecimal.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbmiktarnodecimal.OnToggleColor = Color.WhiteSmoke;
            this.cbmiktarnodecimal.Size = new System.Drawing.Size(182, 43);
            this.cbmiktarnodecimal.TabIndex = 349;
            this.cbmiktarnodecimal.Text = "Listede Miktar Küsüratı Yok";
            this.cbmiktarnodecimal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbmiktarnodecimal.TextOnRight = true;
            // 
            // cbmusteriEkraniKullan
            // 
            this.cbmusteriEkraniKullan.BackColor = Color.Transparent;
            this.cbmusteriEkraniKullan.Checked = false;
            this.cbmusteriEkraniKullan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbmusteriEkraniKullan.Dock = DockStyle.Fill;
            this.cbmusteriEkraniKullan.EllipseBorderColor = Color.Gray;
            this.cbmusteriEkraniKullan.EllipseColor = Color.White;
            this.cbmusteriEkraniKullan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbmusteriEkraniKullan.Location = new System.Drawing.Point(271, 199);
            this.cbmusteriEkraniKullan.Name = "cbmusteriEkraniKullan";
            this.cbmusteriEkraniKullan.OffBackColor = Color.Gray;
            this.cbmusteriEkraniKullan.OffTextColor = Color.DimGray;
            this.cbmusteriEkraniKullan.OffToggleColor = Color.Gainsboro;
            this.cbmusteriEkraniKullan.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbmusteriEkraniKullan.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbmusteriEkraniKullan.OnToggleColor = Color.WhiteSmoke;
            this.cbmusteriEkraniKullan.Size = new System.Drawing.Size(182, 43);
            this.cbmusteriEkraniKullan.TabIndex = 350;
            this.cbmusteriEkraniKullan.Text = "2.Monitör Müşteri Ekranı";
            this.cbmusteriEkraniKullan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbmusteriEkraniKullan.TextOnRight = true;
            // 
            // cbdaralitart
            // 
            this.cbdaralitart.BackColor = Color.Transparent;
            this.cbdaralitart.Checked = false;
            this.cbdaralitart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbdaralitart.Dock = DockStyle.Fill;
            this.cbdaralitart.EllipseBorderColor = Color.Gray;
            this.cbdaralitart.EllipseColor = Color.White;
            this.cbdaralitart.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbdaralitart.Location = new System.Drawing.Point(271, 248);
            this.cbdaralitart.Name = "cbdaralitart";
            this.cbdaralitart.OffBackColor = Color.Gray;
            this.cbdaralitart.OffTextColor = Color.DimGray;
            this.cbdaralitart.OffToggleColor = Color.Gainsboro;
            this.cbdaralitart.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbdaralitart.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbdaralitart.OnToggleColor = Color.WhiteSmoke;
            this.cbdaralitart.Size = new System.Drawing.Size(182, 43);
            this.cbdaralitart.TabIndex = 351;
            this.cbdaralitart.Text = "Sürekli Daralı Tartım Yap";
            this.cbdaralitart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbdaralitart.TextOnRight = true;
            // 
            // cbstokYazicilariniKullan
            // 
            this.cbstokYazicilariniKullan.BackColor = Color.Transparent;
            this.cbstokYazicilariniKullan.Checked = false;
            this.cbstokYazicilariniKullan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbstokYazicilariniKullan.Dock = DockStyle.Fill;
            this.cbstokYazicilariniKullan.EllipseBorderColor = Color.Gray;
            this.cbstokYazicilariniKullan.EllipseColor = Color.White;
            this.cbstokYazicilariniKullan.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbstokYazicilariniKullan.Location = new System.Drawing.Point(271, 297);
            this.cbstokYazicilariniKullan.Name = "cbstokYazicilariniKullan";
            this.cbstokYazicilariniKullan.OffBackColor = Color.Gray;
            this.cbstokYazicilariniKullan.OffTextColor = Color.DimGray;
            this.cbstokYazicilariniKullan.OffToggleColor = Color.Gainsboro;
            this.cbstokYazicilariniKullan.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbstokYazicilariniKullan.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbstokYazicilariniKullan.OnToggleColor = Color.WhiteSmoke;
            this.cbstokYazicilariniKullan.Size = new System.Drawing.Size(182, 43);
            this.cbstokYazicilariniKullan.TabIndex = 352;
            this.cbstokYazicilariniKullan.Text = "Stokları Yazıcılarına yazdır";
            this.cbstokYazicilariniKullan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbstokYazicilariniKullan.TextOnRight = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chSalesRowDelete, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.panel6, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel8, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.panel12, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Right;
            this.tableLayoutPanel2.DrawVerticalLines = true;
            this.tableLayoutPanel2.FormBorderColor = SystemColors.ControlDark;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(511, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 22.69289F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 14.82602F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 30.1059F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 18.60817F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 13.76702F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 11F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(319, 754);
            this.tableLayoutPanel2.TabIndex = 350;
            this.tableLayoutPanel2.UseDarkTheme = false;
            // 
            // chSalesRowDelete
            // 
            this.chSalesRowDelete.BackColor = Color.Transparent;
            this.chSalesRowDelete.Checked = false;
            this.chSalesRowDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chSalesRowDelete.Dock = DockStyle.Top;
            this.chSalesRowDelete.EllipseBorderColor = Color.Gray;
            this.chSalesRowDelete.EllipseColor = Color.White;
            this.chSalesRowDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chSalesRowDelete.Location = new System.Drawing.Point(3, 675);
            this.chSalesRowDelete.Name = "chSalesRowDelete";
            this.chSalesRowDelete.OffBackColor = Color.Gray;
            this.chSalesRowDelete.OffTextColor = Color.DimGray;
            this.chSalesRowDelete.OffToggleColor = Color.Gainsboro;
            this.chSalesRowDelete.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chSalesRowDelete.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chSalesRowDelete.OnToggleColor = Color.WhiteSmoke;
            this.chSalesRowDelete.Size = new System.Drawing.Size(313, 19);
            this.chSalesRowDelete.TabIndex = 352;
            this.chSalesRowDelete.Text = "Satır İptallari Silinmesin";
            this.chSalesRowDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chSalesRowDelete.TextOnRight = true;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.WhiteSmoke;
            this.panel6.Controls.Add(this.button1);
            this.panel6.Controls.Add(this.label42);
            this.panel6.Controls.Add(this.edtlokasyoncihazId);
            this.panel6.Controls.Add(this.label41);
            this.panel6.Controls.Add(this.edtOflineDosyaPath);
            this.panel6.Location = new System.Drawing.Point(3, 450);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(313, 117);
            this.panel6.TabIndex = 190;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(334, 23);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(29, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label42
            // 
            this.label42.BackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label42.ForeColor = Color.LightGray;
            this.label42.Location = new System.Drawing.Point(8, 52);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(320, 30);
            this.label42.TabIndex = 2;
            this.label42.Text = "Bu Lokasyonda Çalışan Diğer Cihazların Terminal Numaraları\r\nBu Terminal Hariç Yaz" +
    "ılmalıdır Örn: 9,10,11\r\n";
            this.label42.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // edtlokasyoncihazId
            // 
            this.edtlokasyoncihazId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtlokasyoncihazId.ForeColor = Color.Black;
            this.edtlokasyoncihazId.Location = new System.Drawing.Point(11, 85);
            this.edtlokasyoncihazId.MaxLength = 500;
            this.edtlokasyoncihazId.Name = "edtlokasyoncihazId";
            this.edtlokasyoncihazId.Size = new System.Drawing.Size(317, 26);
            this.edtlokasyoncihazId.TabIndex = 1;
            // 
            // label41
            // 
            this.label41.BackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label41.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label41.ForeColor = Color.LightGray;
            this.label41.Location = new System.Drawing.Point(8, 1);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(320, 20);
            this.label41.TabIndex = 0;
            this.label41.Text = "Ofline Dosya Yolu(Kantin Uygulması)";
            this.label41.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // edtOflineDosyaPath
            // 
            this.edtOflineDosyaPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtOflineDosyaPath.ForeColor = Color.Black;
            this.edtOflineDosyaPath.Location = new System.Drawing.Point(11, 23);
            this.edtOflineDosyaPath.MaxLength = 500;
            this.edtOflineDosyaPath.Name = "edtOflineDosyaPath";
            this.edtOflineDosyaPath.Size = new System.Drawing.Size(317, 26);
            this.edtOflineDosyaPath.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.WhiteSmoke;
            this.panel5.Controls.Add(this.lollipopButton8);
            this.panel5.Controls.Add(this.lollipopLabel1);
            this.panel5.Controls.Add(this.edtReklamImagePath);
            this.panel5.Controls.Add(this.btnhelp);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.txthelp);
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(313, 144);
            this.panel5.TabIndex = 193;
            // 
            // lollipopButton8
            // 
            this.lollipopButton8.BackColor = Color.WhiteSmoke;
            this.lollipopButton8.BackgroundColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lollipopButton8.BorderColor = Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lollipopButton8.BorderRadius = 6;
            this.lollipopButton8.BorderSize = 1;
            this.lollipopButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton8.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lollipopButton8.ForeColor = Color.Black;
            this.lollipopButton8.HoverBackColor = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.lollipopButton8.HoverBorderColor = Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.lollipopButton8.HoverIconColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lollipopButton8.HoverTextColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lollipopButton8.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            this.lollipopButton8.IconColor = Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lollipopButton8.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Center;
            this.lollipopButton8.IconSize = 24;
            this.lollipopButton8.IconSpacing = 8;
            this.lollipopButton8.Location = new System.Drawing.Point(284, 100);
            this.lollipopButton8.Name = "lollipopButton8";
            this.lollipopButton8.PressedBackColor = Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lollipopButton8.PressedBorderColor = Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.lollipopButton8.PressedTextColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lollipopButton8.Size = new System.Drawing.Size(28, 41);
            this.lollipopButton8.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.lollipopButton8.TabIndex = 145;
            this.lollipopButton8.Text = "...";
            this.lollipopButton8.TextColor = Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lollipopButton8.Click += new System.EventHandler(this.lollipopButton8_Click);
            // 
            // lollipopLabel1
            // 
            this.lollipopLabel1.BackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.lollipopLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel1.ForeColor = Color.LightGray;
            this.lollipopLabel1.Location = new System.Drawing.Point(8, 80);
            this.lollipopLabel1.Name = "lollipopLabel1";
            this.lollipopLabel1.Size = new System.Drawing.Size(302, 20);
            this.lollipopLabel1.TabIndex = 143;
            this.lollipopLabel1.Text = "Rekam Dosya Klasorü(jpg;png)";
            this.lollipopLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // edtReklamImagePath
            // 
            this.edtReklamImagePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtReklamImagePath.ForeColor = Color.Black;
            this.edtReklamImagePath.Location = new System.Drawing.Point(11, 106);
            this.edtReklamImagePath.MaxLength = 500;
            this.edtReklamImagePath.Multiline = true;
            this.edtReklamImagePath.Name = "edtReklamImagePath";
            this.edtReklamImagePath.Size = new System.Drawing.Size(272, 35);
            this.edtReklamImagePath.TabIndex = 144;
            // 
            // btnhelp
            // 
            this.btnhelp.BackColor = Color.WhiteSmoke;
            this.btnhelp.BackgroundColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btnhelp.BorderColor = Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnhelp.BorderRadius = 6;
            this.btnhelp.BorderSize = 1;
            this.btnhelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnhelp.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnhelp.ForeColor = Color.Black;
            this.btnhelp.HoverBackColor = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.btnhelp.HoverBorderColor = Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.btnhelp.HoverIconColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.btnhelp.HoverTextColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.btnhelp.IconChar = FontAwesome.Sharp.IconChar.FolderOpen;
            this.btnhelp.IconColor = Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnhelp.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Center;
            this.btnhelp.IconSize = 24;
            this.btnhelp.IconSpacing = 8;
            this.btnhelp.Location = new System.Drawing.Point(284, 25);
            this.btnhelp.Name = "btnhelp";
            this.btnhelp.PressedBackColor = Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.btnhelp.PressedBorderColor = Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnhelp.PressedTextColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnhelp.Size = new System.Drawing.Size(28, 52);
            this.btnhelp.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.btnhelp.TabIndex = 142;
            this.btnhelp.Text = "...";
            this.btnhelp.TextColor = Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnhelp.Click += new System.EventHandler(this.btnhelp_Click);
            // 
            // label6
            // 
            this.label6.BackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.ForeColor = Color.LightGray;
            this.label6.Location = new System.Drawing.Point(8, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(302, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Yardım Program Dosya Yolu";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txthelp
            // 
            this.txthelp.Enabled = false;
            this.txthelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txthelp.ForeColor = Color.Black;
            this.txthelp.Location = new System.Drawing.Point(11, 27);
            this.txthelp.MaxLength = 500;
            this.txthelp.Multiline = true;
            this.txthelp.Name = "txthelp";
            this.txthelp.Size = new System.Drawing.Size(272, 50);
            this.txthelp.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.WhiteSmoke;
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.edtvfdSatir1);
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.edtvfdSatir2);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Location = new System.Drawing.Point(3, 153);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(313, 89);
            this.panel2.TabIndex = 0;
            // 
            // label31
            // 
            this.label31.BackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.label31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label31.ForeColor = Color.LightGray;
            this.label31.Location = new System.Drawing.Point(8, 1);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(320, 20);
            this.label31.TabIndex = 0;
            this.label31.Text = "Müşteri Göstergesi";
            this.label31.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // edtvfdSatir1
            // 
            this.edtvfdSatir1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtvfdSatir1.ForeColor = Color.Black;
            this.edtvfdSatir1.Location = new System.Drawing.Point(84, 27);
            this.edtvfdSatir1.MaxLength = 20;
            this.edtvfdSatir1.Name = "edtvfdSatir1";
            this.edtvfdSatir1.Size = new System.Drawing.Size(244, 26);
            this.edtvfdSatir1.TabIndex = 0;
            // 
            // label30
            // 
            this.label30.BackColor = Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label30.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label30.Location = new System.Drawing.Point(8, 59);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(55, 20);
            this.label30.TabIndex = 1;
            this.label30.Text = "2.Satır";
            // 
            // edtvfdSatir2
            // 
            this.edtvfdSatir2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtvfdSatir2.ForeColor = Color.Black;
            this.edtvfdSatir2.Location = new System.Drawing.Point(84, 59);
            this.edtvfdSatir2.MaxLength = 20;
            this.edtvfdSatir2.Name = "edtvfdSatir2";
            this.edtvfdSatir2.Size = new System.Drawing.Size(244, 26);
            this.edtvfdSatir2.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.BackColor = Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label29.ForeColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label29.Location = new System.Drawing.Point(8, 30);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(55, 20);
            this.label29.TabIndex = 2;
            this.label29.Text = "1.Satır";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lollipopButton3);
            this.panel8.Controls.Add(this.lollipopButton4);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 573);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(313, 85);
            this.panel8.TabIndex = 194;
            // 
            // lollipopButton3
            // 
            this.lollipopButton3.BackColor = Color.WhiteSmoke;
            this.lollipopButton3.BackgroundColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lollipopButton3.BorderColor = Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lollipopButton3.BorderRadius = 6;
            this.lollipopButton3.BorderSize = 1;
            this.lollipopButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopButton3.ForeColor = Color.Black;
            this.lollipopButton3.HoverBackColor = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.lollipopButton3.HoverBorderColor = Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.lollipopButton3.HoverIconColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lollipopButton3.HoverTextColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lollipopButton3.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            this.lollipopButton3.IconColor = Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(83)))), ((int)(((byte)(79)))));
            this.lollipopButton3.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.lollipopButton3.IconSize = 24;
            this.lollipopButton3.IconSpacing = 8;
            this.lollipopButton3.Location = new System.Drawing.Point(183, 8);
            this.lollipopButton3.Name = "lollipopButton3";
            this.lollipopButton3.PressedBackColor = Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lollipopButton3.PressedBorderColor = Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.lollipopButton3.PressedTextColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lollipopButton3.Size = new System.Drawing.Size(99, 67);
            this.lollipopButton3.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.lollipopButton3.TabIndex = 15;
            this.lollipopButton3.Text = "Vazgeç";
            this.lollipopButton3.TextColor = Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lollipopButton3.Click += new System.EventHandler(this.btnGeri5_Click);
            // 
            // lollipopButton4
            // 
            this.lollipopButton4.BackColor = Color.WhiteSmoke;
            this.lollipopButton4.BackgroundColor = Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lollipopButton4.BorderColor = Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lollipopButton4.BorderRadius = 6;
            this.lollipopButton4.BorderSize = 1;
            this.lollipopButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopButton4.ForeColor = Color.Black;
            this.lollipopButton4.HoverBackColor = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.lollipopButton4.HoverBorderColor = Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.lollipopButton4.HoverIconColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lollipopButton4.HoverTextColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lollipopButton4.IconChar = FontAwesome.Sharp.IconChar.Save;
            this.lollipopButton4.IconColor = Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(184)))), ((int)(((byte)(92)))));
            this.lollipopButton4.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.lollipopButton4.IconSize = 24;
            this.lollipopButton4.IconSpacing = 8;
            this.lollipopButton4.Location = new System.Drawing.Point(35, 8);
            this.lollipopButton4.Name = "lollipopButton4";
            this.lollipopButton4.PressedBackColor = Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lollipopButton4.PressedBorderColor = Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.lollipopButton4.PressedTextColor = Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lollipopButton4.Size = new System.Drawing.Size(99, 67);
            // 
            // cbkartokuyucu
            // 
            this.cbkartokuyucu.BackColor = Color.Transparent;
            this.cbkartokuyucu.Checked = false;
            this.cbkartokuyucu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbkartokuyucu.Dock = DockStyle.Fill;
            this.cbkartokuyucu.EllipseBorderColor = Color.Gray;
            this.cbkartokuyucu.EllipseColor = Color.White;
            this.cbkartokuyucu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbkartokuyucu.Location = new System.Drawing.Point(271, 627);
            this.cbkartokuyucu.Name = "cbkartokuyucu";
            this.cbkartokuyucu.OffBackColor = Color.Gray;
            this.cbkartokuyucu.OffTextColor = Color.DimGray;
            this.cbkartokuyucu.OffToggleColor = Color.Gainsboro;
            this.cbkartokuyucu.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbkartokuyucu.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbkartokuyucu.OnToggleColor = Color.WhiteSmoke;
            this.cbkartokuyucu.Size = new System.Drawing.Size(182, 124);
            this.cbkartokuyucu.TabIndex = 357;
            this.cbkartokuyucu.Text = "Kart Okuyucu Var";
            this.cbkartokuyucu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbkartokuyucu.TextOnRight = true;
            // 
            // cbacilistaotomatikcalis
            // 
            this.cbacilistaotomatikcalis.BackColor = Color.Transparent;
            this.cbacilistaotomatikcalis.Checked = false;
            this.cbacilistaotomatikcalis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbacilistaotomatikcalis.Dock = DockStyle.Fill;
            this.cbacilistaotomatikcalis.EllipseBorderColor = Color.Gray;
            this.cbacilistaotomatikcalis.EllipseColor = Color.White;
            this.cbacilistaotomatikcalis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbacilistaotomatikcalis.Location = new System.Drawing.Point(271, 444);
            this.cbacilistaotomatikcalis.Name = "cbacilistaotomatikcalis";
            this.cbacilistaotomatikcalis.OffBackColor = Color.Gray;
            this.cbacilistaotomatikcalis.OffTextColor = Color.DimGray;
            this.cbacilistaotomatikcalis.OffToggleColor = Color.Gainsboro;
            this.cbacilistaotomatikcalis.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbacilistaotomatikcalis.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.cbacilistaotomatikcalis.OnToggleColor = Color.WhiteSmoke;
            this.cbacilistaotomatikcalis.Size = new System.Drawing.Size(182, 43);
            this.cbacilistaotomatikcalis.TabIndex = 346;
            this.cbacilistaotomatikcalis.Text = "Program Açılışta Başlasın";
            this.cbacilistaotomatikcalis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbacilistaotomatikcalis.TextOnRight = true;
            this.cbacilistaotomatikcalis.CheckedChanged += new System.EventHandler(this.cbacilistaotomatikcalis_CheckedChanged);
            // 
            // chResimAlma
            // 
            this.chResimAlma.BackColor = Color.Transparent;
            this.chResimAlma.Checked = false;
            this.chResimAlma.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chResimAlma.Dock = DockStyle.Fill;
            this.chResimAlma.EllipseBorderColor = Color.Gray;
            this.chResimAlma.EllipseColor = Color.White;
            this.chResimAlma.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chResimAlma.Location = new System.Drawing.Point(271, 493);
            this.chResimAlma.Name = "chResimAlma";
            this.chResimAlma.OffBackColor = Color.Gray;
            this.chResimAlma.OffTextColor = Color.DimGray;
            this.chResimAlma.OffToggleColor = Color.Gainsboro;
            this.chResimAlma.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chResimAlma.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chResimAlma.OnToggleColor = Color.WhiteSmoke;
            this.chResimAlma.Size = new System.Drawing.Size(182, 43);
            this.chResimAlma.TabIndex = 358;
            this.chResimAlma.Text = "Veri Alırken Resim Alma";
            this.chResimAlma.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chResimAlma.TextOnRight = true;
            // 
            // chVardiyaliCalis
            // 
            this.chVardiyaliCalis.BackColor = Color.Transparent;
            this.chVardiyaliCalis.Checked = false;
            this.chVardiyaliCalis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chVardiyaliCalis.Dock = DockStyle.Fill;
            this.chVardiyaliCalis.EllipseBorderColor = Color.Gray;
            this.chVardiyaliCalis.EllipseColor = Color.White;
            this.chVardiyaliCalis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chVardiyaliCalis.Location = new System.Drawing.Point(271, 572);
            this.chVardiyaliCalis.Name = "chVardiyaliCalis";
            this.chVardiyaliCalis.OffBackColor = Color.Gray;
            this.chVardiyaliCalis.OffTextColor = Color.DimGray;
            this.chVardiyaliCalis.OffToggleColor = Color.Gainsboro;
            this.chVardiyaliCalis.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chVardiyaliCalis.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chVardiyaliCalis.OnToggleColor = Color.WhiteSmoke;
            this.chVardiyaliCalis.Size = new System.Drawing.Size(182, 22);
            this.chVardiyaliCalis.TabIndex = 360;
            this.chVardiyaliCalis.Text = "Vardiyalı Çalış";
            this.chVardiyaliCalis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chVardiyaliCalis.TextOnRight = true;
            // 
            // chkurekrani
            // 
            this.chkurekrani.BackColor = Color.Transparent;
            this.chkurekrani.Checked = false;
            this.chkurekrani.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkurekrani.Dock = DockStyle.Fill;
            this.chkurekrani.EllipseBorderColor = Color.Gray;
            this.chkurekrani.EllipseColor = Color.White;
            this.chkurekrani.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkurekrani.Location = new System.Drawing.Point(271, 600);
            this.chkurekrani.Name = "chkurekrani";
            this.chkurekrani.OffBackColor = Color.Gray;
            this.chkurekrani.OffTextColor = Color.DimGray;
            this.chkurekrani.OffToggleColor = Color.Gainsboro;
            this.chkurekrani.OnBackColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkurekrani.OnTextColor = Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(41)))), ((int)(((byte)(59)))));
            this.chkurekrani.OnToggleColor = Color.WhiteSmoke;
            this.chkurekrani.Size = new System.Drawing.Size(182, 21);
            this.chkurekrani.TabIndex = 361;
            this.chkurekrani.Text = "Kur Ekranı Gelsin";
            this.chkurekrani.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkurekrani.TextOnRight = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.edturunkutugenislik);
            this.panel10.Controls.Add(this.edturunkutu);
            this.panel10.Dock = DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(459, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(49, 43);
            this.panel10.TabIndex = 353;
            // 
            // edturunkutugenislik
            // 
            this.edturunkutugenislik.AccessibleDescription = "-";
            this.edturunkutugenislik.BorderStyle = BorderStyle.FixedSingle;
            this.edturunkutugenislik.Dock = DockStyle.Bottom;
            this.edturunkutugenislik.Font = new System.Drawing.Font("Tahoma", 8F);
            this.edturunkutugenislik.ForeColor = Color.Black;
            this.edturunkutugenislik.Location = new System.Drawing.Point(0, 23);
            this.edturunkutugenislik.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.edturunkutugenislik.Minimum = new decimal(new int[] {
            52,
            0,
            0,
            0});
            this.edturunkutugenislik.Name = "edturunkutugenislik";
            this.edturunkutugenislik.Size = new System.Drawing.Size(49, 20);
            this.edturunkutugenislik.TabIndex = 339;
            this.edturunkutugenislik.Value = new decimal(new int[] {
            52,
            0,
            0,
            0});
            // 
            // edturunkutu
            // 
            this.edturunkutu.AccessibleDescription = "-";
            this.edturunkutu.BorderStyle = BorderStyle.FixedSingle;
            this.edturunkutu.Dock = DockStyle.Top;
            this.edturunkutu.Font = new System.Drawing.Font("Tahoma", 8F);
            this.edturunkutu.ForeColor = Color.Black;
            this.edturunkutu.Location = new System.Drawing.Point(0, 0);
            this.edturunkutu.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.edturunkutu.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.edturunkutu.Name = "edturunkutu";
            this.edturunkutu.Size = new System.Drawing.Size(49, 20);
            this.edturunkutu.TabIndex = 338;
            this.edturunkutu.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
        }
    }
}
