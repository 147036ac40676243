/*
 * Asks before the site list and the web server's sites are synchronised. 继续 closes the dialog and
 * raises JiXuEvent, on which the opening page starts the sync; 取消 and X only close it. The borderless
 * window is dragged by its title panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class Synchro : Form
    {
        /// <summary>
        /// Raised after the dialog has closed, when the user chose to go on.
        /// </summary>
        public event JiXu JiXuEvent;
        private Point mouseOff;
        private bool leftFlag;

        public Synchro()
        {
            InitializeComponent();
        }

        private void btnjixu_Click(object sender, EventArgs e)
        {
            this.Close();
            if (JiXuEvent != null)
            {
                JiXuEvent();
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }

        #region 窗体移动
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            leftFlag = false;
        }
        #endregion
    }
}
