/*
 * Shows a borderless navy progress window: a large yellow message above a hidden bottom panel
 * holding a progress bar and status label, sized and centered on load against a fixed 1024x768
 * screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using POS.Controls;

namespace dalreRex;

public class frmProgress : Form
{
    private System.ComponentModel.IContainer components = null;
    public Label lblKayitBilgisi;

    public ProgressBar pBar;

    public Panel pnlBar;

    public OptimizedIconButton lblAciklama;

    public frmProgress()
    {
        InitializeComponent();
    }

    public int ScreenHeight()
    {
        return 768;
    }

    public int ScreenWidth()
    {
        return 1024;
    }

    private void frmSplash_Load(object sender, EventArgs e)
    {
        // Yields height 134, width 724, top 317 and left 150; the label reuses the bar's width, so
        // both start at 208 with the 308-pixel bar.
        Height = (ScreenHeight() - 500) / 2;
        Width = ScreenWidth() - 300;
        Top = Convert.ToInt16((ScreenHeight() - Height) / 2);
        Left = Convert.ToInt16((ScreenWidth() - Width) / 2);
        pBar.Left = Convert.ToInt16(Width - pBar.Width) / 2;
        lblKayitBilgisi.Left = Convert.ToInt16(Width - pBar.Width) / 2;
    }

    private void frmSplash_Activated(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        lblKayitBilgisi = new Label();
        pnlBar = new Panel();
        pBar = new ProgressBar();
        lblAciklama = new OptimizedIconButton();
        pnlBar.SuspendLayout();
        SuspendLayout();
        lblKayitBilgisi.BackColor = Color.Navy;
        lblKayitBilgisi.Font = new Font("Tahoma", 15f);
        lblKayitBilgisi.ForeColor = Color.White;
        lblKayitBilgisi.Location = new Point(77, 20);
        lblKayitBilgisi.Name = "lblKayitBilgisi";
        lblKayitBilgisi.Size = new Size(308, 23);
        lblKayitBilgisi.TabIndex = 0;
        lblKayitBilgisi.TextAlign = ContentAlignment.TopCenter;
        lblKayitBilgisi.Visible = false;
        pnlBar.BackColor = Color.Navy;
        pnlBar.Controls.Add(lblKayitBilgisi);
        pnlBar.Controls.Add(pBar);
        pnlBar.Dock = DockStyle.Bottom;
        pnlBar.Location = new Point(0, 143);
        pnlBar.Name = "pnlBar";
        pnlBar.Size = new Size(472, 51);
        pnlBar.TabIndex = 4;
        pnlBar.Visible = false;
        pBar.Location = new Point(77, 6);
        pBar.Name = "pBar";
        pBar.Size = new Size(308, 20);
        pBar.TabIndex = 1;
        lblAciklama.BackColor = Color.Transparent;
        lblAciklama.Dock = DockStyle.Fill;
        lblAciklama.Font = new Font("Tahoma", 15f);
        lblAciklama.ForeColor = Color.Yellow;
        lblAciklama.Location = new Point(0, 0);
        lblAciklama.Name = "lblAciklama";
        lblAciklama.Size = new Size(472, 143);
        lblAciklama.TabIndex = 3;
        lblAciklama.Text = "İşleminiz Yapılıyor";
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoScroll = true;
        BackColor = Color.Navy;
        ClientSize = new Size(472, 194);
        ControlBox = false;
        Controls.Add(lblAciklama);
        Controls.Add(pnlBar);
        ForeColor = Color.Lime;
        FormBorderStyle = FormBorderStyle.None;
        Name = "frmProgress";
        Text = "0";
        Activated += frmSplash_Activated;
        Load += frmSplash_Load;
        pnlBar.ResumeLayout(false);
        ResumeLayout(false);
    }
}
