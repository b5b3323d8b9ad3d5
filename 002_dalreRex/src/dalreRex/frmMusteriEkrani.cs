using System;
using System.Data;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Customer screen on the second monitor. The main window's timer fills it: the receipt lines
    /// (dgSatis from dtFisDetay), a picture of the total (pictureBox2), the price check picture
    /// (pboxInfo) and the advert slide show.
    /// </summary>
    public partial class frmMusteriEkrani : Form
    {
        public DataTable dtFisDetay;

        public frmMusteriEkrani()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The screen fills the first monitor that is not the primary one.
        /// </summary>
        private void frmMusteriEkrani_Load(object sender, EventArgs e)
        {
            foreach (Screen ekran in Screen.AllScreens)
            {
                if (!ekran.Primary)
                {
                    StartPosition = FormStartPosition.Manual;
                    Bounds = ekran.Bounds;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// A SplitContainer that never has both panels collapsed, as on .NET: collapsing one panel
    /// brings the other back (mono lets both collapse and leaves the form empty).
    /// </summary>
    public class TekKapananSplitContainer : SplitContainer
    {
        public new bool Panel1Collapsed
        {
            get { return base.Panel1Collapsed; }
            set
            {
                if (value && base.Panel2Collapsed)
                    base.Panel2Collapsed = false;
                base.Panel1Collapsed = value;
            }
        }

        public new bool Panel2Collapsed
        {
            get { return base.Panel2Collapsed; }
            set
            {
                if (value && base.Panel1Collapsed)
                    base.Panel1Collapsed = false;
                base.Panel2Collapsed = value;
            }
        }
    }
}
