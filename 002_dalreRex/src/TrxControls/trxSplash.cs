using System.Windows.Forms;

namespace TrxControls
{
    /// <summary>
    /// The lib's progress window: the "İşleminiz Yapılıyor" form, shown inside the form that runs
    /// a long job (so it is not a top-level window until shown without a parent).
    /// </summary>
    public class trxSplash : dalreRex.frmProgress
    {
        public trxSplash()
        {
            TopLevel = false;
        }

        /// <summary>Shows the window centred on its parent, in front of the parent's other controls.</summary>
        public void ShowMe()
        {
            if (Parent == null)
                TopLevel = true;
            else
            {
                Left = (Parent.ClientSize.Width - Width) / 2;
                Top = (Parent.ClientSize.Height - Height) / 2;
            }
            Show();
            BringToFront();
            Refresh();
        }
    }
}
