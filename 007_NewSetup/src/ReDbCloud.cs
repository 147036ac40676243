/*
 * Shows the cloud storage space and the database's backup list, lets the user pick one backup, and
 * restores it. On load, the listing string received from ReDb is parsed into backsite items bound
 * to the combo box, each showing a backup name with its path as the value, and a placeholder entry
 * comes first. Confirming starts a new thread running reset. For "mssql", reset calls
 * DBRootOperat.reMSSQLCloud behind a wait form; otherwise it opens an ImportOrExport dialog with
 * the selected link and name. Either way it then closes the form.
 */
using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace NewSetup
{
    public class ReDbCloud :Form
    {
        private Point mouseOff;
        private bool leftFlag;
        private Panel panel1;
        private Button btnclose;
        private Label labtitle;
        private Panel panel2;
        private Button btnredb;
        private ComboBox comdbsource;
        private TextBox txtfloder;
        private TextBox txtspace;
        private Label labdbsource;
        private Label labfloder;
        private Label labcloudspace;
        private Label labreclouddb;

        private string dbname = "";
        /// <summary>
        /// Listing string from GetSysClass.getBkt: the storage space, then '#', then entries
        /// separated by ';', each being a name and a path separated by ','.
        /// </summary>
        private string r = "";
        /// <summary>
        /// Compared with "mssql" in reset; any other value takes the MySQL path.
        /// </summary>
        private string dbtype = "";
        private string roo = "";
        private string selPath = "";
        private string selName = "";

        private IContainer components = null;

        public ReDbCloud(string db, string dbstring,string type)
        {
            InitializeComponent();
            dbname = db;
            r = dbstring;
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
            this.btnclose.ForeColor =Color.White;
        }

        /// <summary>
        /// 加载数据库还原列表
        /// </summary>
        private void ReDbCloud_Load(object sender, EventArgs e)
        {
            // For example, "sp#a.sql,u1;b.sql,u2" shows space "sp" and yields the list
            // placeholder(0), a.sql(u1), b.sql(u2).
            String rs = r;
            string[] arr = rs.Split('#');
                //arr[0] 存储空间  arr[1] 数据库备份列表 
            txtspace.Text = arr[0];
            // The folder box shows the database name followed by a fixed suffix and is not read
            // from the listing.
            txtfloder.Text = dbname + "数据库备份";
            if (arr[1] != null && arr[1] != "")
            {
                string[] sqllist = arr[1].Split(';');
                List<backsite> list = new List<backsite>();
                for (int i = 0; i < sqllist.Length; i++)
                {
                    string str = sqllist[i];

                    // Every entry must hold a name and a path, since s[1] is read without a check.
                    string[] s = str.Split(',');
                    backsite mo = new backsite();

                    mo = new backsite()
                    {
                        name = s[0],
                        path = s[1]
                    };
                    list.Add(mo);
                    // The placeholder is added once, on the last pass, and inserted at index 0
                    // ahead of all backups, so SelectedIndex 0 below selects it.
                    if (i == sqllist.Length - 1)  //最后
                    {
                        mo = new backsite()
                        {
                            name = "请选择还原文件",
                            path = "0"
                        };
                        list.Insert(0, mo);
                    }
                }
                // With this binding, comdbsource.Text gives the backup name and SelectedValue
                // gives its path, and reset reads both.
                this.comdbsource.DisplayMember = "name";
                this.comdbsource.ValueMember = "path";
                this.comdbsource.DataSource = list;
            }
            else
            {
                // With no backups, the combo holds only the unbound placeholder string.
                comdbsource.Items.Insert(0, "请选择还原文件");
            }
            comdbsource.SelectedIndex = 0;
        }


        private void btnredb_Click(object sender, EventArgs e)
        {
            // Restoring is refused while the selected item's text equals the placeholder.
            if (comdbsource.SelectedItem.ToString() == "请选择还原文件")
            {
                ShowMsg smg = new ShowMsg("请选择还原文件", "温馨提示", false, false);
                smg.Location=SiteManage.GetFormPoint(this,smg);
                smg.ShowDialog();
                return;
            }
            else
            {
                // The restore runs on a separate thread, so this handler returns at once, and
                // reset closes the form itself when it finishes.
                selPath = comdbsource.SelectedValue.ToString();
                selName = comdbsource.Text;
                Thread th = new Thread(reset);
                th.Start();  //开始线程操作
            }
        }

        private void reset()
        {
            if (dbtype == "mssql")
            {
                //云端下载完成直接还原
                string re = "";
                WaitFormService.Show();
                WaitFormService.SetText("正在还原数据库...");
                // Passes the selected path and the displayed backup name, and the returned string
                // is shown as the result.
                re = Common.DBRootOperat.reMSSQLCloud(dbname, selPath, selName);
                WaitFormService.Close();
                ShowMsg smg = new ShowMsg(re, "温馨提示", false, false);
                smg.Location = SiteManage.GetFormPoint(this, smg);
                smg.ShowDialog();
            }
            else
            {
                reMySQLCloud("root", roo, dbname,
                    selPath,//链接
                    selName);//名字
            }
            // Runs after either branch, once the result message or the ImportOrExport dialog has
            // been closed.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(this.Close));
            }
        }

        /// <summary>
        /// 还原云端数据库
        /// </summary>
        public void reMySQLCloud(string user, string pwd, string db, string url, string bkname)
        {
            PublicClass.setClick(2, 15);

            // reset supplies root as the user and the constructor's root value as the password.
            string mysqlpath = DBRootOperat.getMysqlPath(user, pwd);
            ImportOrExport imp = new ImportOrExport(user, pwd, db, url, bkname, mysqlpath);
            imp.Location = SiteManage.GetFormPoint(this, imp);
            imp.ShowDialog();
        }

        #region 窗体移动
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Negating the press point lets panel1_MouseMove place the form so the cursor
                // keeps the same spot on the title strip.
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
        /// Builds a borderless 404x254 form with read-only space and folder boxes and a
        /// drop-down-list combo, so only listed entries can be picked; Load is wired to
        /// ReDbCloud_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReDbCloud));
            this.panel1 = new Panel();
            this.btnclose = new Button();
            this.labtitle = new Label();
            this.panel2 = new Panel();
            this.btnredb = new Button();
            this.comdbsource = new ComboBox();
            this.txtfloder = new TextBox();
            this.txtspace = new TextBox();
            this.labdbsource = new Label();
            this.labfloder = new Label();
            this.labcloudspace = new Label();
            this.labreclouddb = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Font = new Font("新宋体", 9F);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(404, 36);
            this.panel1.TabIndex = 7;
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
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new Font("新宋体", 10F, FontStyle.Bold);
            this.labtitle.ForeColor = Color.FromArgb(68, 68, 68);
            this.labtitle.Location = new Point(8, 11);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new Size(82, 14);
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "数据库还原";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.btnredb);
            this.panel2.Controls.Add(this.comdbsource);
            this.panel2.Controls.Add(this.txtfloder);
            this.panel2.Controls.Add(this.txtspace);
            this.panel2.Controls.Add(this.labdbsource);
            this.panel2.Controls.Add(this.labfloder);
            this.panel2.Controls.Add(this.labcloudspace);
            this.panel2.Controls.Add(this.labreclouddb);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 217);
            this.panel2.TabIndex = 8;
            // 
            // btnredb
            // 
            this.btnredb.BackColor = Color.FromArgb(69, 173, 248);
            this.btnredb.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnredb.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnredb.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnredb.FlatStyle = FlatStyle.Flat;
            this.btnredb.ForeColor = Color.White;
            this.btnredb.Location = new Point(117, 157);
            this.btnredb.Name = "btnredb";
            this.btnredb.Size = new Size(134, 26);
            this.btnredb.TabIndex = 11;
            this.btnredb.Text = "确认还原";
            this.btnredb.UseVisualStyleBackColor = false;
            this.btnredb.Click += new EventHandler(this.btnredb_Click);
            // 
            // comdbsource
            // 
            this.comdbsource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comdbsource.FlatStyle = FlatStyle.Flat;
            this.comdbsource.FormattingEnabled = true;
            this.comdbsource.Location = new Point(143, 114);
            this.comdbsource.Name = "comdbsource";
            this.comdbsource.Size = new Size(199, 20);
            this.comdbsource.TabIndex = 10;
            // 
            // txtfloder
            // 
            this.txtfloder.BackColor = Color.White;
            this.txtfloder.BorderStyle = BorderStyle.FixedSingle;
            this.txtfloder.ForeColor = Color.FromArgb(160, 160, 160);
            this.txtfloder.Location = new Point(143, 79);
            this.txtfloder.Name = "txtfloder";
            this.txtfloder.ReadOnly = true;
            this.txtfloder.Size = new Size(199, 21);
            this.txtfloder.TabIndex = 8;
            // 
            // txtspace
            // 
            this.txtspace.BackColor = Color.White;
            this.txtspace.BorderStyle = BorderStyle.FixedSingle;
            this.txtspace.ForeColor = Color.FromArgb(160, 160, 160);
            this.txtspace.Location = new Point(143, 43);
            this.txtspace.Name = "txtspace";
            this.txtspace.ReadOnly = true;
            this.txtspace.Size = new Size(199, 21);
            this.txtspace.TabIndex = 9;
            // 
            // labdbsource
            // 
            this.labdbsource.AutoSize = true;
            this.labdbsource.ForeColor = Color.FromArgb(68, 68, 68);
            this.labdbsource.Location = new Point(37, 117);
            this.labdbsource.Name = "labdbsource";
            this.labdbsource.Size = new Size(77, 12);
            this.labdbsource.TabIndex = 4;
            this.labdbsource.Text = "数据库源备份";
            // 
            // labfloder
            // 
            this.labfloder.AutoSize = true;
            this.labfloder.ForeColor = Color.FromArgb(68, 68, 68);
            this.labfloder.Location = new Point(37, 81);
            this.labfloder.Name = "labfloder";
            this.labfloder.Size = new Size(65, 12);
            this.labfloder.TabIndex = 5;
            this.labfloder.Text = "存储文件夹";
            // 
            // labcloudspace
            // 
            this.labcloudspace.AutoSize = true;
            this.labcloudspace.ForeColor = Color.FromArgb(68, 68, 68);
            this.labcloudspace.Location = new Point(37, 46);
            this.labcloudspace.Name = "labcloudspace";
            this.labcloudspace.Size = new Size(77, 12);
            this.labcloudspace.TabIndex = 6;
            this.labcloudspace.Text = "快云存储空间";
            // 
            // labreclouddb
            // 
            this.labreclouddb.AutoSize = true;
            this.labreclouddb.ForeColor = Color.FromArgb(68, 68, 68);
            this.labreclouddb.Location = new Point(11, 14);
            this.labreclouddb.Name = "labreclouddb";
            this.labreclouddb.Size = new Size(107, 12);
            this.labreclouddb.TabIndex = 7;
            this.labreclouddb.Text = " 选择云端站点数据";
            // 
            // ReDbCloud
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 254);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ReDbCloud";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据库还原";
            this.Load += new EventHandler(this.ReDbCloud_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
