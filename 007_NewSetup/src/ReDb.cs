/*
 * Lets the user restore the database named at construction, either from a local file or from the
 * cloud. A local restore branches on the type string. "mssql" opens the dialog filtered to .bak
 * files and calls DBRootOperat.RestoreDatabase behind a wait form, then shows the returned text in
 * a ShowMsg. Any other type opens the dialog filtered to .sql files and hands the file to
 * reductionMySQL, which opens an ImportOrExport dialog. The cloud button fetches the bound storage
 * listing and, on success, opens ReDbCloud with it and then closes this form.
 */
using BLL;
using Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    public class ReDb : Form
    {
        /// <summary>
        /// Holds the negated cursor position inside panel1 at mouse-down, so adding it to the
        /// screen cursor position gives the new form location.
        /// </summary>
        private Point mouseOff;
        /// <summary>
        /// True only between a left-button press on panel1 and the next mouse-up, and gates
        /// dragging in panel1_MouseMove.
        /// </summary>
        private bool leftFlag;
        private Panel panel1;
        private Button btnclose;
        private Label labmysql;
        private Panel panel2;
        private Button btnrecloud;
        private Button btnrelocal;
        private OpenFileDialog openFilemysql;
        private OpenFileDialog openFilesqlserver;

        private string dbname = "";
        /// <summary>
        /// Compared with "mssql" to choose the SQL Server path; every other value, including empty,
        /// takes the MySQL path.
        /// </summary>
        private string dbtype = "";
        /// <summary>
        /// Read once in the constructor from BLLDBClass.getRoot and passed as the pwd argument of
        /// every MySQL restore started here.
        /// </summary>
        private string roo = "";

        private IContainer components = null;

        public ReDb(string db, string type)
        {
            this.InitializeComponent();
            dbname = db;
            dbtype = type;
            roo = BLL.BLLDBClass.getRoot();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnclose_MouseHover(object sender, EventArgs e)
        {
            this.btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            this.btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnclose.ForeColor = Color.White;
        }

        private void btnrecloud_MouseLeave(object sender, EventArgs e)
        {
            this.btnrecloud.Text = "从云端备份还原";
        }

        /// <summary>
        /// While the cursor is over the cloud button its caption becomes a connect prompt, and
        /// MouseLeave puts the normal caption back.
        /// </summary>
        private void btnrecloud_MouseMove(object sender, MouseEventArgs e)
        {
            this.btnrecloud.Text = "点击连接云存储";
        }

        #region 恢复数据库

        private void btnrelocal_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves file empty, so in either branch nothing is restored and no
            // message appears.
            if (dbtype == "mssql")
            {
                //本地
                string file = "";
                if (openFilemysql.ShowDialog() == DialogResult.OK)
                {
                    file = openFilemysql.FileName;
                }
                if (file != "")
                {
                    // RestoreDatabase runs synchronously on the UI thread between showing and
                    // closing the wait form, and the string it returns is shown to the user as the
                    // result.
                    WaitFormService.Show();
                    WaitFormService.SetText("正在还原....");
                    string re = DBRootOperat.RestoreDatabase(dbname, file);
                    WaitFormService.Close();
                    ShowMsg smg = new ShowMsg(re, "温馨提示", false, false);
                    smg.Location = SiteManage.GetFormPoint(this, smg);
                    smg.ShowDialog();
                }
            }
            else
            {
                //本地
                string file = "";
                if (openFilesqlserver.ShowDialog() == DialogResult.OK)
                {
                    file = openFilesqlserver.FileName;
                }
                if (file != "")
                {
                    // The user name is fixed to root and the password is the value read in the
                    // constructor.
                    reductionMySQL("root", roo, dbname, file);
                }
            }
        }
        /// <summary>
        /// 还原MySQL数据库本地备份
        /// </summary>
        public void reductionMySQL(string user, string pwd, string db, string sql)
        {
            PublicClass.setClick(2, 15);
            // Guards direct calls made with an empty path; btnrelocal_Click already skips that
            // case.
            if (sql == "")
            {
                return;
            }
            string mysqlpath = DBRootOperat.getMysqlPath("root", roo);
            // The fourth argument is empty and the local file path goes in the fifth, whereas the
            // cloud restore in ReDbCloud passes a link and a backup name in those places.
            ImportOrExport imp = new ImportOrExport(user, pwd, db, "", sql, mysqlpath);
            imp.Location = SiteManage.GetFormPoint(this, imp);
            imp.ShowDialog();
        }

        #endregion

        private void btnrecloud_Click(object sender, EventArgs e)
        {
            WaitFormService.Show();
            WaitFormService.SetText("正在获取信息....");
            string path = GetSysClass.readBindUser();  //读取用户绑定信息
            // An empty binding result ends the attempt silently after closing the wait form, with
            // no message.
            if (path != "")
            {
                string bktstr = GetSysClass.getBkt(dbname);  //得到云端空间和数据库备份目录
                // getBkt reports failure as one of two fixed message strings, which are shown as
                // they are; any other return is the listing string that ReDbCloud parses.
                if (bktstr == "请单击用户名重新登录")
                {
                    WaitFormService.Close();
                    showmsg(bktstr);
                }
                else if (bktstr == "请求云存储超时")
                {
                    WaitFormService.Close();
                    showmsg(bktstr);
                }
                else
                {
                    ReDbCloud rec = new ReDbCloud(dbname, bktstr, dbtype);
                    WaitFormService.Close();
                    rec.Location = SiteManage.GetFormPoint(this, rec);
                    // ShowDialog blocks until the cloud dialog closes, and this form then closes
                    // too, so both dialogs end together.
                    rec.ShowDialog();
                    this.Close();
                }
            }
            else
            {
                WaitFormService.Close();
            }
        }

        private void showmsg(string msg)
        {
            ShowMsg smg = new ShowMsg(msg, "温馨提示", false, false);
            smg.Location = SiteManage.GetFormPoint(this, smg);
            smg.ShowDialog();
        }

        #region 窗体移动
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // For example, pressing at (50,10) in panel1 and moving the cursor to screen
                // (650,310) places the form at (600,300), since panel1 sits at the form's top-left
                // corner.
                this.mouseOff = new Point(-e.X, -e.Y);
                this.leftFlag = true;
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
            if (leftFlag)
            {
                leftFlag = false;
            }
        } 
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a borderless 404x152 form: panel1 is the title strip that carries the drag
        /// handlers and the close button, and the two file dialogs are filtered to .bak and .sql
        /// files.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReDb));
            this.panel1 = new Panel();
            this.btnclose = new Button();
            this.labmysql = new Label();
            this.panel2 = new Panel();
            this.btnrecloud = new Button();
            this.btnrelocal = new Button();
            this.openFilemysql = new OpenFileDialog();
            this.openFilesqlserver = new OpenFileDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.labmysql);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Font = new Font("新宋体", 9F);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(404, 36);
            this.panel1.TabIndex = 6;
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
            // 
            // btnclose
            // 
            this.btnclose.BackColor = Color.FromArgb(224, 224, 224);
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 115, 234);
            this.btnclose.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 115, 234);
            this.btnclose.FlatStyle = FlatStyle.Flat;
            this.btnclose.Font = new Font("新宋体", 10F, FontStyle.Bold);
            this.btnclose.ForeColor = Color.FromArgb(0, 155, 234);
            this.btnclose.Location = new Point(368, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(24, 24);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.btnclose.MouseLeave += new EventHandler(this.btnclose_MouseLeave);
            this.btnclose.MouseHover += new EventHandler(this.btnclose_MouseHover);
            this.btnclose.MouseMove += new MouseEventHandler(this.btnclose_MouseMove);
            // 
            // labmysql
            // 
            this.labmysql.AutoSize = true;
            this.labmysql.Font = new Font("新宋体", 10F, FontStyle.Bold);
            this.labmysql.ForeColor = Color.FromArgb(68, 68, 68);
            this.labmysql.Location = new Point(8, 11);
            this.labmysql.Name = "labmysql";
            this.labmysql.Size = new Size(82, 14);
            this.labmysql.TabIndex = 1;
            this.labmysql.Text = "数据库还原";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.btnrecloud);
            this.panel2.Controls.Add(this.btnrelocal);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 115);
            this.panel2.TabIndex = 7;
            // 
            // btnrecloud
            // 
            this.btnrecloud.BackColor = Color.FromArgb(69, 173, 248);
            this.btnrecloud.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnrecloud.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnrecloud.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnrecloud.FlatStyle = FlatStyle.Flat;
            this.btnrecloud.ForeColor = Color.White;
            this.btnrecloud.Location = new Point(134, 63);
            this.btnrecloud.Name = "btnrecloud";
            this.btnrecloud.Size = new Size(134, 26);
            this.btnrecloud.TabIndex = 1;
            this.btnrecloud.Text = "从云端备份还原";
            this.btnrecloud.UseVisualStyleBackColor = false;
            this.btnrecloud.Click += new EventHandler(this.btnrecloud_Click);
            this.btnrecloud.MouseLeave += new EventHandler(this.btnrecloud_MouseLeave);
            this.btnrecloud.MouseMove += new MouseEventHandler(this.btnrecloud_MouseMove);
            // 
            // btnrelocal
            // 
            this.btnrelocal.BackColor = Color.FromArgb(69, 173, 248);
            this.btnrelocal.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnrelocal.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnrelocal.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnrelocal.FlatStyle = FlatStyle.Flat;
            this.btnrelocal.ForeColor = Color.White;
            this.btnrelocal.Location = new Point(134, 26);
            this.btnrelocal.Name = "btnrelocal";
            this.btnrelocal.Size = new Size(134, 26);
            this.btnrelocal.TabIndex = 2;
            this.btnrelocal.Text = "从本地备份还原";
            this.btnrelocal.UseVisualStyleBackColor = false;
            this.btnrelocal.Click += new EventHandler(this.btnrelocal_Click);
            // 
            // openFilemysql
            // 
            this.openFilemysql.Filter = "BAK文件|*.bak|所有文件|*.*";
            // 
            // openFilesqlserver
            // 
            this.openFilesqlserver.Filter = "SQL文件|*.sql";
            // 
            // ReDb
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 152);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ReDb";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据库还原";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
