using System;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Plug-in list: loads the Plugins folder through PluginLoader and lists each plug-in found
    /// with the file it came from.
    /// </summary>
    public partial class frmPlugin : Form
    {
        public frmPlugin()
        {
            InitializeComponent();
        }

        private void frmPlugin_Load(object sender, EventArgs e)
        {
            lvPlugin.Items.Clear();
            try
            {
                new PluginLoader().LoadPlugins();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            foreach (IPluginInterface plugin in PluginLoader.Plugins)
            {
                ListViewItem item = lvPlugin.Items.Add(plugin.GetType().FullName);
                item.SubItems.Add(System.IO.Path.GetFileName(plugin.GetType().Assembly.Location));
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
