using System;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Shows the promotions that apply to the receipt (dgPromoList, filled by the caller) and the
    /// discounted lines (dtPromoDetayFilter). OK applies them, Ignore goes on without them after a
    /// confirmation, Cancel stops the payment.
    /// </summary>
    public partial class frmPromosyon : Form
    {
        public enum GY { Nakit, KKarti, Veresiye, YemekCeki, AraToplam }

        public trexLib SrvLib;
        public frmMainSys FRMMainSys;
        public GY NeredenGeldi = GY.Nakit;
        public DataRow drPromoBaslik;
        public DataTable dtPromoFisDetay;
        public DataTable dtPromoDetayFilter;

        public frmPromosyon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Total discount given by the promotions: the line discounts (price × quantity × rate)
        /// plus the receipt-level promotion discount of the header.
        /// </summary>
        public double PromosyonIndirimi()
        {
            double toplam = 0;
            if (dtPromoDetayFilter != null)
                foreach (DataRow dr in dtPromoDetayFilter.Rows)
                    toplam += SrvLib.FieldToFloat(dr["PRICE"]) * SrvLib.FieldToFloat(dr["QUANTITY"]) * SrvLib.FieldToFloat(dr["DISCOUNT1"]) / 100;
            if (drPromoBaslik != null)
                toplam += SrvLib.FieldToFloat(drPromoBaslik["DISCOUNTTOTAL2"]);
            return SrvLib.MyRound(toplam);
        }

        private void frmPromosyon_Load(object sender, EventArgs e)
        {
            SrvLib.loadLangFile(SrvLib.langid, this);
            dgPromoDetay.AutoGenerateColumns = false;
            dgPromoDetay.DataSource = dtPromoDetayFilter;
            lblOdeme.Text = NeredenGeldi.ToString();
            lblIndirim.Text = PromosyonIndirimi().ToString("#,##0.00");
        }

        private void btnUygula_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnUygulama_Click(object sender, EventArgs e)
        {
            if (SrvLib.MsgSor(SrvLib.msg.msg_indirimleruygulanmayacak))
                DialogResult = DialogResult.Ignore;
        }

        private void btnVazgec_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
