/*
 * Sets the password of the web panel's account (t_user "user10010", which SiteManage.webUserIsTrue
 * checks before opening the panel) through BLLUserClass.updateuser, which stores it DES-encrypted
 * under the fixed user name administrator. After a successful save the panel is opened as
 * SiteManage does for an account that is already set. The title panel drags the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Common;

namespace NewSetup
{
    public partial class WebPassManage : Form
    {
        private Point mouseOff;
        private bool leftFlag;

        public WebPassManage()
        {
            InitializeComponent();
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            string msg = SavePass(txtpwd.Text.Trim(), txtpwd2.Text.Trim());
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint(this, sm);
            sm.ShowDialog();
            if (msg == "web面板密码设置成功")
            {
                this.Close();
                try
                {
                    GetSysClass.getUrl();
                }
                catch (Exception ex)
                {
                    PublicClass.log("打开web面板异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存web面板密码，返回提示信息
        /// </summary>
        public string SavePass(string pwd, string pwd2)
        {
            if (pwd == "")
            {
                return "请输入密码";
            }
            if (pwd != pwd2)
            {
                return "两次输入的密码不一致";
            }
            return BLLUserClass.updateuser(pwd) ? "web面板密码设置成功" : "web面板密码设置失败";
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
