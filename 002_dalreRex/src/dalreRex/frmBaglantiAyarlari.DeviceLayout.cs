/*
 * Lays out part of the connection settings form: a panel of option toggles, a fifteen-row grid of
 * device port and scale fields, and save and cancel buttons.
 */
using System.Drawing;
using System.Windows.Forms;



namespace dalreRex
{
    public partial class frmBaglantiAyarlari : Form
    {
        /// <summary>
        /// Assigns properties, children and click handlers only; it creates no controls, so every
        /// control it touches must already exist before it runs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            lollipopButton4.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal; // Başlangıçta Normal Stil
            lollipopButton4.TabIndex = 14;
            lollipopButton4.Text = "Kaydet";
            lollipopButton4.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            lollipopButton4.Click += new System.EventHandler(this.btnKaydet_Click);
            this.panel12.Controls.Add(this.chkUseNumarator);
            this.panel12.Controls.Add(this.chkCariEfisKes);
            this.panel12.Controls.Add(this.chkiadeonliyReceipt);
            this.panel12.Controls.Add(this.chkToplamClickSatisFisi);
            this.panel12.Controls.Add(this.chkefisOnayEkran);
            this.panel12.Controls.Add(this.edtMusteriKoduBasla);
            this.panel12.Controls.Add(this.lollipopLabel10);
            this.panel12.Controls.Add(this.chkEfaturaKdvHaricKEs);
            this.panel12.Controls.Add(this.chksonbelgekaydet);
            this.panel12.Controls.Add(this.chtumfiyatlargelsin);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(3, 251);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(313, 193);
            this.panel12.TabIndex = 347;
            // 
            // chkUseNumarator
            // 
            this.chkUseNumarator.BackColor = System.Drawing.Color.Transparent;
            this.chkUseNumarator.Checked = false;
            this.chkUseNumarator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkUseNumarator.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkUseNumarator.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkUseNumarator.EllipseColor = System.Drawing.Color.White;
            this.chkUseNumarator.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkUseNumarator.Location = new System.Drawing.Point(0, 133);
            this.chkUseNumarator.Name = "chkUseNumarator";
            this.chkUseNumarator.OffBackColor = System.Drawing.Color.Gray;
            this.chkUseNumarator.OffTextColor = System.Drawing.Color.DimGray;
            this.chkUseNumarator.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkUseNumarator.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkUseNumarator.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkUseNumarator.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkUseNumarator.Size = new System.Drawing.Size(313, 19);
            this.chkUseNumarator.TabIndex = 354;
            this.chkUseNumarator.Text = "Satışta Numara Sor";
            this.chkUseNumarator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkUseNumarator.TextOnRight = true;
            // 
            // chkCariEfisKes
            // 
            this.chkCariEfisKes.BackColor = System.Drawing.Color.Transparent;
            this.chkCariEfisKes.Checked = false;
            this.chkCariEfisKes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkCariEfisKes.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkCariEfisKes.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkCariEfisKes.EllipseColor = System.Drawing.Color.White;
            this.chkCariEfisKes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkCariEfisKes.Location = new System.Drawing.Point(0, 114);
            this.chkCariEfisKes.Name = "chkCariEfisKes";
            this.chkCariEfisKes.OffBackColor = System.Drawing.Color.Gray;
            this.chkCariEfisKes.OffTextColor = System.Drawing.Color.DimGray;
            this.chkCariEfisKes.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkCariEfisKes.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkCariEfisKes.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkCariEfisKes.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkCariEfisKes.Size = new System.Drawing.Size(313, 19);
            this.chkCariEfisKes.TabIndex = 353;
            this.chkCariEfisKes.Text = "Cari Seçimli E-Fiş";
            this.chkCariEfisKes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkCariEfisKes.TextOnRight = true;
            // 
            // chkiadeonliyReceipt
            // 
            this.chkiadeonliyReceipt.BackColor = System.Drawing.Color.Transparent;
            this.chkiadeonliyReceipt.Checked = false;
            this.chkiadeonliyReceipt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkiadeonliyReceipt.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkiadeonliyReceipt.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkiadeonliyReceipt.EllipseColor = System.Drawing.Color.White;
            this.chkiadeonliyReceipt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkiadeonliyReceipt.Location = new System.Drawing.Point(0, 95);
            this.chkiadeonliyReceipt.Name = "chkiadeonliyReceipt";
            this.chkiadeonliyReceipt.OffBackColor = System.Drawing.Color.Gray;
            this.chkiadeonliyReceipt.OffTextColor = System.Drawing.Color.DimGray;
            this.chkiadeonliyReceipt.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkiadeonliyReceipt.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkiadeonliyReceipt.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkiadeonliyReceipt.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkiadeonliyReceipt.Size = new System.Drawing.Size(313, 19);
            this.chkiadeonliyReceipt.TabIndex = 352;
            this.chkiadeonliyReceipt.Text = "İade İşlemi Yalnızca Fişten Yapılır";
            this.chkiadeonliyReceipt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkiadeonliyReceipt.TextOnRight = true;
            // 
            // chkToplamClickSatisFisi
            // 
            this.chkToplamClickSatisFisi.BackColor = System.Drawing.Color.Transparent;
            this.chkToplamClickSatisFisi.Checked = false;
            this.chkToplamClickSatisFisi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkToplamClickSatisFisi.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkToplamClickSatisFisi.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkToplamClickSatisFisi.EllipseColor = System.Drawing.Color.White;
            this.chkToplamClickSatisFisi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkToplamClickSatisFisi.Location = new System.Drawing.Point(0, 76);
            this.chkToplamClickSatisFisi.Name = "chkToplamClickSatisFisi";
            this.chkToplamClickSatisFisi.OffBackColor = System.Drawing.Color.Gray;
            this.chkToplamClickSatisFisi.OffTextColor = System.Drawing.Color.DimGray;
            this.chkToplamClickSatisFisi.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkToplamClickSatisFisi.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkToplamClickSatisFisi.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkToplamClickSatisFisi.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkToplamClickSatisFisi.Size = new System.Drawing.Size(313, 19);
            this.chkToplamClickSatisFisi.TabIndex = 351;
            this.chkToplamClickSatisFisi.Text = "Toplam Tutar Satış Yapsın";
            this.chkToplamClickSatisFisi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkToplamClickSatisFisi.TextOnRight = true;
            // 
            // chkefisOnayEkran
            // 
            this.chkefisOnayEkran.BackColor = System.Drawing.Color.Transparent;
            this.chkefisOnayEkran.Checked = false;
            this.chkefisOnayEkran.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkefisOnayEkran.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkefisOnayEkran.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkefisOnayEkran.EllipseColor = System.Drawing.Color.White;
            this.chkefisOnayEkran.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkefisOnayEkran.Location = new System.Drawing.Point(0, 57);
            this.chkefisOnayEkran.Name = "chkefisOnayEkran";
            this.chkefisOnayEkran.OffBackColor = System.Drawing.Color.Gray;
            this.chkefisOnayEkran.OffTextColor = System.Drawing.Color.DimGray;
            this.chkefisOnayEkran.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkefisOnayEkran.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkefisOnayEkran.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkefisOnayEkran.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkefisOnayEkran.Size = new System.Drawing.Size(313, 19);
            this.chkefisOnayEkran.TabIndex = 350;
            this.chkefisOnayEkran.Text = "E-Fiş Onay Ekranı Gelsin";
            this.chkefisOnayEkran.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkefisOnayEkran.TextOnRight = true;
            // 
            // edtMusteriKoduBasla
            // 
            this.edtMusteriKoduBasla.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.edtMusteriKoduBasla.ForeColor = Color.Black;
            this.edtMusteriKoduBasla.Location = new System.Drawing.Point(190, 158);
            this.edtMusteriKoduBasla.MaxLength = 20;
            this.edtMusteriKoduBasla.Name = "edtMusteriKoduBasla";
            this.edtMusteriKoduBasla.Size = new System.Drawing.Size(104, 26);
            this.edtMusteriKoduBasla.TabIndex = 348;
            // 
            // lollipopLabel10
            // 
            this.lollipopLabel10.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel10.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lollipopLabel10.Location = new System.Drawing.Point(8, 164);
            this.lollipopLabel10.Name = "lollipopLabel10";
            this.lollipopLabel10.Size = new System.Drawing.Size(176, 20);
            this.lollipopLabel10.TabIndex = 349;
            this.lollipopLabel10.Text = "Müşteri Kodu Başlangıç";
            // 
            // chkEfaturaKdvHaricKEs
            // 
            this.chkEfaturaKdvHaricKEs.BackColor = System.Drawing.Color.Transparent;
            this.chkEfaturaKdvHaricKEs.Checked = false;
            this.chkEfaturaKdvHaricKEs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkEfaturaKdvHaricKEs.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkEfaturaKdvHaricKEs.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkEfaturaKdvHaricKEs.EllipseColor = System.Drawing.Color.White;
            this.chkEfaturaKdvHaricKEs.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkEfaturaKdvHaricKEs.Location = new System.Drawing.Point(0, 38);
            this.chkEfaturaKdvHaricKEs.Name = "chkEfaturaKdvHaricKEs";
            this.chkEfaturaKdvHaricKEs.OffBackColor = System.Drawing.Color.Gray;
            this.chkEfaturaKdvHaricKEs.OffTextColor = System.Drawing.Color.DimGray;
            this.chkEfaturaKdvHaricKEs.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkEfaturaKdvHaricKEs.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkEfaturaKdvHaricKEs.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkEfaturaKdvHaricKEs.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkEfaturaKdvHaricKEs.Size = new System.Drawing.Size(313, 19);
            this.chkEfaturaKdvHaricKEs.TabIndex = 348;
            this.chkEfaturaKdvHaricKEs.Text = "E-Belgeler K.D.V. Hariç Olsun";
            this.chkEfaturaKdvHaricKEs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkEfaturaKdvHaricKEs.TextOnRight = true;
            // 
            // chksonbelgekaydet
            // 
            this.chksonbelgekaydet.BackColor = System.Drawing.Color.Transparent;
            this.chksonbelgekaydet.Checked = false;
            this.chksonbelgekaydet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chksonbelgekaydet.Dock = System.Windows.Forms.DockStyle.Top;
            this.chksonbelgekaydet.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chksonbelgekaydet.EllipseColor = System.Drawing.Color.White;
            this.chksonbelgekaydet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chksonbelgekaydet.Location = new System.Drawing.Point(0, 19);
            this.chksonbelgekaydet.Name = "chksonbelgekaydet";
            this.chksonbelgekaydet.OffBackColor = System.Drawing.Color.Gray;
            this.chksonbelgekaydet.OffTextColor = System.Drawing.Color.DimGray;
            this.chksonbelgekaydet.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chksonbelgekaydet.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chksonbelgekaydet.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chksonbelgekaydet.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chksonbelgekaydet.Size = new System.Drawing.Size(313, 19);
            this.chksonbelgekaydet.TabIndex = 347;
            this.chksonbelgekaydet.Text = "Son Belge Kontrolü Devrede";
            this.chksonbelgekaydet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chksonbelgekaydet.TextOnRight = true;
            // 
            // chtumfiyatlargelsin
            // 
            this.chtumfiyatlargelsin.BackColor = System.Drawing.Color.Transparent;
            this.chtumfiyatlargelsin.Checked = false;
            this.chtumfiyatlargelsin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chtumfiyatlargelsin.Dock = System.Windows.Forms.DockStyle.Top;
            this.chtumfiyatlargelsin.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chtumfiyatlargelsin.EllipseColor = System.Drawing.Color.White;
            this.chtumfiyatlargelsin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chtumfiyatlargelsin.Location = new System.Drawing.Point(0, 0);
            this.chtumfiyatlargelsin.Name = "chtumfiyatlargelsin";
            this.chtumfiyatlargelsin.OffBackColor = System.Drawing.Color.Gray;
            this.chtumfiyatlargelsin.OffTextColor = System.Drawing.Color.DimGray;
            this.chtumfiyatlargelsin.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chtumfiyatlargelsin.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chtumfiyatlargelsin.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chtumfiyatlargelsin.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chtumfiyatlargelsin.Size = new System.Drawing.Size(313, 19);
            this.chtumfiyatlargelsin.TabIndex = 346;
            this.chtumfiyatlargelsin.Text = "Fiyat Gör Ekranında Tüm Satış Fiyatları Gelsin";
            this.chtumfiyatlargelsin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chtumfiyatlargelsin.TextOnRight = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.66315F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.39965F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.36259F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.13213F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.75341F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.68908F));
            this.tableLayoutPanel5.Controls.Add(this.panel14, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label10, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.cbYazdirmaSecimi, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.edtdosyayolu, 3, 13);
            this.tableLayoutPanel5.Controls.Add(this.chktartimekrani, 4, 12);
            this.tableLayoutPanel5.Controls.Add(this.lbTeraziTest, 0, 14);
            this.tableLayoutPanel5.Controls.Add(this.edtTeraziKgBolen, 1, 13);
            this.tableLayoutPanel5.Controls.Add(this.chkAraToplamCekmeceAc, 2, 8);
            this.tableLayoutPanel5.Controls.Add(this.label27, 2, 13);
            this.tableLayoutPanel5.Controls.Add(this.cbterazimodel, 4, 10);
            this.tableLayoutPanel5.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.edtFaturaPortu, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.label21, 0, 13);
            this.tableLayoutPanel5.Controls.Add(this.edtCekmecePortu, 1, 9);
            this.tableLayoutPanel5.Controls.Add(this.lollipopLabel3, 3, 10);
            this.tableLayoutPanel5.Controls.Add(this.edtadresetiketi, 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.lblTeraziGelen, 3, 12);
            this.tableLayoutPanel5.Controls.Add(this.chkbilgifisikopyayazsin, 2, 6);
            this.tableLayoutPanel5.Controls.Add(this.edtalacakkarti, 1, 8);
            this.tableLayoutPanel5.Controls.Add(this.label18, 2, 12);
            this.tableLayoutPanel5.Controls.Add(this.edtTeraziBilgiBasBit, 1, 12);
            this.tableLayoutPanel5.Controls.Add(this.label12, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lollipopLabel7, 0, 9);
            this.tableLayoutPanel5.Controls.Add(this.label19, 0, 12);
            this.tableLayoutPanel5.Controls.Add(this.edtFisPortu, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.ChkFatUsb, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.label16, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.edtTeraziPortu, 1, 10);
            this.tableLayoutPanel5.Controls.Add(this.cbgostergetipi, 2, 5);
            this.tableLayoutPanel5.Controls.Add(this.lollipopLabel8, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.edtfiskopya, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.label50, 0, 8);
            this.tableLayoutPanel5.Controls.Add(this.label14, 0, 10);
            this.tableLayoutPanel5.Controls.Add(this.ChkUseWinPrint, 4, 2);
            this.tableLayoutPanel5.Controls.Add(this.ChkFisUsb, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.label17, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.edtGostergePortu, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.txtyazarkasacarpan, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.ChkFisUsbCekmeceVar, 4, 3);
            this.tableLayoutPanel5.Controls.Add(this.label13, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.edtYazarKasaPortu, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.chksatirsonu, 3, 4);
            this.tableLayoutPanel5.Controls.Add(this.label38, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.label28, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.label20, 0, 11);
            this.tableLayoutPanel5.Controls.Add(this.label15, 3, 9);
            this.tableLayoutPanel5.Controls.Add(this.btnTeraziTest, 3, 11);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.DrawVerticalLines = true;
            this.tableLayoutPanel5.FormBorderColor = System.Drawing.Color.FromArgb(50, 30, 41, 59);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 15;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329116F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.329115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.72152F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(818, 742);
            this.tableLayoutPanel5.TabIndex = 411;
            this.tableLayoutPanel5.UseDarkTheme = false;
            // 
            // panel14
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.panel14, 6);
            this.panel14.Controls.Add(this.lollipopButton6);
            this.panel14.Controls.Add(this.lollipopButton5);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(3, 3);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(812, 69);
            this.panel14.TabIndex = 412;
            // 
            // lollipopButton6
            // 
            this.lollipopButton6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lollipopButton6.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230); // Gri
            this.lollipopButton6.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lollipopButton6.BorderRadius = 6;
            this.lollipopButton6.BorderSize = 1;
            this.lollipopButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton6.Dock = System.Windows.Forms.DockStyle.Right;
            this.lollipopButton6.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lollipopButton6.ForeColor = Color.Black;
            this.lollipopButton6.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lollipopButton6.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.lollipopButton6.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lollipopButton6.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lollipopButton6.IconChar = FontAwesome.Sharp.IconChar.FloppyDisk;
            this.lollipopButton6.IconColor = System.Drawing.Color.FromArgb(92, 184, 92); // Yeşil
            this.lollipopButton6.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.lollipopButton6.IconSize = 24;
            this.lollipopButton6.IconSpacing = 8;
            this.lollipopButton6.Location = new System.Drawing.Point(590, 0);
            this.lollipopButton6.Name = "lollipopButton6";
            this.lollipopButton6.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.lollipopButton6.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.lollipopButton6.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lollipopButton6.Size = new System.Drawing.Size(111, 69);
            this.lollipopButton6.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.lollipopButton6.TabIndex = 398;
            this.lollipopButton6.Text = "Kaydet";
            this.lollipopButton6.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lollipopButton6.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // lollipopButton5
            // 
            this.lollipopButton5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lollipopButton5.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230); // Gri
            this.lollipopButton5.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lollipopButton5.BorderRadius = 6;
            this.lollipopButton5.BorderSize = 1;
            this.lollipopButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lollipopButton5.Dock = System.Windows.Forms.DockStyle.Right;
            this.lollipopButton5.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lollipopButton5.ForeColor = Color.Black;
            this.lollipopButton5.HoverBackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lollipopButton5.HoverBorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.lollipopButton5.HoverIconColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lollipopButton5.HoverTextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lollipopButton5.IconChar = FontAwesome.Sharp.IconChar.DoorClosed;
            this.lollipopButton5.IconColor = System.Drawing.Color.FromArgb(217, 83, 79); // Kırmızı
            this.lollipopButton5.IconPosition = POS.Controls.OptimizedIconButton.IconPositionEnum.Top;
            this.lollipopButton5.IconSize = 24;
            this.lollipopButton5.IconSpacing = 8;
            this.lollipopButton5.Location = new System.Drawing.Point(701, 0);
            this.lollipopButton5.Name = "lollipopButton5";
            this.lollipopButton5.PressedBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.lollipopButton5.PressedBorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.lollipopButton5.PressedTextColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lollipopButton5.Size = new System.Drawing.Size(111, 69);
            this.lollipopButton5.Style = POS.Controls.OptimizedIconButton.ButtonStyle.Normal;
            this.lollipopButton5.TabIndex = 399;
            this.lollipopButton5.Text = "Vazgeç";
            this.lollipopButton5.TextColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lollipopButton5.Click += new System.EventHandler(this.btnGeri5_Click);
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label10.Location = new System.Drawing.Point(3, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(171, 42);
            this.label10.TabIndex = 389;
            this.label10.Text = "Yazdır Seçimi";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbYazdirmaSecimi
            // 
            this.cbYazdirmaSecimi.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tableLayoutPanel5.SetColumnSpan(this.cbYazdirmaSecimi, 2);
            this.cbYazdirmaSecimi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbYazdirmaSecimi.Font = new System.Drawing.Font("Tahoma", 15F);
            this.cbYazdirmaSecimi.Items.AddRange(new object[] {
            "Bilgi Fişi Yaz",
            "Fatura Yaz",
            "Bilgi Fişi + Fatura Yaz",
            "Yazar Kasa Fişi Yaz",
            "Yazar Kasa Fişi + Bilgi Fişi Yaz",
            "Yazdırırken Seç",
            "Yazıcı Kullanma"});
            this.cbYazdirmaSecimi.Location = new System.Drawing.Point(180, 78);
            this.cbYazdirmaSecimi.Name = "cbYazdirmaSecimi";
            this.cbYazdirmaSecimi.Size = new System.Drawing.Size(269, 32);
            this.cbYazdirmaSecimi.TabIndex = 363;
            // 
            // edtdosyayolu
            // 
            this.edtdosyayolu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtdosyayolu.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtdosyayolu.Location = new System.Drawing.Point(455, 582);
            this.edtdosyayolu.Name = "edtdosyayolu";
            this.edtdosyayolu.Size = new System.Drawing.Size(125, 26);
            this.edtdosyayolu.TabIndex = 374;
            // 
            // chktartimekrani
            // 
            this.chktartimekrani.BackColor = System.Drawing.Color.Transparent;
            this.chktartimekrani.Checked = false;
            this.tableLayoutPanel5.SetColumnSpan(this.chktartimekrani, 2);
            this.chktartimekrani.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chktartimekrani.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chktartimekrani.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chktartimekrani.EllipseColor = System.Drawing.Color.White;
            this.chktartimekrani.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chktartimekrani.Location = new System.Drawing.Point(586, 540);
            this.chktartimekrani.Name = "chktartimekrani";
            this.chktartimekrani.OffBackColor = System.Drawing.Color.Gray;
            this.chktartimekrani.OffTextColor = System.Drawing.Color.DimGray;
            this.chktartimekrani.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chktartimekrani.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chktartimekrani.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chktartimekrani.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chktartimekrani.Size = new System.Drawing.Size(229, 36);
            this.chktartimekrani.TabIndex = 409;
            this.chktartimekrani.Text = "Tartım Ekranı Kullan";
            this.chktartimekrani.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chktartimekrani.TextOnRight = true;
            // 
            // lbTeraziTest
            // 
            this.lbTeraziTest.AccessibleDescription = "-";
            this.tableLayoutPanel5.SetColumnSpan(this.lbTeraziTest, 3);
            this.lbTeraziTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTeraziTest.Location = new System.Drawing.Point(3, 624);
            this.lbTeraziTest.Name = "lbTeraziTest";
            this.lbTeraziTest.Size = new System.Drawing.Size(446, 115);
            this.lbTeraziTest.TabIndex = 370;
            this.lbTeraziTest.Visible = false;
            // 
            // edtTeraziKgBolen
            // 
            this.edtTeraziKgBolen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtTeraziKgBolen.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtTeraziKgBolen.Location = new System.Drawing.Point(180, 582);
            this.edtTeraziKgBolen.Name = "edtTeraziKgBolen";
            this.edtTeraziKgBolen.Size = new System.Drawing.Size(136, 26);
            this.edtTeraziKgBolen.TabIndex = 371;
            // 
            // chkAraToplamCekmeceAc
            // 
            this.chkAraToplamCekmeceAc.BackColor = System.Drawing.Color.Transparent;
            this.chkAraToplamCekmeceAc.Checked = false;
            this.tableLayoutPanel5.SetColumnSpan(this.chkAraToplamCekmeceAc, 2);
            this.chkAraToplamCekmeceAc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkAraToplamCekmeceAc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAraToplamCekmeceAc.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkAraToplamCekmeceAc.EllipseColor = System.Drawing.Color.White;
            this.chkAraToplamCekmeceAc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkAraToplamCekmeceAc.Location = new System.Drawing.Point(322, 372);
            this.chkAraToplamCekmeceAc.Name = "chkAraToplamCekmeceAc";
            this.chkAraToplamCekmeceAc.OffBackColor = System.Drawing.Color.Gray;
            this.chkAraToplamCekmeceAc.OffTextColor = System.Drawing.Color.DimGray;
            this.chkAraToplamCekmeceAc.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkAraToplamCekmeceAc.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkAraToplamCekmeceAc.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkAraToplamCekmeceAc.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkAraToplamCekmeceAc.Size = new System.Drawing.Size(258, 36);
            this.chkAraToplamCekmeceAc.TabIndex = 410;
            this.chkAraToplamCekmeceAc.Text = "Ara Toplam Çekmece Açsın";
            this.chkAraToplamCekmeceAc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAraToplamCekmeceAc.TextOnRight = true;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label27.Location = new System.Drawing.Point(322, 579);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(127, 42);
            this.label27.TabIndex = 377;
            this.label27.Text = "Dosya Bekleme Yolu";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbterazimodel
            // 
            this.cbterazimodel.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cbterazimodel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbterazimodel.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cbterazimodel.Items.AddRange(new object[] {
            "Genel",
            "Cas ED Series",
            "Bizerba CS300"});
            this.cbterazimodel.Location = new System.Drawing.Point(586, 456);
            this.cbterazimodel.Name = "cbterazimodel";
            this.cbterazimodel.Size = new System.Drawing.Size(90, 24);
            this.cbterazimodel.TabIndex = 401;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label11.Location = new System.Drawing.Point(3, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(171, 42);
            this.label11.TabIndex = 388;
            this.label11.Text = "Fatura Yazıcı Portu";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtFaturaPortu
            // 
            this.edtFaturaPortu.AccessibleDescription = "-";
            this.edtFaturaPortu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtFaturaPortu.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtFaturaPortu.Location = new System.Drawing.Point(180, 120);
            this.edtFaturaPortu.Name = "edtFaturaPortu";
            this.edtFaturaPortu.Size = new System.Drawing.Size(136, 26);
            this.edtFaturaPortu.TabIndex = 364;
            this.edtFaturaPortu.Text = "COM1,9600,N,8,1";
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label21.Location = new System.Drawing.Point(3, 579);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(171, 42);
            this.label21.TabIndex = 378;
            this.label21.Text = "Terazi Kg Böleni";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtCekmecePortu
            // 
            this.edtCekmecePortu.AccessibleDescription = "-";
            this.edtCekmecePortu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtCekmecePortu.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtCekmecePortu.Location = new System.Drawing.Point(180, 414);
            this.edtCekmecePortu.Name = "edtCekmecePortu";
            this.edtCekmecePortu.Size = new System.Drawing.Size(136, 26);
            this.edtCekmecePortu.TabIndex = 402;
            this.edtCekmecePortu.Text = "COM2,9600,N,8,1";
            // 
            // lollipopLabel3
            // 
            this.lollipopLabel3.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel3.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.lollipopLabel3.Location = new System.Drawing.Point(455, 453);
            this.lollipopLabel3.Name = "lollipopLabel3";
            this.lollipopLabel3.Size = new System.Drawing.Size(125, 42);
            this.lollipopLabel3.TabIndex = 400;
            this.lollipopLabel3.Text = "Terazi Model";
            this.lollipopLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtadresetiketi
            // 
            this.edtadresetiketi.AccessibleDescription = "-";
            this.edtadresetiketi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtadresetiketi.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtadresetiketi.Location = new System.Drawing.Point(180, 330);
            this.edtadresetiketi.Name = "edtadresetiketi";
            this.edtadresetiketi.Size = new System.Drawing.Size(136, 26);
            this.edtadresetiketi.TabIndex = 406;
            this.edtadresetiketi.Text = "COM2,9600,N,8,1";
            // 
            // lblTeraziGelen
            // 
            this.lblTeraziGelen.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lblTeraziGelen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTeraziGelen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTeraziGelen.ForeColor = System.Drawing.Color.White;
            this.lblTeraziGelen.Location = new System.Drawing.Point(455, 537);
            this.lblTeraziGelen.Name = "lblTeraziGelen";
            this.lblTeraziGelen.Size = new System.Drawing.Size(125, 42);
            this.lblTeraziGelen.TabIndex = 379;
            this.lblTeraziGelen.Text = "Gelen Miktar :";
            this.lblTeraziGelen.Visible = false;
            // 
            // chkbilgifisikopyayazsin
            // 
            this.chkbilgifisikopyayazsin.BackColor = System.Drawing.Color.Transparent;
            this.chkbilgifisikopyayazsin.Checked = false;
            this.tableLayoutPanel5.SetColumnSpan(this.chkbilgifisikopyayazsin, 2);
            this.chkbilgifisikopyayazsin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkbilgifisikopyayazsin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkbilgifisikopyayazsin.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chkbilgifisikopyayazsin.EllipseColor = System.Drawing.Color.White;
            this.chkbilgifisikopyayazsin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chkbilgifisikopyayazsin.Location = new System.Drawing.Point(322, 288);
            this.chkbilgifisikopyayazsin.Name = "chkbilgifisikopyayazsin";
            this.chkbilgifisikopyayazsin.OffBackColor = System.Drawing.Color.Gray;
            this.chkbilgifisikopyayazsin.OffTextColor = System.Drawing.Color.DimGray;
            this.chkbilgifisikopyayazsin.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chkbilgifisikopyayazsin.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkbilgifisikopyayazsin.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chkbilgifisikopyayazsin.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chkbilgifisikopyayazsin.Size = new System.Drawing.Size(258, 36);
            this.chkbilgifisikopyayazsin.TabIndex = 408;
            this.chkbilgifisikopyayazsin.Text = "Fiş Yazarken Kopyada Yazsın";
            this.chkbilgifisikopyayazsin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkbilgifisikopyayazsin.TextOnRight = true;
            // 
            // edtalacakkarti
            // 
            this.edtalacakkarti.AccessibleDescription = "-";
            this.edtalacakkarti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtalacakkarti.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtalacakkarti.Location = new System.Drawing.Point(180, 372);
            this.edtalacakkarti.Name = "edtalacakkarti";
            this.edtalacakkarti.Size = new System.Drawing.Size(136, 26);
            this.edtalacakkarti.TabIndex = 395;
            this.edtalacakkarti.Text = "COM2,9600,N,8,1";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label18.Location = new System.Drawing.Point(322, 537);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(127, 42);
            this.label18.TabIndex = 381;
            this.label18.Text = "(Örn. 1, 5)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtTeraziBilgiBasBit
            // 
            this.edtTeraziBilgiBasBit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtTeraziBilgiBasBit.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtTeraziBilgiBasBit.Location = new System.Drawing.Point(180, 540);
            this.edtTeraziBilgiBasBit.Name = "edtTeraziBilgiBasBit";
            this.edtTeraziBilgiBasBit.Size = new System.Drawing.Size(136, 26);
            this.edtTeraziBilgiBasBit.TabIndex = 368;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label12.Location = new System.Drawing.Point(3, 159);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(171, 42);
            this.label12.TabIndex = 387;
            this.label12.Text = "Fiş Yazıcı Portu";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lollipopLabel7
            // 
            this.lollipopLabel7.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel7.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.lollipopLabel7.Location = new System.Drawing.Point(3, 411);
            this.lollipopLabel7.Name = "lollipopLabel7";
            this.lollipopLabel7.Size = new System.Drawing.Size(171, 42);
            this.lollipopLabel7.TabIndex = 403;
            this.lollipopLabel7.Text = "Çekmece Portu";
            this.lollipopLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label19.Location = new System.Drawing.Point(3, 537);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(171, 42);
            this.label19.TabIndex = 390;
            this.label19.Text = "Terazi Bilgi Baş.Bitiş";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtFisPortu
            // 
            this.edtFisPortu.AccessibleDescription = "-";
            this.edtFisPortu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtFisPortu.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtFisPortu.Location = new System.Drawing.Point(180, 162);
            this.edtFisPortu.Name = "edtFisPortu";
            this.edtFisPortu.Size = new System.Drawing.Size(136, 26);
            this.edtFisPortu.TabIndex = 365;
            this.edtFisPortu.Text = "COM2,9600,N,8,1";
            // 
            // ChkFatUsb
            // 
            this.ChkFatUsb.BackColor = System.Drawing.Color.Transparent;
            this.ChkFatUsb.Checked = false;
            this.ChkFatUsb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChkFatUsb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChkFatUsb.EllipseBorderColor = System.Drawing.Color.Gray;
            this.ChkFatUsb.EllipseColor = System.Drawing.Color.White;
            this.ChkFatUsb.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ChkFatUsb.Location = new System.Drawing.Point(322, 120);
            this.ChkFatUsb.Name = "ChkFatUsb";
            this.ChkFatUsb.OffBackColor = System.Drawing.Color.Gray;
            this.ChkFatUsb.OffTextColor = System.Drawing.Color.DimGray;
            this.ChkFatUsb.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.ChkFatUsb.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.ChkFatUsb.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.ChkFatUsb.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.ChkFatUsb.Size = new System.Drawing.Size(127, 36);
            this.ChkFatUsb.TabIndex = 373;
            this.ChkFatUsb.Text = "USB";
            this.ChkFatUsb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ChkFatUsb.TextOnRight = true;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label16.Location = new System.Drawing.Point(455, 117);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(125, 42);
            this.label16.TabIndex = 383;
            this.label16.Text = "[\\sysFat.prn]";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtTeraziPortu
            // 
            this.edtTeraziPortu.AccessibleDescription = "-";
            this.edtTeraziPortu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtTeraziPortu.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtTeraziPortu.Location = new System.Drawing.Point(180, 456);
            this.edtTeraziPortu.Name = "edtTeraziPortu";
            this.edtTeraziPortu.Size = new System.Drawing.Size(136, 26);
            this.edtTeraziPortu.TabIndex = 367;
            this.edtTeraziPortu.Text = "COM4,9600,N,8,1";
            // 
            // cbgostergetipi
            // 
            this.cbgostergetipi.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cbgostergetipi.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cbgostergetipi.Items.AddRange(new object[] {
            "",
            "Led8_1",
            "Led8_2"});
            this.cbgostergetipi.Location = new System.Drawing.Point(322, 246);
            this.cbgostergetipi.Name = "cbgostergetipi";
            this.cbgostergetipi.Size = new System.Drawing.Size(120, 24);
            this.cbgostergetipi.TabIndex = 397;
            // 
            // lollipopLabel8
            // 
            this.lollipopLabel8.BackColor = System.Drawing.Color.Transparent;
            this.lollipopLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lollipopLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lollipopLabel8.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.lollipopLabel8.Location = new System.Drawing.Point(3, 327);
            this.lollipopLabel8.Name = "lollipopLabel8";
            this.lollipopLabel8.Size = new System.Drawing.Size(171, 42);
            this.lollipopLabel8.TabIndex = 407;
            this.lollipopLabel8.Text = "Adres Etiketi Yazıcı";
            this.lollipopLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtfiskopya
            // 
            this.edtfiskopya.AccessibleDescription = "-";
            this.edtfiskopya.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtfiskopya.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtfiskopya.Location = new System.Drawing.Point(180, 288);
            this.edtfiskopya.Name = "edtfiskopya";
            this.edtfiskopya.Size = new System.Drawing.Size(136, 26);
            this.edtfiskopya.TabIndex = 393;
            this.edtfiskopya.Text = "COM2,9600,N,8,1";
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label50.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label50.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label50.Location = new System.Drawing.Point(3, 369);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(171, 42);
            this.label50.TabIndex = 396;
            this.label50.Text = "Alacak Kartı Yazıcısı";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label14.Location = new System.Drawing.Point(3, 453);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(171, 42);
            this.label14.TabIndex = 385;
            this.label14.Text = "Terazi Portu";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChkUseWinPrint
            // 
            this.ChkUseWinPrint.BackColor = System.Drawing.Color.Transparent;
            this.ChkUseWinPrint.Checked = false;
            this.tableLayoutPanel5.SetColumnSpan(this.ChkUseWinPrint, 2);
            this.ChkUseWinPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChkUseWinPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChkUseWinPrint.EllipseBorderColor = System.Drawing.Color.Gray;
            this.ChkUseWinPrint.EllipseColor = System.Drawing.Color.White;
            this.ChkUseWinPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ChkUseWinPrint.Location = new System.Drawing.Point(586, 120);
            this.ChkUseWinPrint.Name = "ChkUseWinPrint";
            this.ChkUseWinPrint.OffBackColor = System.Drawing.Color.Gray;
            this.ChkUseWinPrint.OffTextColor = System.Drawing.Color.DimGray;
            this.ChkUseWinPrint.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.ChkUseWinPrint.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.ChkUseWinPrint.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.ChkUseWinPrint.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.ChkUseWinPrint.Size = new System.Drawing.Size(229, 36);
            this.ChkUseWinPrint.TabIndex = 405;
            this.ChkUseWinPrint.Text = "Win Print Kullan";
            this.ChkUseWinPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ChkUseWinPrint.TextOnRight = true;
            // 
            // ChkFisUsb
            // 
            this.ChkFisUsb.BackColor = System.Drawing.Color.Transparent;
            this.ChkFisUsb.Checked = false;
            this.ChkFisUsb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChkFisUsb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChkFisUsb.EllipseBorderColor = System.Drawing.Color.Gray;
            this.ChkFisUsb.EllipseColor = System.Drawing.Color.White;
            this.ChkFisUsb.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ChkFisUsb.Location = new System.Drawing.Point(322, 162);
            this.ChkFisUsb.Name = "ChkFisUsb";
            this.ChkFisUsb.OffBackColor = System.Drawing.Color.Gray;
            this.ChkFisUsb.OffTextColor = System.Drawing.Color.DimGray;
            this.ChkFisUsb.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.ChkFisUsb.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.ChkFisUsb.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.ChkFisUsb.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.ChkFisUsb.Size = new System.Drawing.Size(127, 36);
            this.ChkFisUsb.TabIndex = 372;
            this.ChkFisUsb.Text = "USB";
            this.ChkFisUsb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ChkFisUsb.TextOnRight = true;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label17.Location = new System.Drawing.Point(455, 159);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(125, 42);
            this.label17.TabIndex = 382;
            this.label17.Text = "[\\sysFis.prn]";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // edtGostergePortu
            // 
            this.edtGostergePortu.AccessibleDescription = "-";
            this.edtGostergePortu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtGostergePortu.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtGostergePortu.Location = new System.Drawing.Point(180, 246);
            this.edtGostergePortu.Name = "edtGostergePortu";
            this.edtGostergePortu.Size = new System.Drawing.Size(136, 26);
            this.edtGostergePortu.TabIndex = 375;
            this.edtGostergePortu.Text = "COM5,9600,N,8,1";
            // 
            // txtyazarkasacarpan
            // 
            this.txtyazarkasacarpan.AccessibleDescription = "-";
            this.txtyazarkasacarpan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtyazarkasacarpan.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtyazarkasacarpan.Location = new System.Drawing.Point(322, 204);
            this.txtyazarkasacarpan.Name = "txtyazarkasacarpan";
            this.txtyazarkasacarpan.Size = new System.Drawing.Size(127, 26);
            this.txtyazarkasacarpan.TabIndex = 391;
            this.txtyazarkasacarpan.Text = "100";
            this.txtyazarkasacarpan.Visible = false;
            // 
            // ChkFisUsbCekmeceVar
            // 
            this.ChkFisUsbCekmeceVar.BackColor = System.Drawing.Color.Transparent;
            this.ChkFisUsbCekmeceVar.Checked = false;
            this.tableLayoutPanel5.SetColumnSpan(this.ChkFisUsbCekmeceVar, 2);
            this.ChkFisUsbCekmeceVar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChkFisUsbCekmeceVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChkFisUsbCekmeceVar.EllipseBorderColor = System.Drawing.Color.Gray;
            this.ChkFisUsbCekmeceVar.EllipseColor = System.Drawing.Color.White;
            this.ChkFisUsbCekmeceVar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ChkFisUsbCekmeceVar.Location = new System.Drawing.Point(586, 162);
            this.ChkFisUsbCekmeceVar.Name = "ChkFisUsbCekmeceVar";
            this.ChkFisUsbCekmeceVar.OffBackColor = System.Drawing.Color.Gray;
            this.ChkFisUsbCekmeceVar.OffTextColor = System.Drawing.Color.DimGray;
            this.ChkFisUsbCekmeceVar.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.ChkFisUsbCekmeceVar.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.ChkFisUsbCekmeceVar.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.ChkFisUsbCekmeceVar.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.ChkFisUsbCekmeceVar.Size = new System.Drawing.Size(229, 36);
            this.ChkFisUsbCekmeceVar.TabIndex = 404;
            this.ChkFisUsbCekmeceVar.Text = "Para Çekmecesi Var";
            this.ChkFisUsbCekmeceVar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ChkFisUsbCekmeceVar.TextOnRight = true;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label13.Location = new System.Drawing.Point(3, 201);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(171, 42);
            this.label13.TabIndex = 386;
            this.label13.Text = "Yazarkasa Portu / Çarpan";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Visible = false;
            // 
            // edtYazarKasaPortu
            // 
            this.edtYazarKasaPortu.AccessibleDescription = "-";
            this.edtYazarKasaPortu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtYazarKasaPortu.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.edtYazarKasaPortu.Location = new System.Drawing.Point(180, 204);
            this.edtYazarKasaPortu.Name = "edtYazarKasaPortu";
            this.edtYazarKasaPortu.Size = new System.Drawing.Size(136, 26);
            this.edtYazarKasaPortu.TabIndex = 366;
            this.edtYazarKasaPortu.Text = "COM3,9600,N,8,1";
            this.edtYazarKasaPortu.Visible = false;
            // 
            // chksatirsonu
            // 
            this.chksatirsonu.BackColor = System.Drawing.Color.Transparent;
            this.chksatirsonu.Checked = false;
            this.chksatirsonu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chksatirsonu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chksatirsonu.EllipseBorderColor = System.Drawing.Color.Gray;
            this.chksatirsonu.EllipseColor = System.Drawing.Color.White;
            this.chksatirsonu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.chksatirsonu.Location = new System.Drawing.Point(455, 204);
            this.chksatirsonu.Name = "chksatirsonu";
            this.chksatirsonu.OffBackColor = System.Drawing.Color.Gray;
            this.chksatirsonu.OffTextColor = System.Drawing.Color.DimGray;
            this.chksatirsonu.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.chksatirsonu.OnBackColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chksatirsonu.OnTextColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.chksatirsonu.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.chksatirsonu.Size = new System.Drawing.Size(125, 36);
            this.chksatirsonu.TabIndex = 392;
            this.chksatirsonu.Text = "Satır Sonu";
            this.chksatirsonu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chksatirsonu.TextOnRight = true;
            this.chksatirsonu.Visible = false;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label38.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label38.ForeColor = System.Drawing.Color.FromArgb(30, 41, 59);
            this.label38.Location = new System.Drawing.Point(3, 285);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(171, 42);
            this.label38.TabIndex = 394;
        }
    }
}
