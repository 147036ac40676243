/*
 * The IP access list of one IIS site (system.webServer/security/ipSecurity at the site's
 * location): either the listed addresses are refused and all others allowed, or only the listed
 * addresses are allowed. Load reads the current list, 添加/删除 edit it in the dialog and 保存
 * writes it back. The borderless window is dragged by its title panel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Microsoft.Web.Administration;

namespace NewSetup
{
    public partial class IpRestriction : Form
    {
        /// <summary>
        /// Site name used as the configuration location path when reading and writing the
        /// ipSecurity section; the constructor sets it from sitename.
        /// </summary>
        public string sname;
        /// <summary>
        /// Negative of the point grabbed inside panel1. Adding it to the cursor's screen position
        /// keeps that point under the cursor: a grab at (50,10) with the cursor at (300,200) puts
        /// the form at (250,190).
        /// </summary>
        private Point mouseOff;
        /// <summary>
        /// True only while the left button is held down on panel1, so plain mouse moves do not drag
        /// the form.
        /// </summary>
        private bool leftFlag;

        public IpRestriction(string siteid, string sitename, string sitepath)
        {
            InitializeComponent();
            sname = sitename;
            labtitle.Text = "IP访问限制：" + sitename;
        }

        private void IpRestriction_Load(object sender, EventArgs e)
        {
            try
            {
                using (ServerManager sm = new ServerManager())
                {
                    ConfigurationSection section = sm.GetApplicationHostConfiguration().GetSection("system.webServer/security/ipSecurity", sname);
                    // allowUnlisted false means only listed addresses get in, so 只允许 is selected.
                    // Any other value, including True, leaves the designer default 禁止 selected.
                    // The comparison ignores case, so False also matches.
                    rballow.Checked = string.Equals(Convert.ToString(section["allowUnlisted"]), "false", StringComparison.OrdinalIgnoreCase);
                    // Only each entry's ipAddress is read; its allowed attribute is ignored here,
                    // because SaveRules rewrites it from the mode.
                    foreach (ConfigurationElement ip in section.GetCollection())
                    {
                        lstip.Items.Add(Convert.ToString(ip["ipAddress"]));
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the dialog still opens, with an empty list and the default mode.
                PublicClass.log("读取站点IP限制异常：" + ex.Message);
            }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            string ip = txtip.Text.Trim();
            if (!PublicClass.IsIP(ip))
            {
                showmsg("请输入正确的IP地址");
                return;
            }
            // A duplicate address is skipped without a message, but the text box is cleared either
            // way.
            if (!lstip.Items.Contains(ip))
            {
                lstip.Items.Add(ip);
            }
            txtip.Text = "";
        }

        private void btndel_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the click then does nothing.
            if (lstip.SelectedIndex >= 0)
            {
                lstip.Items.RemoveAt(lstip.SelectedIndex);
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            string msg = SaveRules(rballow.Checked, lstip.Items.Cast<string>().ToArray());
            showmsg(msg);
            // Success is recognised by matching the exact text SaveRules returns, so the two
            // strings must stay equal. On failure the dialog stays open with the edits kept.
            if (msg == "IP访问限制保存成功")
            {
                this.Close();
            }
        }

        /// <summary>
        /// 写入站点的IP限制：allowList为true时只允许列表中的IP，否则禁止列表中的IP
        /// </summary>
        public string SaveRules(bool allowList, string[] ips)
        {
            try
            {
                using (ServerManager sm = new ServerManager())
                {
                    ConfigurationSection section = sm.GetApplicationHostConfiguration().GetSection("system.webServer/security/ipSecurity", sname);
                    // Inverse of the mode: an allow list refuses every unlisted address, and a
                    // deny list admits every unlisted address.
                    section["allowUnlisted"] = !allowList;
                    ConfigurationElementCollection list = section.GetCollection();
                    // ToList takes a snapshot so entries can be removed without enumerating the
                    // live collection. The whole list is then rebuilt from ips.
                    foreach (ConfigurationElement old in list.ToList())
                    {
                        list.Remove(old);
                    }
                    foreach (string ip in ips)
                    {
                        ConfigurationElement add = list.Add(list.CreateElement("add"));
                        add["ipAddress"] = ip;
                        // In deny mode each entry gets allowed=false and is refused; in allow mode
                        // it gets allowed=true, matching allowUnlisted=false.
                        add["allowed"] = allowList;
                    }
                    // Nothing is written before CommitChanges, so an exception earlier leaves the
                    // configuration as it was and its message is shown.
                    sm.CommitChanges();
                }
                PublicClass.log("站点" + sname + "IP访问限制已保存");
                return "IP访问限制保存成功";
            }
            catch (Exception ex)
            {
                PublicClass.log("保存站点IP限制异常：" + ex.Message);
                return ex.Message;
            }
        }

        private void showmsg(string msg)
        {
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint(this, sm);
            sm.ShowDialog();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            // Switches the X to white while the cursor is over the button; MouseLeave below
            // restores the designer colour.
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
