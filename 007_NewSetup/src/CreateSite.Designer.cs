using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class CreateSite
    {
        private System.ComponentModel.IContainer components = null;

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
            this.title1 = new NewSetup.Title();
            this.labsitename = new Label();
            this.txtsitename = new TextBox();
            this.labftp = new Label();
            this.txtftp = new TextBox();
            this.label11 = new Label();
            this.labphp = new Label();
            this.comphp = new ComboBox();
            this.linkphp = new LinkLabel();
            this.labpool = new Label();
            this.compool = new ComboBox();
            this.labip = new Label();
            this.comip = new ComboBox();
            this.labym = new Label();
            this.txtym = new TextBox();
            this.label12 = new Label();
            this.labport = new Label();
            this.txtport = new TextBox();
            this.labdefault = new Label();
            this.txtdefaultpage = new TextBox();
            this.label13 = new Label();
            this.labdir = new Label();
            this.txtpath = new TextBox();
            this.btnbrowser = new Button();
            this.chkasp = new CheckBox();
            this.chkDate = new CheckBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.linkbtntxsm = new LinkLabel();
            this.ckbMail = new CheckBox();
            this.label23 = new Label();
            this.txtEmail = new TextBox();
            this.editTemp = new LinkLabel();
            this.btncreate = new Button();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Font = new Font("新宋体", 9F);
            this.title1.Location = new Point(12, 12);
            this.title1.Name = "title1";
            this.title1.Size = new Size(106, 26);
            this.title1.title = "创建站点";
            // 
            // labsitename
            // 
            this.labsitename.AutoSize = true;
            this.labsitename.ForeColor = Color.FromArgb(68, 68, 68);
            this.labsitename.Location = new Point(38, 50);
            this.labsitename.Name = "labsitename";
            this.labsitename.Text = "站点名称";
            // 
            // txtsitename
            // 
            this.txtsitename.BorderStyle = BorderStyle.FixedSingle;
            this.txtsitename.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtsitename.Location = new Point(118, 47);
            this.txtsitename.Name = "txtsitename";
            this.txtsitename.Size = new Size(180, 21);
            this.txtsitename.TabIndex = 0;
            this.txtsitename.TextChanged += new System.EventHandler(this.txtsitename_TextChanged);
            // 
            // labftp
            // 
            this.labftp.AutoSize = true;
            this.labftp.ForeColor = Color.FromArgb(68, 68, 68);
            this.labftp.Location = new Point(38, 80);
            this.labftp.Name = "labftp";
            this.labftp.Text = "FTP密码";
            // 
            // txtftp
            // 
            this.txtftp.BorderStyle = BorderStyle.FixedSingle;
            this.txtftp.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtftp.Location = new Point(118, 77);
            this.txtftp.Name = "txtftp";
            this.txtftp.Size = new Size(180, 21);
            this.txtftp.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(310, 80);
            this.label11.Name = "label11";
            this.label11.ForeColor = Color.Gray;
            this.label11.Text = "不输入则自动生成，同时作为站点账户密码";
            // 
            // labphp
            // 
            this.labphp.AutoSize = true;
            this.labphp.ForeColor = Color.FromArgb(68, 68, 68);
            this.labphp.Location = new Point(38, 110);
            this.labphp.Name = "labphp";
            this.labphp.Text = "PHP版本";
            // 
            // comphp
            // 
            this.comphp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comphp.Location = new Point(118, 107);
            this.comphp.Name = "comphp";
            this.comphp.Size = new Size(121, 20);
            // 
            // linkphp
            // 
            this.linkphp.AutoSize = true;
            this.linkphp.Location = new Point(118, 110);
            this.linkphp.Name = "linkphp";
            this.linkphp.Visible = false;
            this.linkphp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkphp_LinkClicked);
            this.linkphp.Text = "如需支持PHP，点此下载";
            // 
            // labpool
            // 
            this.labpool.AutoSize = true;
            this.labpool.ForeColor = Color.FromArgb(68, 68, 68);
            this.labpool.Location = new Point(38, 140);
            this.labpool.Name = "labpool";
            this.labpool.Text = "应用池";
            // 
            // compool
            // 
            this.compool.DropDownStyle = ComboBoxStyle.DropDownList;
            this.compool.Location = new Point(118, 137);
            this.compool.Name = "compool";
            this.compool.Size = new Size(180, 20);
            // 
            // labip
            // 
            this.labip.AutoSize = true;
            this.labip.ForeColor = Color.FromArgb(68, 68, 68);
            this.labip.Location = new Point(38, 170);
            this.labip.Name = "labip";
            this.labip.Text = "IP地址";
            // 
            // comip
            // 
            this.comip.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comip.Location = new Point(118, 167);
            this.comip.Name = "comip";
            this.comip.Size = new Size(180, 20);
            // 
            // labym
            // 
            this.labym.AutoSize = true;
            this.labym.ForeColor = Color.FromArgb(68, 68, 68);
            this.labym.Location = new Point(38, 200);
            this.labym.Name = "labym";
            this.labym.Text = "域名";
            // 
            // txtym
            // 
            this.txtym.BorderStyle = BorderStyle.FixedSingle;
            this.txtym.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtym.Location = new Point(118, 197);
            this.txtym.Name = "txtym";
            this.txtym.Size = new Size(180, 44);
            this.txtym.Multiline = true;
            this.txtym.ScrollBars = ScrollBars.Vertical;
            this.txtym.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(310, 200);
            this.label12.Name = "label12";
            this.label12.ForeColor = Color.Gray;
            this.label12.Text = "每行一个域名";
            // 
            // labport
            // 
            this.labport.AutoSize = true;
            this.labport.ForeColor = Color.FromArgb(68, 68, 68);
            this.labport.Location = new Point(38, 253);
            this.labport.Name = "labport";
            this.labport.Text = "端口";
            // 
            // txtport
            // 
            this.txtport.BorderStyle = BorderStyle.FixedSingle;
            this.txtport.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtport.Location = new Point(118, 250);
            this.txtport.Name = "txtport";
            this.txtport.Size = new Size(80, 21);
            this.txtport.TabIndex = 3;
            this.txtport.Text = "80";
            // 
            // labdefault
            // 
            this.labdefault.AutoSize = true;
            this.labdefault.ForeColor = Color.FromArgb(68, 68, 68);
            this.labdefault.Location = new Point(38, 283);
            this.labdefault.Name = "labdefault";
            this.labdefault.Text = "默认文档";
            // 
            // txtdefaultpage
            // 
            this.txtdefaultpage.BorderStyle = BorderStyle.FixedSingle;
            this.txtdefaultpage.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtdefaultpage.Location = new Point(118, 280);
            this.txtdefaultpage.Name = "txtdefaultpage";
            this.txtdefaultpage.Size = new Size(300, 21);
            this.txtdefaultpage.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(424, 283);
            this.label13.Name = "label13";
            this.label13.ForeColor = Color.Gray;
            this.label13.Text = "多个默认页之间以逗号分割";
            // 
            // labdir
            // 
            this.labdir.AutoSize = true;
            this.labdir.ForeColor = Color.FromArgb(68, 68, 68);
            this.labdir.Location = new Point(38, 313);
            this.labdir.Name = "labdir";
            this.labdir.Text = "目录";
            // 
            // txtpath
            // 
            this.txtpath.BorderStyle = BorderStyle.FixedSingle;
            this.txtpath.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtpath.Location = new Point(118, 310);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new Size(300, 21);
            this.txtpath.TabIndex = 5;
            // 
            // btnbrowser
            // 
            this.btnbrowser.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.btnbrowser.FlatStyle = FlatStyle.Flat;
            this.btnbrowser.ForeColor = Color.FromArgb(68, 68, 68);
            this.btnbrowser.Location = new Point(424, 309);
            this.btnbrowser.Name = "btnbrowser";
            this.btnbrowser.Size = new Size(44, 23);
            this.btnbrowser.Click += new System.EventHandler(this.btnbrowser_Click);
            this.btnbrowser.Text = "...";
            // 
            // chkasp
            // 
            this.chkasp.AutoSize = true;
            this.chkasp.ForeColor = Color.FromArgb(68, 68, 68);
            this.chkasp.Location = new Point(118, 340);
            this.chkasp.Name = "chkasp";
            this.chkasp.Text = "asp启用父路径";
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = Color.FromArgb(68, 68, 68);
            this.chkDate.Location = new Point(118, 368);
            this.chkDate.Name = "chkDate";
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            this.chkDate.Text = "启用到期时间";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(220, 365);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(137, 21);
            this.dateTimePicker1.Enabled = false;
            // 
            // linkbtntxsm
            // 
            this.linkbtntxsm.AutoSize = true;
            this.linkbtntxsm.Location = new Point(366, 369);
            this.linkbtntxsm.Name = "linkbtntxsm";
            this.linkbtntxsm.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkbtntxsm_LinkClicked);
            this.linkbtntxsm.Text = "到期提醒使用说明";
            // 
            // ckbMail
            // 
            this.ckbMail.AutoSize = true;
            this.ckbMail.ForeColor = Color.FromArgb(68, 68, 68);
            this.ckbMail.Location = new Point(118, 396);
            this.ckbMail.Name = "ckbMail";
            this.ckbMail.Enabled = false;
            this.ckbMail.Text = "启用到期邮件提醒";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = Color.FromArgb(68, 68, 68);
            this.label23.Location = new Point(250, 398);
            this.label23.Name = "label23";
            this.label23.Text = "收件人邮箱：";
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = BorderStyle.FixedSingle;
            this.txtEmail.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtEmail.Location = new Point(330, 394);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(150, 21);
            this.txtEmail.Enabled = false;
            // 
            // editTemp
            // 
            this.editTemp.AutoSize = true;
            this.editTemp.Location = new Point(490, 398);
            this.editTemp.Name = "editTemp";
            this.editTemp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.editTemp_LinkClicked);
            this.editTemp.Text = "编辑邮件模板";
            // 
            // btncreate
            // 
            this.btncreate.BackColor = Color.FromArgb(69, 173, 248);
            this.btncreate.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btncreate.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btncreate.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btncreate.FlatStyle = FlatStyle.Flat;
            this.btncreate.ForeColor = Color.White;
            this.btncreate.Location = new Point(118, 432);
            this.btncreate.Name = "btncreate";
            this.btncreate.Size = new Size(134, 30);
            this.btncreate.TabIndex = 6;
            this.btncreate.Click += new System.EventHandler(this.btncreate_Click);
            this.btncreate.Text = "创建站点";
            this.btncreate.UseVisualStyleBackColor = false;
            // 
            // CreateSite
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.title1);
            this.Controls.Add(this.labsitename);
            this.Controls.Add(this.txtsitename);
            this.Controls.Add(this.labftp);
            this.Controls.Add(this.txtftp);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.labphp);
            this.Controls.Add(this.comphp);
            this.Controls.Add(this.linkphp);
            this.Controls.Add(this.labpool);
            this.Controls.Add(this.compool);
            this.Controls.Add(this.labip);
            this.Controls.Add(this.comip);
            this.Controls.Add(this.labym);
            this.Controls.Add(this.txtym);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.labport);
            this.Controls.Add(this.txtport);
            this.Controls.Add(this.labdefault);
            this.Controls.Add(this.txtdefaultpage);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.labdir);
            this.Controls.Add(this.txtpath);
            this.Controls.Add(this.btnbrowser);
            this.Controls.Add(this.chkasp);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.linkbtntxsm);
            this.Controls.Add(this.ckbMail);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.editTemp);
            this.Controls.Add(this.btncreate);
            this.Font = new Font("新宋体", 9F);
            this.Name = "CreateSite";
            this.Size = new Size(684, 487);
            this.Load += new System.EventHandler(this.CreateSite_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NewSetup.Title title1;
        private Label labsitename;
        private TextBox txtsitename;
        private Label labftp;
        private TextBox txtftp;
        private Label label11;
        private Label labphp;
        private ComboBox comphp;
        private LinkLabel linkphp;
        private Label labpool;
        private ComboBox compool;
        private Label labip;
        private ComboBox comip;
        private Label labym;
        private TextBox txtym;
        private Label label12;
        private Label labport;
        private TextBox txtport;
        private Label labdefault;
        private TextBox txtdefaultpage;
        private Label label13;
        private Label labdir;
        private TextBox txtpath;
        private Button btnbrowser;
        private CheckBox chkasp;
        private CheckBox chkDate;
        private DateTimePicker dateTimePicker1;
        private LinkLabel linkbtntxsm;
        private CheckBox ckbMail;
        private Label label23;
        private TextBox txtEmail;
        private LinkLabel editTemp;
        private Button btncreate;
        private FolderBrowserDialog folderBrowserDialog1;
    }
}
