/*
 * The IIS counterpart of websit/ApacheSiteDel: on confirm it removes the site from IIS (with its
 * same-name application pool), its FTP account and the site's Windows account, optionally the site
 * folder and the same-name MySQL database, and then the t_site row found by the site id. The
 * result is shown in a ShowMsg, the dialog closes and QueRenShanChuEvent lets the list reload.
 * The title panel's mouse handlers let the user drag the form.
 */
using System;
using System.DirectoryServices;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Common;
using Microsoft.Web.Administration;

namespace NewSetup
{
    public partial class DelSite : Form
    {
        /// <summary>
        /// Confirming runs DeleteSite on the UI thread behind the wait box, with the constructor's
        /// name, path and id as shared state. It clears IIS, the FTP server and accounts, then the
        /// optional folder and database, and deletes the row last, so a failure in an earlier step
        /// leaves the row in the list. DelFileZillaUser is static, so FTPManage uses it for its own
        /// deletes.
        /// </summary>
        public string sname;
        public string spath;
        /// <summary>
        /// t_site.siteid of the site (the IIS site id), by which its row is deleted.
        /// </summary>
        public string sid;
        /// <summary>
        /// 确认事件
        /// </summary>
        public event QueRenShanChu QueRenShanChuEvent;
        /// <summary>
        /// Negated point, inside the title panel, where the left button went down.
        /// </summary>
        private Point mouseOff;
        /// <summary>
        /// True only between a left MouseDown and the next MouseUp on the title panel.
        /// </summary>
        private bool leftFlag;

        public DelSite(string sitename, string sitepath, string siteid)
        {
            InitializeComponent();
            sname = sitename;
            spath = sitepath;
            sid = siteid;
        }

        private void btnqueding_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在删除站点....");
            // DeleteSite catches every exception and returns its message, so the wait box always
            // closes.
            string msg = DeleteSite(chkdeldir.Checked, chkdeldb.Checked);
            WaitFormService.Close();
            ShowMsg sm = new ShowMsg(msg, "温馨提示", false, false);
            sm.Location = SiteManage.GetFormPoint(this, sm);
            sm.ShowDialog();
            // The event fires after the dialog closes and whether or not the delete succeeded, so
            // the list reloads either way.
            this.Close();
            if (QueRenShanChuEvent != null)
            {
                QueRenShanChuEvent();
            }
        }

        /// <summary>
        /// 删除站点，返回提示信息
        /// </summary>
        /// <param name="deldir">同时删除站点目录</param>
        /// <param name="deldb">同时删除站点同名MySQL数据库</param>
        public string DeleteSite(bool deldir, bool deldb)
        {
            try
            {
                string log = "";
                #region 删除IIS站点
                if (PublicClass.GetIISVersion() == 6)
                {
                    // An empty number means no IIS 6 site of that name, so the metabase step is
                    // skipped.
                    string num = PublicClass.getWebSiteNum(sname);
                    if (!string.IsNullOrEmpty(num))
                    {
                        using (DirectoryEntry site = new DirectoryEntry("IIS://localhost/w3svc/" + num))
                        {
                            site.DeleteTree();
                        }
                    }
                }
                else
                {
                    using (ServerManager sm = new ServerManager())
                    {
                        Configuration config = sm.GetApplicationHostConfiguration();
                        ConfigurationElementCollection sites = config.GetSection("system.applicationHost/sites").GetCollection();
                        // Both the site and the application pool are matched by the exact site
                        // name, and either may be missing. One CommitChanges saves whatever was
                        // removed.
                        ConfigurationElement site = sites.FirstOrDefault(s => Convert.ToString(s["name"]) == sname);
                        if (site != null)
                        {
                            sites.Remove(site);
                        }
                        ConfigurationElementCollection pools = config.GetSection("system.applicationHost/applicationPools").GetCollection();
                        ConfigurationElement pool = pools.FirstOrDefault(p => Convert.ToString(p["name"]) == sname);
                        if (pool != null)
                        {
                            pools.Remove(pool);
                        }
                        sm.CommitChanges();
                    }
                }
                #endregion
                #region 删除FTP账户和站点系统账户
                // FileZilla users are also removed from FileZilla Server.xml. For IIS FTP only
                // t_ftp and the Windows account are touched here.
                string ftptype = PublicClass.FTPTypes() == 1 ? "fz" : "ms";
                if (ftptype == "fz")
                {
                    DelFileZillaUser(sname);
                }
                BLLFTPClass.DeleteByFtpName(sname, ftptype);
                DAL.SiteClass.RemoveUser(sname);
                #endregion
                if (deldir)
                {
                    // These notes are written to the log only if the row delete succeeds.
                    log += " 客户删除" + sname + "站点对应目录";
                    DAL.SiteClass.DeleteSiteFile(spath);
                }
                if (deldb)
                {
                    log += " 客户删除" + sname + "站点同名数据库";
                    // A database error is logged and skipped, so the row is still deleted. If
                    // DelDB throws, DeleteDBByName is not reached.
                    try
                    {
                        BLLDBClass.DelDB(sname);
                        BLLDBClass.DeleteDBByName(sname, "mysql");
                    }
                    catch (Exception ex)
                    {
                        PublicClass.log("删除站点同名数据库异常：" + ex.Message);
                    }
                }
                if (BLLSiteClass.DeleteSiteBySID(sid))
                {
                    PublicClass.log(log);
                    PublicClass.log("站点：" + sname + "删除成功！");
                    return "站点删除成功！";
                }
                PublicClass.log("站点：" + sname + "删除失败！");
                return "站点删除失败！";
            }
            catch (Exception ex)
            {
                PublicClass.log("删除站点" + sname + "异常：" + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// 从FileZilla Server.xml中删除用户并重新加载配置
        /// </summary>
        internal static void DelFileZillaUser(string user)
        {
            try
            {
                string xml = FTPManage.fzxml();
                XmlDocument doc = new XmlDocument();
                doc.Load(xml);
                // Only the first User whose Name attribute matches exactly, case included, is
                // removed.
                XmlElement u = doc.SelectNodes("//Users/User").OfType<XmlElement>().FirstOrDefault(x => x.GetAttribute("Name") == user);
                if (u != null)
                {
                    u.ParentNode.RemoveChild(u);
                    doc.Save(xml);
                    // The exe is looked for in the folder of the XML file. The reload runs only
                    // when a user was actually removed.
                    PublicClass.Cmd(new[] { "\"" + xml.Substring(0, xml.LastIndexOf('\\')) + "\\FileZilla Server.exe\" /reload-config" });
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("删除FTP用户异常：" + ex.Message);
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
            // Restores the close button's resting colour after the hover white.
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }

        private void btnqueding_MouseMove(object sender, MouseEventArgs e)
        {
            btnqueding.ForeColor = Color.White;
        }

        private void btnqueding_MouseLeave(object sender, EventArgs e)
        {
            btnqueding.ForeColor = Color.FromArgb(0, 115, 234);
        }

        #region 窗体移动
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Storing the click point negated lets MouseMove add it to the cursor's screen
                // position.
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                // For example, a click at (30,10) with the cursor later at (500,300) gives
                // Location (470,290), so the form moves with the cursor.
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            // Without clearing this, the form would keep following the cursor after the button is
            // released.
            leftFlag = false;
        }
        #endregion
    }
}
