/*
 * A borderless confirmation dialog that removes one site when confirmed. On confirm it deletes the
 * site's vhost config and, if the site record has an SSL value, the SSL vhost and certificate
 * files. It then calls restartApache, optionally deletes the site folder and the same-named
 * database, and deletes the site record. The constructor stores the name, folder and server root
 * that delsite builds every path from. The confirm button starts a thread, but delsite marshals
 * all the work back to the UI thread with Invoke, so the checkboxes and dialogs are used there.
 * The title panel's mouse handlers let the user drag the form.
 */
using Model;
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DAL;
using BLL;

namespace NewSetup.websit
{
    public class ApacheSiteDel : Form
    {
        public string sname;
        public string spath;
        /// <summary>
        /// Concatenated directly with "conf\\vhost\\", so it must end with a separator: "D:\\srv\\"
        /// and site "a" give "D:\\srv\\conf\\vhost\\a.conf".
        /// </summary>
        public string serverpath;
        public ApacheSiteDel(string sitename, string sitepath, string serpath)
        {
            InitializeComponent();
            sname = sitename;
            spath = sitepath;
            serverpath = serpath;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnqueding_Click(object sender, EventArgs e)
        {
            // The thread only calls Invoke, so the deletion itself still runs on the UI thread
            // while this worker waits.
            System.Threading.Thread tsm = new System.Threading.Thread(new System.Threading.ThreadStart(delsite));
            tsm.Start();
        }

        /// <summary>
        /// 确认事件
        /// </summary>
        public event QueRenShanChu QueRenShanChuEvent;

        private void delsite()
        {
            try
            {
                // Invoke blocks until the lambda returns, and any exception thrown inside it
                // reaches the catch below on the worker thread.
                this.Invoke(new System.Action(() =>
                    {
                        string log = "";

                        WaitFormService.Show();
                        WaitFormService.SetText("正在删除站点....");
                        string vhostpath = this.serverpath + "conf\\vhost\\" + sname + ".conf";
                        // File.Delete ignores a missing file but throws if the folder is missing.
                        // Such an exception skips everything after it, including the restart and
                        // the record deletion.
                        System.IO.File.Delete(vhostpath);
                        //删除指定ssl
                        Model.T_Site sitemod = BLL.BLLSiteClass.GetSiteBySName(this.sname);
                        if (sitemod != null)
                        {
                            // sslzsgy names the certificate files. A value of "abc" gives abc.crt,
                            // abc.key and abc-ca-bundle.crt under conf\ssl.
                            if (!string.IsNullOrEmpty(sitemod.sslzsgy))
                            {
                                #region 删除对应证书信息
                                // A failure here is only logged and removal goes on. Any files
                                // after the failing delete in this block are left in place.
                                try
                                {
                                    string vhostsslpath = this.serverpath + "conf\\sslvhost\\" + sname + ".conf";
                                    System.IO.File.Delete(vhostsslpath);
                                    string crt = this.serverpath + "conf\\ssl\\" + sitemod.sslzsgy + ".crt";
                                    System.IO.File.Delete(crt);
                                    string key = this.serverpath + "conf\\ssl\\" + sitemod.sslzsgy + ".key";
                                    System.IO.File.Delete(key);
                                    string bundlecrt = this.serverpath + "conf\\ssl\\" + sitemod.sslzsgy + "-ca-bundle.crt";
                                    System.IO.File.Delete(bundlecrt);
                                }
                                catch (Exception sslexe)
                                {
                                    Common.PublicClass.log("删除对应证书文件异常：" + sslexe.Message.ToString());
                                }
                                #endregion
                            }
                        }
                        // Runs after the config files are gone, so the restarted server loads
                        // without this site.
                        Common.ApacheOpenSSLClass.restartApache();
                        WaitFormService.Close();
                        // Read on the UI thread because this code runs inside Invoke.
                        if (chkdeldir.Checked)
                        {
                            log += " 客户删除" + sname + "站点对应目录";
                            WaitFormService.Show();
                            WaitFormService.SetText("正在删除站点对应目录....");
                            DAL.SiteClass.DeleteSiteFile(spath);
                            WaitFormService.Close();
                        }
                        if (chkdeldb.Checked)
                        {
                            log += " 客户删除" + sname + "站点同名数据库";
                            WaitFormService.Show();
                            WaitFormService.SetText("正在删除站点同名数据库....");
                            string dbroot = BLL.BLLDBClass.getRoot();
                            // Any exception from either database call is swallowed, and the site
                            // record is still deleted below.
                            try
                            {
                                BLL.BLLDBClass.DelDB(this.sname);
                                BLL.BLLDBClass.DeleteDBByName(this.sname, "mysql");
                                WaitFormService.Close();
                            }
                            catch
                            {

                            }
                        }
                        WaitFormService.Show();
                        WaitFormService.SetText("正在删除站点在数据库中的信息....");
                        // Runs whether or not the folder or database steps succeeded. Its result
                        // alone decides which message is shown.
                        bool isok2 = BLL.BLLSiteClass.DeleteSiteByName(sname);
                        WaitFormService.Close();
                        if (isok2)
                        {
                            Common.PublicClass.log(log);
                            Common.PublicClass.log("站点：" + sname + "删除成功！");
                            // ShowDialog blocks inside Invoke until dismissed, so the form stays
                            // open and the event is held back until then.
                            ShowMsg sm = new ShowMsg("站点删除成功！", "温馨提示", true, false);
                            sm.Location = SiteManage.GetFormPoint(this, sm);
                            sm.QueDingEvent += new QueDing(sm_QueDingEvent);
                            sm.ShowDialog();
                        }
                        else
                        {
                            Common.PublicClass.log("站点：" + sname + "删除失败！");
                            ShowMsg sm = new ShowMsg("站点删除失败！", "温馨提示", false, false);
                            sm.Location = SiteManage.GetFormPoint(this, sm);
                            sm.QueDingEvent += new QueDing(sm_QueDingEvent);
                            sm.ShowDialog();
                        }
                        this.Close();
                        // Raised only after the success or failure message, once the form has been
                        // closed.
                        QueRenShanChuEvent();
                    }
                ));
            }
            catch (Exception ex)
            {
                // Reached on the worker thread when anything inside the Invoke block throws. The
                // record may then still exist while some files are already deleted.
                Common.PublicClass.log(ex.Message);
                // The dialog and Close are marshalled because this catch runs on the worker thread,
                // not the UI thread.
                this.Invoke(new Action(() =>
                {
                    WaitFormService.Close();
                    ShowMsg sm = new ShowMsg(ex.Message, "温馨提示", false, false);
                    sm.Location = SiteManage.GetFormPoint(this, sm);
                    sm.ShowDialog();
                    this.Close();
                }));
            }
        }

        void sm_QueDingEvent()
        {
        }

        private void btnclose_MouseHover(object sender, EventArgs e)
        {
            this.btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the close button's designer text color.
            this.btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnclose.ForeColor = Color.White;
        }

        private void btnqueding_MouseHover(object sender, EventArgs e)
        {
            this.btnqueding.ForeColor = Color.White;
        }

        private void btnqueding_MouseLeave(object sender, EventArgs e)
        {
            // Restores the confirm button's designer text color.
            this.btnqueding.ForeColor = Color.FromArgb(0, 115, 234);
        }

        private void btnqueding_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnqueding.ForeColor = Color.White;
        }

