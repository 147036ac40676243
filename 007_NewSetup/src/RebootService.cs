/*
 * Shows a panel whose three buttons restart the IIS, FileZilla Server and MySQL Windows services
 * by running shell commands. Each click handler shows a wait form, calls the matching re* method,
 * closes the wait form, and then shows the returned text in a ShowMsg dialog unless that text is
 * "0". Each re* method first asks PublicClass whether the service exists. When FileZilla or MySQL
 * is missing, it offers to open KeyInstall instead of restarting. On load, the IIS button is
 * disabled if the Apache2.4 service is started.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using System.DirectoryServices;
using Microsoft.Web.Administration;
namespace NewSetup
{
    public class RebootService : UserControl
    {
        private Title title1;
        private Button btniis;
        private Button btnfz;
        private Button btnmysql;
        /// <summary>
        /// Shared helper that all three restart paths and the Load handler use to check whether a
        /// service exists or is running.
        /// </summary>
        private Common.PublicClass pc = new Common.PublicClass();
        private System.ComponentModel.IContainer components = null;
        public RebootService()
        {
            this.InitializeComponent();
        }
      /// <summary>
      /// 重启IIS
      /// </summary>
        private void btniis_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在重启IIS....");
            string rest = reIIS();
            WaitFormService.Close();
            // "0" is the return value meaning there is nothing to report, so no dialog appears.
            if (rest!="0")
            {
                ShowMsg show = new ShowMsg(rest, "温馨提示", false, false);
                // The cast requires this control to sit inside a MainForm. Any other top-level
                // host throws InvalidCastException here.
                show.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, show);
                show.ShowDialog();
            }
        }

        /// <summary>
        /// 重启IIS
        /// </summary>
        public string reIIS()
        {
            if (pc.ServiceIsExisted("IISADMIN"))
            {
                // iisreset stops and restarts the IIS services with a single command, so no
                // separate stop step is needed.
                string[] cmds = new string[] { "iisreset" };
                PublicClass.Cmd(cmds);
                PublicClass.setClick(2, 28);
                return "IIS重启成功！";

            }
            else
            {
                return "IIS服务不存在";
            }
        }
        /// <summary>
        /// 重启FileZilla
        /// </summary>
        private void btnfz_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在重启FileZilla....");
            string reinfo=reFileZilla();
            WaitFormService.Close();
            if (reinfo!="0")
            {
                ShowMsg show = new ShowMsg(reinfo, "温馨提示", false, false);
                show.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, show);
                show.ShowDialog();
            
            }
        }

        /// <summary>
        /// 重启FileZilla
        /// </summary>
        public string reFileZilla()
        {
            // If the user answers No, control skips both branches and reaches the final return
            // "0", so nothing is shown.
            if (!pc.ServiceIsExisted("FileZilla Server"))
            {
                if (MessageBox.Show("FileZilla Server尚未配置。是否需要现在进行安装配置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    // KeyInstall opens modally, so the method returns only after that dialog
                    // closes.
                    KeyInstall key = new KeyInstall();
                    key.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, key);
                    key.ShowDialog();
                    return "0";
                }
            }
            else
            {
                // Stop runs before start so the service comes back as a fresh process. Quotes are
                // needed because the service name contains a space.
                string[] cmds = new string[] { "net stop \"FileZilla Server\"", "net start \"FileZilla Server\"" };
                PublicClass.Cmd(cmds);
                PublicClass.setClick(2, 29);
                return "FileZilla重启成功！";
            }
            return "0";
        }

        /// <summary>
        /// 重启MySQL
        /// </summary>
        public string reMySQL()
        {
            // Unlike the FileZilla path, "0" is returned here whether the user chooses Yes or No.
            if (!pc.ServiceIsExisted("MySQL"))
            {
                if (MessageBox.Show("MySQL尚未配置。是否需要现在进行安装配置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    KeyInstall key = new KeyInstall();
                    key.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, key);
                    key.ShowDialog();
                }
                return "0";
            }
            else
            {
                  string[] cmds = new string[] { "net stop MySQL", "net start MySQL" };
               PublicClass.Cmd(cmds);
               PublicClass.setClick(2, 30);
               return "MySQL重启成功！";
            }
        }

        /// <summary>
        /// 重启MySql
        /// </summary>
        private void btnmysql_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在重启MySQL....");
            string remysql=reMySQL();
            WaitFormService.Close();
            if (remysql != "0")
            {
                ShowMsg show = new ShowMsg(remysql, "温馨提示", false, false);
                show.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, show);
                show.ShowDialog();            
            
            }
        }
              
        private void RebootService_Load(object sender, EventArgs e)
        {
            // This check runs once when the control loads. Starting or stopping Apache afterwards
            // does not change the IIS button until the control loads again.
            bool sta = pc.IsServiceStart("Apache2.4");
            if (sta)
            {
                this.btniis.Enabled = false;
            }
            else
            {
                this.btniis.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when called from Dispose(), not from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the title at the top and three 68-pixel-tall buttons in one row at y=70, at
        /// x=38, 172 and 310, and wires their Click handlers and the Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.btniis = new System.Windows.Forms.Button();
            this.btnfz = new System.Windows.Forms.Button();
            this.btnmysql = new System.Windows.Forms.Button();
            this.title1 = new NewSetup.Title();
            this.SuspendLayout();
            // 
            // btniis
            // 
            this.btniis.FlatAppearance.BorderSize = 0;
            this.btniis.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btniis.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btniis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btniis.Font = new System.Drawing.Font("新宋体", 9F);
            this.btniis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btniis.Image = global::NewSetup.Properties.Resources._150827img18;
            this.btniis.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btniis.Location = new System.Drawing.Point(38, 70);
            this.btniis.Name = "btniis";
            this.btniis.Size = new System.Drawing.Size(87, 68);
            this.btniis.TabIndex = 2;
            this.btniis.Text = "重启IIS";
            this.btniis.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btniis.UseVisualStyleBackColor = true;
            this.btniis.Click += new System.EventHandler(this.btniis_Click);
            // 
            // btnfz
            // 
            this.btnfz.FlatAppearance.BorderSize = 0;
            this.btnfz.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnfz.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnfz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnfz.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnfz.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnfz.Image = global::NewSetup.Properties.Resources._150827img4;
            this.btnfz.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnfz.Location = new System.Drawing.Point(172, 70);
            this.btnfz.Name = "btnfz";
            this.btnfz.Size = new System.Drawing.Size(91, 68);
            this.btnfz.TabIndex = 2;
            this.btnfz.Text = "重启FileZilla";
            this.btnfz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnfz.UseVisualStyleBackColor = true;
            this.btnfz.Click += new System.EventHandler(this.btnfz_Click);
            // 
            // btnmysql
            // 
            this.btnmysql.FlatAppearance.BorderSize = 0;
            this.btnmysql.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnmysql.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnmysql.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnmysql.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnmysql.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnmysql.Image = global::NewSetup.Properties.Resources._150827img11;
            this.btnmysql.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnmysql.Location = new System.Drawing.Point(310, 70);
            this.btnmysql.Name = "btnmysql";
            this.btnmysql.Size = new System.Drawing.Size(91, 68);
            this.btnmysql.TabIndex = 2;
            this.btnmysql.Text = "重启MySQL";
            this.btnmysql.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnmysql.UseVisualStyleBackColor = true;
            this.btnmysql.Click += new System.EventHandler(this.btnmysql_Click);
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(26, 21);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(81, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "重启项目";
            // 
            // RebootService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnmysql);
            this.Controls.Add(this.btnfz);
            this.Controls.Add(this.btniis);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.Name = "RebootService";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.RebootService_Load);
            this.ResumeLayout(false);

        }
    }
}
