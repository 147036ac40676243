/*
 * Signs the panel in to the cloud member account. The account box starts with the name bound now
 * (empty when none). 登录 asks the cloud account service for the account's key pair (action login,
 * reply shaped as Model.ResultInfo). On success the keys, the account and its password go into
 * t_systemset sys1001, where GetSysClass.readBindUser and Islogin read them back; LoginNameEvent
 * then hands the account name to the opener and the dialog closes. A refusal shows the service's
 * text and leaves the stored account as it was.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using BLL;
using Common;
using Model;

namespace NewSetup
{
    public partial class VipLogin : Form
    {
        /// <summary>
        /// Raised with the account name after a successful sign-in, before the dialog closes.
        /// </summary>
        public event TransLoginName LoginNameEvent;

        public VipLogin(string loginName)
        {
            InitializeComponent();
            txtuser.Text = loginName;
        }

        private void btnlogin_Click(object sender, EventArgs e)
        {
            string user = txtuser.Text.Trim();
            if (user == "" || txtpwd.Text == "")
            {
                showmsg("请输入会员账号和密码");
                return;
            }
            ResultInfo ri = login(user, txtpwd.Text);
            if (ri == null)
            {
                showmsg("连接会员服务器失败，请稍后重试");
                return;
            }
            if (ri.result != 0)
            {
                showmsg(ri.detail);
                return;
            }
            T_SystemSet sys = BLLSystemSetClass.GetEntityByID("sys1001");
            sys.sys_access = ri.accessKey;
            sys.sys_secret = ri.secretKey;
            sys.clouduname = user;
            sys.cloudupwd = txtpwd.Text;
            BLLSystemSetClass.ModifySystemSet(sys);
            if (LoginNameEvent != null)
            {
                LoginNameEvent(user);
            }
            Close();
        }

        /// <summary>
        /// The service's reply to the sign-in, or null when it can't be reached.
        /// </summary>
        private static ResultInfo login(string user, string pwd)
        {
            Parameters param = new Parameters();
            param.set("userName", user);
            param.set("password", pwd);
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(param.ToString(CloudUtil.HOST + "/api/login"));
                req.Timeout = 30000;
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {
                    return new JavaScriptSerializer().Deserialize<ResultInfo>(sr.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("会员登录异常：" + ex.Message);
                return null;
            }
        }

        private void showmsg(string msg)
        {
            ShowMsg smg = new ShowMsg(msg, "温馨提示", false, false);
            smg.Location = SiteManage.GetFormPoint(this, smg);
            smg.ShowDialog();
        }

        #region 窗体移动
        private Point mouseOff;
        private bool leftFlag;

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

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }
        #endregion
    }
}
