/*
 * The About dialog: once the designer has built its labels, the version label is overwritten with
 * "Version " plus GlobalVariables.Version.
 */
using System.Windows.Forms;

namespace Multi_Wipe_Version_0._4
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            versionLabel.Text = "Version " + GlobalVariables.Version;
        }
    }
}
