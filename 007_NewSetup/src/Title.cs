/*
 * A section heading for the panel's pages and dialogs: a short blue bar followed by the heading
 * text. Setting title changes the shown text at once, also after the page has loaded.
 */
using System.Windows.Forms;

namespace NewSetup
{
    public partial class Title : UserControl
    {
        public Title()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Category("string"), System.ComponentModel.Browsable(true), System.ComponentModel.Description("设置标题"), System.ComponentModel.DefaultValue("标题")]
        public string title
        {
            get
            {
                return this.labtitle.Text;
            }
            set
            {
                this.labtitle.Text = value;
            }
        }
    }
}
