namespace NewSetup
{
    partial class SiteUpdate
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteUpdate));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnclose = new System.Windows.Forms.Button();
            this.labtitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkbtntxsm = new System.Windows.Forms.LinkLabel();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ckbMail = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.chkasp = new System.Windows.Forms.CheckBox();
            this.labrepair = new System.Windows.Forms.Label();
            this.linkphp = new System.Windows.Forms.LinkLabel();
            this.btnbrowser = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.comip = new System.Windows.Forms.ComboBox();
            this.compool = new System.Windows.Forms.ComboBox();
            this.comphp = new System.Windows.Forms.ComboBox();
            this.chkmysqldb = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtdefaultpage = new System.Windows.Forms.TextBox();
            this.txtport = new System.Windows.Forms.TextBox();
            this.txtym = new System.Windows.Forms.TextBox();
            this.txtftp = new System.Windows.Forms.TextBox();
            this.txtpath = new System.Windows.Forms.TextBox();
            this.txtsitename = new System.Windows.Forms.TextBox();
            this.labdir = new System.Windows.Forms.Label();
            this.labdefault = new System.Windows.Forms.Label();
            this.labport = new System.Windows.Forms.Label();
            this.labym = new System.Windows.Forms.Label();
            this.labip = new System.Windows.Forms.Label();
            this.labpool = new System.Windows.Forms.Label();
            this.labphp = new System.Windows.Forms.Label();
            this.labftp = new System.Windows.Forms.Label();
            this.labsitename = new System.Windows.Forms.Label();
            this.btnupdate = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.title1 = new NewSetup.Title();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("新宋体", 9F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 36);
            this.panel1.TabIndex = 3;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // btnclose
            // 
            this.btnclose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(234)))));
            this.btnclose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(234)))));
            this.btnclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnclose.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnclose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(155)))), ((int)(((byte)(234)))));
            this.btnclose.Location = new System.Drawing.Point(518, 5);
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
            this.labtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labtitle.Location = new System.Drawing.Point(8, 11);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(67, 14);
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "站点修改";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.linkbtntxsm);
            this.panel2.Controls.Add(this.txtEmail);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.ckbMail);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.chkDate);
            this.panel2.Controls.Add(this.chkasp);
            this.panel2.Controls.Add(this.labrepair);
            this.panel2.Controls.Add(this.linkphp);
            this.panel2.Controls.Add(this.btnbrowser);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.comip);
            this.panel2.Controls.Add(this.compool);
            this.panel2.Controls.Add(this.comphp);
            this.panel2.Controls.Add(this.chkmysqldb);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtdefaultpage);
            this.panel2.Controls.Add(this.txtport);
            this.panel2.Controls.Add(this.txtym);
            this.panel2.Controls.Add(this.txtftp);
            this.panel2.Controls.Add(this.txtpath);
            this.panel2.Controls.Add(this.txtsitename);
            this.panel2.Controls.Add(this.labdir);
            this.panel2.Controls.Add(this.labdefault);
            this.panel2.Controls.Add(this.labport);
            this.panel2.Controls.Add(this.labym);
            this.panel2.Controls.Add(this.labip);
            this.panel2.Controls.Add(this.labpool);
            this.panel2.Controls.Add(this.labphp);
            this.panel2.Controls.Add(this.labftp);
            this.panel2.Controls.Add(this.labsitename);
            this.panel2.Controls.Add(this.btnupdate);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.title1);
            this.panel2.Location = new System.Drawing.Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(552, 521);
            this.panel2.TabIndex = 4;
            // 
            // linkbtntxsm
            // 
            this.linkbtntxsm.AutoSize = true;
            this.linkbtntxsm.Font = new System.Drawing.Font("新宋体", 9F);
            this.linkbtntxsm.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(119)))), ((int)(((byte)(220)))));
            this.linkbtntxsm.Location = new System.Drawing.Point(366, 303);
            this.linkbtntxsm.Name = "linkbtntxsm";
            this.linkbtntxsm.Size = new System.Drawing.Size(101, 12);
            this.linkbtntxsm.TabIndex = 66;
            this.linkbtntxsm.TabStop = true;
            this.linkbtntxsm.Text = "到期提醒使用说明";
            this.linkbtntxsm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkbtntxsm_LinkClicked);
            // 
            // txtEmail
            // 
            this.txtEmail.Enabled = false;
            this.txtEmail.Location = new System.Drawing.Point(368, 329);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(149, 21);
            this.txtEmail.TabIndex = 64;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(289, 332);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 12);
            this.label23.TabIndex = 63;
            this.label23.Text = "收件人邮箱：";
            // 
            // ckbMail
            // 
            this.ckbMail.AutoSize = true;
            this.ckbMail.Enabled = false;
            this.ckbMail.ForeColor = System.Drawing.Color.Black;
            this.ckbMail.Location = new System.Drawing.Point(118, 331);
            this.ckbMail.Name = "ckbMail";
            this.ckbMail.Size = new System.Drawing.Size(120, 16);
            this.ckbMail.TabIndex = 62;
            this.ckbMail.Text = "启用到期邮件提醒";
            this.ckbMail.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Location = new System.Drawing.Point(221, 300);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(137, 21);
            this.dateTimePicker1.TabIndex = 61;
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(119, 303);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(96, 16);
            this.chkDate.TabIndex = 60;
            this.chkDate.Text = "启用到期时间";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // chkasp
            // 
            this.chkasp.AutoSize = true;
            this.chkasp.Font = new System.Drawing.Font("新宋体", 10F);
            this.chkasp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.chkasp.Location = new System.Drawing.Point(119, 275);
            this.chkasp.Name = "chkasp";
            this.chkasp.Size = new System.Drawing.Size(117, 18);
            this.chkasp.TabIndex = 27;
            this.chkasp.Text = "asp启用父路径";
            this.chkasp.UseVisualStyleBackColor = true;
            // 
            // labrepair
            // 
            this.labrepair.AutoSize = true;
            this.labrepair.Font = new System.Drawing.Font("新宋体", 9F);
            this.labrepair.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(51)))));
            this.labrepair.Location = new System.Drawing.Point(116, 447);
            this.labrepair.Name = "labrepair";
            this.labrepair.Size = new System.Drawing.Size(161, 12);
            this.labrepair.TabIndex = 26;
            this.labrepair.Text = "修复 \"您未被授权查看该页\" ";
            this.labrepair.Click += new System.EventHandler(this.labrepair_Click);
            // 
            // linkphp
            // 
            this.linkphp.AutoSize = true;
            this.linkphp.Font = new System.Drawing.Font("新宋体", 9F);
            this.linkphp.LinkColor = System.Drawing.Color.Red;
            this.linkphp.Location = new System.Drawing.Point(116, 134);
            this.linkphp.Name = "linkphp";
            this.linkphp.Size = new System.Drawing.Size(131, 12);
            this.linkphp.TabIndex = 25;
            this.linkphp.TabStop = true;
            this.linkphp.Text = "如需支持PHP，点此下载";
            this.linkphp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkphp_LinkClicked);
            // 
            // btnbrowser
            // 
            this.btnbrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.btnbrowser.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnbrowser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.btnbrowser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.btnbrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbrowser.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnbrowser.Location = new System.Drawing.Point(473, 415);
            this.btnbrowser.Name = "btnbrowser";
            this.btnbrowser.Size = new System.Drawing.Size(44, 23);
            this.btnbrowser.TabIndex = 24;
            this.btnbrowser.Text = "...";
            this.btnbrowser.UseVisualStyleBackColor = false;
            this.btnbrowser.Click += new System.EventHandler(this.btnbrowser_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("新宋体", 9F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label12.Location = new System.Drawing.Point(331, 393);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(155, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "多个默认页之间以逗号分割 ";
            // 
            // comip
            // 
            this.comip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.comip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comip.Font = new System.Drawing.Font("新宋体", 9F);
            this.comip.FormattingEnabled = true;
            this.comip.Location = new System.Drawing.Point(118, 187);
            this.comip.Name = "comip";
            this.comip.Size = new System.Drawing.Size(121, 20);
            this.comip.TabIndex = 22;
            // 
            // compool
            // 
            this.compool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.compool.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.compool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.compool.Font = new System.Drawing.Font("新宋体", 9F);
            this.compool.FormattingEnabled = true;
            this.compool.Location = new System.Drawing.Point(118, 158);
            this.compool.Name = "compool";
            this.compool.Size = new System.Drawing.Size(121, 20);
            this.compool.TabIndex = 22;
            // 
            // comphp
            // 
            this.comphp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.comphp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comphp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comphp.Font = new System.Drawing.Font("新宋体", 9F);
            this.comphp.FormattingEnabled = true;
            this.comphp.Location = new System.Drawing.Point(118, 130);
            this.comphp.Name = "comphp";
            this.comphp.Size = new System.Drawing.Size(121, 20);
            this.comphp.TabIndex = 22;
            // 
            // chkmysqldb
            // 
            this.chkmysqldb.AutoSize = true;
            this.chkmysqldb.Font = new System.Drawing.Font("新宋体", 9F);
            this.chkmysqldb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.chkmysqldb.Location = new System.Drawing.Point(118, 106);
            this.chkmysqldb.Name = "chkmysqldb";
            this.chkmysqldb.Size = new System.Drawing.Size(240, 16);
            this.chkmysqldb.TabIndex = 21;
            this.chkmysqldb.Text = "同时修改站点同名mysql数据库用户密码 ";
            this.chkmysqldb.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("新宋体", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(259, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(221, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "如需修改请输入新密码，不输入则不修改";
            // 
            // txtdefaultpage
            // 
            this.txtdefaultpage.BackColor = System.Drawing.Color.White;
            this.txtdefaultpage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdefaultpage.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtdefaultpage.ForeColor = System.Drawing.Color.Black;
            this.txtdefaultpage.Location = new System.Drawing.Point(118, 386);
            this.txtdefaultpage.Name = "txtdefaultpage";
            this.txtdefaultpage.Size = new System.Drawing.Size(207, 21);
            this.txtdefaultpage.TabIndex = 19;
            // 
            // txtport
            // 
            this.txtport.BackColor = System.Drawing.Color.White;
            this.txtport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtport.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtport.ForeColor = System.Drawing.Color.Black;
            this.txtport.Location = new System.Drawing.Point(118, 358);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(126, 21);
            this.txtport.TabIndex = 19;
            // 
            // txtym
            // 
            this.txtym.BackColor = System.Drawing.Color.White;
            this.txtym.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtym.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtym.ForeColor = System.Drawing.Color.Black;
            this.txtym.Location = new System.Drawing.Point(118, 221);
            this.txtym.Multiline = true;
            this.txtym.Name = "txtym";
            this.txtym.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtym.Size = new System.Drawing.Size(157, 44);
            this.txtym.TabIndex = 19;
            // 
            // txtftp
            // 
            this.txtftp.BackColor = System.Drawing.Color.White;
            this.txtftp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtftp.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtftp.ForeColor = System.Drawing.Color.Black;
            this.txtftp.Location = new System.Drawing.Point(118, 76);
            this.txtftp.Name = "txtftp";
            this.txtftp.Size = new System.Drawing.Size(126, 21);
            this.txtftp.TabIndex = 19;
            // 
            // txtpath
            // 
            this.txtpath.BackColor = System.Drawing.Color.White;
            this.txtpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpath.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtpath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.txtpath.Location = new System.Drawing.Point(118, 416);
            this.txtpath.Name = "txtpath";
            this.txtpath.ReadOnly = true;
            this.txtpath.Size = new System.Drawing.Size(349, 21);
            this.txtpath.TabIndex = 19;
            // 
            // txtsitename
            // 
            this.txtsitename.BackColor = System.Drawing.Color.White;
            this.txtsitename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtsitename.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtsitename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.txtsitename.Location = new System.Drawing.Point(118, 48);
            this.txtsitename.Name = "txtsitename";
            this.txtsitename.ReadOnly = true;
            this.txtsitename.Size = new System.Drawing.Size(126, 21);
            this.txtsitename.TabIndex = 19;
            // 
            // labdir
            // 
            this.labdir.AutoSize = true;
            this.labdir.Font = new System.Drawing.Font("新宋体", 10F);
            this.labdir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labdir.Location = new System.Drawing.Point(38, 417);
            this.labdir.Name = "labdir";
            this.labdir.Size = new System.Drawing.Size(35, 14);
            this.labdir.TabIndex = 18;
            this.labdir.Text = "目录";
            // 
            // labdefault
            // 
            this.labdefault.AutoSize = true;
            this.labdefault.Font = new System.Drawing.Font("新宋体", 10F);
            this.labdefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labdefault.Location = new System.Drawing.Point(38, 389);
            this.labdefault.Name = "labdefault";
            this.labdefault.Size = new System.Drawing.Size(63, 14);
            this.labdefault.TabIndex = 18;
            this.labdefault.Text = "默认文档";
            // 
            // labport
            // 
            this.labport.AutoSize = true;
            this.labport.Font = new System.Drawing.Font("新宋体", 10F);
            this.labport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labport.Location = new System.Drawing.Point(39, 361);
            this.labport.Name = "labport";
            this.labport.Size = new System.Drawing.Size(35, 14);
            this.labport.TabIndex = 18;
            this.labport.Text = "端口";
            // 
            // labym
            // 
            this.labym.AutoSize = true;
            this.labym.Font = new System.Drawing.Font("新宋体", 10F);
            this.labym.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labym.Location = new System.Drawing.Point(39, 222);
            this.labym.Name = "labym";
            this.labym.Size = new System.Drawing.Size(35, 14);
            this.labym.TabIndex = 18;
            this.labym.Text = "域名";
            // 
            // labip
            // 
            this.labip.AutoSize = true;
            this.labip.Font = new System.Drawing.Font("新宋体", 10F);
            this.labip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labip.Location = new System.Drawing.Point(39, 189);
            this.labip.Name = "labip";
            this.labip.Size = new System.Drawing.Size(49, 14);
            this.labip.TabIndex = 18;
            this.labip.Text = "IP地址";
            // 
            // labpool
            // 
            this.labpool.AutoSize = true;
            this.labpool.Font = new System.Drawing.Font("新宋体", 10F);
            this.labpool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labpool.Location = new System.Drawing.Point(38, 160);
            this.labpool.Name = "labpool";
            this.labpool.Size = new System.Drawing.Size(49, 14);
            this.labpool.TabIndex = 18;
            this.labpool.Text = "应用池";
            // 
            // labphp
            // 
            this.labphp.AutoSize = true;
            this.labphp.Font = new System.Drawing.Font("新宋体", 10F);
            this.labphp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labphp.Location = new System.Drawing.Point(38, 133);
            this.labphp.Name = "labphp";
            this.labphp.Size = new System.Drawing.Size(56, 14);
            this.labphp.TabIndex = 18;
            this.labphp.Text = "PHP版本";
            // 
            // labftp
            // 
            this.labftp.AutoSize = true;
            this.labftp.Font = new System.Drawing.Font("新宋体", 10F);
            this.labftp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labftp.Location = new System.Drawing.Point(38, 79);
            this.labftp.Name = "labftp";
            this.labftp.Size = new System.Drawing.Size(56, 14);
            this.labftp.TabIndex = 18;
            this.labftp.Text = "FTP密码";
            // 
            // labsitename
            // 
            this.labsitename.AutoSize = true;
            this.labsitename.Font = new System.Drawing.Font("新宋体", 10F);
            this.labsitename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.labsitename.Location = new System.Drawing.Point(38, 50);
            this.labsitename.Name = "labsitename";
            this.labsitename.Size = new System.Drawing.Size(63, 14);
            this.labsitename.TabIndex = 18;
            this.labsitename.Text = "站点名称";
            // 
            // btnupdate
            // 
            this.btnupdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.btnupdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(234)))));
            this.btnupdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(234)))));
            this.btnupdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnupdate.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnupdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(234)))));
            this.btnupdate.Location = new System.Drawing.Point(448, 477);
            this.btnupdate.Name = "btnupdate";
            this.btnupdate.Size = new System.Drawing.Size(80, 38);
            this.btnupdate.TabIndex = 17;
            this.btnupdate.Text = "确认修改";
            this.btnupdate.UseVisualStyleBackColor = true;
            this.btnupdate.Click += new System.EventHandler(this.btnupdate_Click);
            this.btnupdate.MouseLeave += new System.EventHandler(this.btnupdate_MouseLeave);
            this.btnupdate.MouseHover += new System.EventHandler(this.btnupdate_MouseHover);
            this.btnupdate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnupdate_MouseMove);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.panel3.Location = new System.Drawing.Point(0, 472);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(552, 1);
            this.panel3.TabIndex = 16;
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(20, 15);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(81, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "站点修改";
            // 
            // SiteUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(554, 558);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SiteUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "站点修改";
            this.Load += new System.EventHandler(this.SiteUpdate_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label labtitle;
        private System.Windows.Forms.Panel panel2;
        private Title title1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnbrowser;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comip;
        private System.Windows.Forms.ComboBox compool;
        private System.Windows.Forms.ComboBox comphp;
        private System.Windows.Forms.CheckBox chkmysqldb;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.TextBox txtym;
        private System.Windows.Forms.TextBox txtftp;
        private System.Windows.Forms.TextBox txtpath;
        private System.Windows.Forms.TextBox txtsitename;
        private System.Windows.Forms.Label labdir;
        private System.Windows.Forms.Label labdefault;
        private System.Windows.Forms.Label labport;
        private System.Windows.Forms.Label labym;
        private System.Windows.Forms.Label labip;
        private System.Windows.Forms.Label labpool;
        private System.Windows.Forms.Label labphp;
        private System.Windows.Forms.Label labftp;
        private System.Windows.Forms.Label labsitename;
        private System.Windows.Forms.Button btnupdate;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.LinkLabel linkphp;
        private System.Windows.Forms.Label labrepair;
        private System.Windows.Forms.TextBox txtdefaultpage;
        private System.Windows.Forms.CheckBox chkasp;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox ckbMail;
        private System.Windows.Forms.LinkLabel linkbtntxsm;
    }
}