        /// <summary>
        /// Holds the negated click point within panel1. It is added to the cursor's screen position
        /// while dragging.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // panel1 sits at (0,0) on a borderless form, so e.X and e.Y are also offsets from
                // the form's corner.
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                // With a click at (20,10) and the cursor at (500,300), the form moves to
                // (480,290), keeping the grabbed point under the cursor.
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;

            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Ends the drag, so MouseMove stops repositioning the form.
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes only the components container here; controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnqueding = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.chkdeldb = new System.Windows.Forms.CheckBox();
            this.chkdeldir = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnclose = new System.Windows.Forms.Button();
            this.labtitle = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnqueding);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.chkdeldb);
            this.panel2.Controls.Add(this.chkdeldir);
            this.panel2.Location = new System.Drawing.Point(0, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(438, 187);
            this.panel2.TabIndex = 6;
            // 
            // btnqueding
            // 
            this.btnqueding.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnqueding.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnqueding.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnqueding.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnqueding.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnqueding.ForeColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnqueding.Location = new System.Drawing.Point(336, 137);
            this.btnqueding.Name = "btnqueding";
            this.btnqueding.Size = new System.Drawing.Size(83, 38);
            this.btnqueding.TabIndex = 17;
            this.btnqueding.Text = "确认删除";
            this.btnqueding.UseVisualStyleBackColor = true;
            this.btnqueding.Click += new System.EventHandler(this.btnqueding_Click);
            this.btnqueding.MouseLeave += new System.EventHandler(this.btnqueding_MouseLeave);
            this.btnqueding.MouseHover += new System.EventHandler(this.btnqueding_MouseHover);
            this.btnqueding.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnqueding_MouseMove);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.panel3.Location = new System.Drawing.Point(1, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(452, 1);
            this.panel3.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("新宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(159, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "将会删除mysql中存在的同名数据库";
            // 
            // chkdeldb
            // 
            this.chkdeldb.AutoSize = true;
            this.chkdeldb.BackColor = System.Drawing.Color.White;
            this.chkdeldb.Font = new System.Drawing.Font("新宋体", 9F);
            this.chkdeldb.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkdeldb.Location = new System.Drawing.Point(21, 71);
            this.chkdeldb.Name = "chkdeldb";
            this.chkdeldb.Size = new System.Drawing.Size(132, 16);
            this.chkdeldb.TabIndex = 0;
            this.chkdeldb.Text = "删除站点同名数据库";
            this.chkdeldb.UseVisualStyleBackColor = false;
            // 
            // chkdeldir
            // 
            this.chkdeldir.AutoSize = true;
            this.chkdeldir.BackColor = System.Drawing.Color.White;
            this.chkdeldir.Font = new System.Drawing.Font("新宋体", 9F);
            this.chkdeldir.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkdeldir.Location = new System.Drawing.Point(21, 28);
            this.chkdeldir.Name = "chkdeldir";
            this.chkdeldir.Size = new System.Drawing.Size(96, 16);
            this.chkdeldir.TabIndex = 0;
            this.chkdeldir.Text = "删除对应目录";
            this.chkdeldir.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("新宋体", 9F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(438, 36);
            this.panel1.TabIndex = 5;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // btnclose
            // 
            this.btnclose.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnclose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnclose.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnclose.ForeColor = System.Drawing.Color.FromArgb(0, 155, 234);
            this.btnclose.Location = new System.Drawing.Point(410, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(24, 24);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.btnclose.MouseLeave += new System.EventHandler(this.btnclose_MouseLeave);
            this.btnclose.MouseHover += new System.EventHandler(this.btnclose_MouseHover);
            this.btnclose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnclose_MouseMove);
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labtitle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labtitle.Location = new System.Drawing.Point(8, 11);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(67, 14);
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "删除站点";
            // 
            // ApacheSiteDel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(438, 221);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ApacheSiteDel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除站点";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnqueding;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its checked state decides whether delsite drops the database whose name equals the site
        /// name.
        /// </summary>
        private System.Windows.Forms.CheckBox chkdeldb;
        private System.Windows.Forms.CheckBox chkdeldir;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label labtitle;
    }
}
