/*
 * The wait window that WaitFormService shows: a small borderless box with the current step text
 * and a running bar.
 */
using System.Windows.Forms;

namespace NewSetup
{
    public partial class WaitForm : Form
    {
        public WaitForm(string text)
        {
            InitializeComponent();
            labtext.Text = text;
        }

        public void SetText(string text)
        {
            labtext.Text = text;
        }
    }
}
