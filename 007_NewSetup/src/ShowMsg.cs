/*
 * The panel's message box. It shows a message under a caption in a borderless window that is
 * dragged by its title panel. The third constructor argument makes 确定 raise QueDingEvent, the
 * fourth adds a 取消 button that raises QuXiaoEvent. Each event is raised after the box has closed,
 * so a handler can open the next dialog. The X button only closes the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class ShowMsg : Form
    {
        public event QueDing QueDingEvent;
        public event QuXiao QuXiaoEvent;
        /// <summary>True when 确定 must raise QueDingEvent.</summary>
        private bool queding;
        private Point mouseOff;
        private bool leftFlag;

        public ShowMsg(string message, string caption, bool queding, bool quxiao)
        {
            InitializeComponent();
            this.queding = queding;
            labmsg.Text = message;
            labtitle.Text = caption;
            this.Text = caption;
            if (!quxiao)
            {
                // Without 取消 the single 确定 button moves to the middle.
                btncancel.Visible = false;
                btnok.Left = (panel2.Width - btnok.Width) / 2;
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            this.Close();
            if (queding && QueDingEvent != null)
            {
                QueDingEvent();
            }
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Close();
            if (QuXiaoEvent != null)
            {
                QuXiaoEvent();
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
                this.Location = mouseSet;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            leftFlag = false;
        }
    }
}
