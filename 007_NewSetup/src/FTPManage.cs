/*
 * The FTP管理 page: the FTP accounts of t_ftp for the FTP server in use (FileZilla Server "fz",
 * otherwise IIS FTP "ms", as the site code decides), listed through BLLFTPClass. 保存 adds an
 * account or changes the password, folder or rights of an existing one: on FileZilla Server through
 * its FileZilla Server.xml (ModFileZillaXml), on IIS FTP through the user's home virtual directory
 * (ModFTPPath; IIS FTP accounts are the sites' Windows accounts), then in t_ftp. 删除 removes the
 * account from the server and from t_ftp; 同步 rebuilds t_ftp from the server (SyncFTP).
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Common;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using Model;

namespace NewSetup
{
    public partial class FTPManage : UserControl
    {
        string ftptype = PublicClass.FTPTypes() == 1 ? "fz" : "ms";
        /// <summary>
        /// The account the open delete confirmation is about.
        /// </summary>
        string deluser;

        public FTPManage()
        {
            InitializeComponent();
            comqx.SelectedIndex = 0;
        }

        private void FTPManage_Load(object sender, EventArgs e)
        {
            bind();
        }

        private void bind()
        {
            dgvftp.Rows.Clear();
            // The list comes with each '\' of the folder doubled (DalFTPClass.DataTableToList).
            foreach (T_FTP f in BLLFTPClass.GetDataList(ftptype))
            {
                dgvftp.Rows.Add(new object[] { f.ftpuser, f.ftppath.Replace("\\\\", "\\"), f.ftpqx == "1" ? "只读" : "读写", "修改", "删除" });
            }
        }

        private void dgvftp_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dgvftp.Rows[e.RowIndex];
            if (e.ColumnIndex == 3)
            {
                txtuser.Text = row.Cells[0].Value.ToString();
                txtpath.Text = row.Cells[1].Value.ToString();
                comqx.SelectedItem = row.Cells[2].Value.ToString();
                txtpwd.Text = "";
            }
            else if (e.ColumnIndex == 4)
            {
                deluser = row.Cells[0].Value.ToString();
                ShowMsg sm = new ShowMsg("确定要删除FTP账号" + deluser + "吗？", "温馨提示", true, true);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.QueDingEvent += new QueDing(sm_QueDingEvent);
                sm.ShowDialog();
            }
        }

        void sm_QueDingEvent()
        {
            delftp(deluser);
            bind();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            string re;
            if (txtuser.Text.Trim() == "" || txtpwd.Text == "" || txtpath.Text.Trim() == "")
            {
                re = "请输入FTP账号、密码和目录";
            }
            else
            {
                re = saveftp(txtuser.Text.Trim(), txtpwd.Text, txtpath.Text.Trim(), comqx.SelectedIndex == 1 ? "1" : "3");
                bind();
            }
            showmsg(re);
        }

        private void btnbrowser_Click(object sender, EventArgs e)
        {
            if (fbpath.ShowDialog() == DialogResult.OK)
            {
                txtpath.Text = fbpath.SelectedPath;
            }
        }

        private void btnsync_Click(object sender, EventArgs e)
        {
            string re = BLLFTPClass.SyncFTP(ftptype == "fz" ? 1 : 2);
            bind();
            showmsg(re);
        }

        /// <summary>
        /// Adds or changes the account on the FTP server, then in t_ftp (qx: 1 read, 3 read and write).
        /// </summary>
        private string saveftp(string user, string pwd, string path, string qx)
        {
            bool isnew = BLLFTPClass.GetFTPByUser(user, ftptype) == null;
            try
            {
                if (ftptype == "fz")
                {
                    PublicClass.ModFileZillaXml(fzxml(), user, "", path, pwd, qx == "3" ? 1 : 0);
                }
                else
                {
                    PublicClass.ModFTPPath(user, pwd, path);
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("设置FTP账号" + user + "异常：" + ex.Message);
                return "FTP服务器设置失败：" + ex.Message;
            }
            BLLFTPClass.FTPEdit(user, pwd, path, qx, ftptype, "");
            return isnew ? "FTP账号添加成功" : "FTP账号修改成功";
        }

        /// <summary>
        /// Removes the account from the FTP server (its user in FileZilla Server.xml, or its home
        /// virtual directory on the IIS FTP sites), then from t_ftp.
        /// </summary>
        private void delftp(string user)
        {
            try
            {
                if (ftptype == "fz")
                {
                    DelSite.DelFileZillaUser(user);
                }
                else
                {
                    using (ServerManager sm = new ServerManager())
                    {
                        foreach (ConfigurationElement site in sm.GetApplicationHostConfiguration().GetSection("system.applicationHost/sites").GetCollection())
                        {
                            if (!site.GetCollection("bindings").Any(b => "ftp".Equals(b["protocol"])))
                            {
                                continue;
                            }
                            foreach (ConfigurationElement app in site.GetCollection())
                            {
                                ConfigurationElementCollection vdirs = app.GetCollection();
                                ConfigurationElement vdir = vdirs.FirstOrDefault(v => Convert.ToString(v["path"]).EndsWith("/" + user, StringComparison.OrdinalIgnoreCase));
                                if (vdir != null)
                                {
                                    vdirs.Remove(vdir);
                                }
                            }
                        }
                        sm.CommitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("删除FTP账号" + user + "异常：" + ex.Message);
            }
            BLLFTPClass.DeleteByFtpName(user, ftptype);
        }

        /// <summary>
        /// FileZilla Server.xml beside the service's exe (service ImagePath in the registry).
        /// </summary>
        internal static string fzxml()
        {
            using (RegistryKey fzKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\FileZilla Server"))
            {
                string image = fzKey.GetValue("ImagePath").ToString();
                return (image.Substring(0, image.LastIndexOf("\\")) + "\\FileZilla Server.xml").Replace("\"", "");
            }
        }

        private void showmsg(string msg)
        {
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
            sm.ShowDialog();
        }
    }
}
