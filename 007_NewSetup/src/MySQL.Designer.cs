namespace NewSetup
{
    partial class MySQL
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.comhaveuser = new System.Windows.Forms.ComboBox();
            this.comcode = new System.Windows.Forms.ComboBox();
            this.txtdbname = new System.Windows.Forms.TextBox();
            this.txtdbpwd = new System.Windows.Forms.TextBox();
            this.btncrtdb = new System.Windows.Forms.Button();
            this.txtuser = new System.Windows.Forms.TextBox();
            this.labcode = new System.Windows.Forms.Label();
            this.labdb = new System.Windows.Forms.Label();
            this.labpwd = new System.Windows.Forms.Label();
            this.labhaveuser = new System.Windows.Forms.Label();
            this.labusername = new System.Windows.Forms.Label();
            this.chkuseryc = new System.Windows.Forms.CheckBox();
            this.checkuser = new System.Windows.Forms.CheckBox();
            this.title2 = new Title();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labnewrootpwd = new System.Windows.Forms.Label();
            this.txtnewrootpwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnuproot = new System.Windows.Forms.Button();
            this.txtnewpwd = new System.Windows.Forms.TextBox();
            this.laboldpwd = new System.Windows.Forms.Label();
            this.txtoldpwd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labnewpwd = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkyuancheng = new System.Windows.Forms.CheckBox();
            this.btnyc = new System.Windows.Forms.Button();
            this.btnrepwd = new System.Windows.Forms.Button();
            this.btnupdate = new System.Windows.Forms.Button();
            this.labroot = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtrootpwd = new System.Windows.Forms.TextBox();
            this.btnreroot = new System.Windows.Forms.Button();
            this.btnsaverootpwd = new System.Windows.Forms.Button();
            this.title1 = new Title();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.comhaveuser);
            this.panel3.Controls.Add(this.comcode);
            this.panel3.Controls.Add(this.txtdbname);
            this.panel3.Controls.Add(this.txtdbpwd);
            this.panel3.Controls.Add(this.btncrtdb);
            this.panel3.Controls.Add(this.txtuser);
            this.panel3.Controls.Add(this.labcode);
            this.panel3.Controls.Add(this.labdb);
            this.panel3.Controls.Add(this.labpwd);
            this.panel3.Controls.Add(this.labhaveuser);
            this.panel3.Controls.Add(this.labusername);
            this.panel3.Controls.Add(this.chkuseryc);
            this.panel3.Controls.Add(this.checkuser);
            this.panel3.Controls.Add(this.title2);
            this.panel3.Location = new System.Drawing.Point(13, 296);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(626, 222);
            this.panel3.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("新宋体", 9F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(246, 191);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(359, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "*以上信息输入均建议以字母开头、包含字母、数字及下划线的字符";
            // 
            // comhaveuser
            // 
            this.comhaveuser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comhaveuser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comhaveuser.Font = new System.Drawing.Font("新宋体", 9F);
            this.comhaveuser.FormattingEnabled = true;
            this.comhaveuser.Location = new System.Drawing.Point(338, 117);
            this.comhaveuser.Name = "comhaveuser";
            this.comhaveuser.Size = new System.Drawing.Size(121, 20);
            this.comhaveuser.TabIndex = 4;
            this.comhaveuser.Visible = false;
            // 
            // comcode
            // 
            this.comcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comcode.Font = new System.Drawing.Font("新宋体", 9F);
            this.comcode.FormattingEnabled = true;
            this.comcode.Items.AddRange(new object[] {
            "utf8",
            "gb2312"});
            this.comcode.Location = new System.Drawing.Point(292, 151);
            this.comcode.Name = "comcode";
            this.comcode.Size = new System.Drawing.Size(121, 20);
            this.comcode.TabIndex = 4;
            // 
            // txtdbname
            // 
            this.txtdbname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdbname.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtdbname.Location = new System.Drawing.Point(115, 152);
            this.txtdbname.Name = "txtdbname";
            this.txtdbname.Size = new System.Drawing.Size(131, 21);
            this.txtdbname.TabIndex = 3;
            // 
            // txtdbpwd
            // 
            this.txtdbpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdbpwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtdbpwd.Location = new System.Drawing.Point(115, 115);
            this.txtdbpwd.Name = "txtdbpwd";
            this.txtdbpwd.Size = new System.Drawing.Size(131, 21);
            this.txtdbpwd.TabIndex = 3;
            // 
            // btncrtdb
            // 
            this.btncrtdb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btncrtdb.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(156)))), ((int)(((byte)(244)))));
            this.btncrtdb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btncrtdb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btncrtdb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncrtdb.Font = new System.Drawing.Font("新宋体", 9F);
            this.btncrtdb.ForeColor = System.Drawing.Color.White;
            this.btncrtdb.Location = new System.Drawing.Point(443, 148);
            this.btncrtdb.Name = "btncrtdb";
            this.btncrtdb.Size = new System.Drawing.Size(62, 25);
            this.btncrtdb.TabIndex = 2;
            this.btncrtdb.Text = "创建";
            this.btncrtdb.UseVisualStyleBackColor = false;
            this.btncrtdb.Click += new System.EventHandler(this.btncrtdb_Click);
            // 
            // txtuser
            // 
            this.txtuser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtuser.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtuser.Location = new System.Drawing.Point(115, 78);
            this.txtuser.Name = "txtuser";
            this.txtuser.Size = new System.Drawing.Size(131, 21);
            this.txtuser.TabIndex = 3;
            // 
            // labcode
            // 
            this.labcode.AutoSize = true;
            this.labcode.Font = new System.Drawing.Font("新宋体", 9F);
            this.labcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labcode.Location = new System.Drawing.Point(257, 155);
            this.labcode.Name = "labcode";
            this.labcode.Size = new System.Drawing.Size(29, 12);
            this.labcode.TabIndex = 2;
            this.labcode.Text = "编码";
            // 
            // labdb
            // 
            this.labdb.AutoSize = true;
            this.labdb.Font = new System.Drawing.Font("新宋体", 9F);
            this.labdb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labdb.Location = new System.Drawing.Point(17, 155);
            this.labdb.Name = "labdb";
            this.labdb.Size = new System.Drawing.Size(53, 12);
            this.labdb.TabIndex = 2;
            this.labdb.Text = "数据库名";
            // 
            // labpwd
            // 
            this.labpwd.AutoSize = true;
            this.labpwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.labpwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labpwd.Location = new System.Drawing.Point(18, 118);
            this.labpwd.Name = "labpwd";
            this.labpwd.Size = new System.Drawing.Size(65, 12);
            this.labpwd.TabIndex = 2;
            this.labpwd.Text = "数据库密码";
            // 
            // labhaveuser
            // 
            this.labhaveuser.AutoSize = true;
            this.labhaveuser.Font = new System.Drawing.Font("新宋体", 9F);
            this.labhaveuser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labhaveuser.Location = new System.Drawing.Point(252, 121);
            this.labhaveuser.Name = "labhaveuser";
            this.labhaveuser.Size = new System.Drawing.Size(77, 12);
            this.labhaveuser.TabIndex = 2;
            this.labhaveuser.Text = "选择已有用户";
            this.labhaveuser.Visible = false;
            // 
            // labusername
            // 
            this.labusername.AutoSize = true;
            this.labusername.Font = new System.Drawing.Font("新宋体", 9F);
            this.labusername.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labusername.Location = new System.Drawing.Point(18, 81);
            this.labusername.Name = "labusername";
            this.labusername.Size = new System.Drawing.Size(77, 12);
            this.labusername.TabIndex = 2;
            this.labusername.Text = "数据库用户名";
            // 
            // chkuseryc
            // 
            this.chkuseryc.AutoSize = true;
            this.chkuseryc.Font = new System.Drawing.Font("新宋体", 9F);
            this.chkuseryc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.chkuseryc.Location = new System.Drawing.Point(259, 79);
            this.chkuseryc.Name = "chkuseryc";
            this.chkuseryc.Size = new System.Drawing.Size(276, 16);
            this.chkuseryc.TabIndex = 1;
            this.chkuseryc.Text = "勾选后，可用此用户远程管理数据库(默认禁止)";
            this.chkuseryc.UseVisualStyleBackColor = true;
            // 
            // checkuser
            // 
            this.checkuser.AutoSize = true;
            this.checkuser.Font = new System.Drawing.Font("新宋体", 9F);
            this.checkuser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkuser.Location = new System.Drawing.Point(19, 47);
            this.checkuser.Name = "checkuser";
            this.checkuser.Size = new System.Drawing.Size(486, 16);
            this.checkuser.TabIndex = 1;
            this.checkuser.Text = "使用现有用户(勾选后不创建新用户，只需选择数据库管理用户即可，默认创建新用户) ";
            this.checkuser.UseVisualStyleBackColor = true;
            this.checkuser.CheckStateChanged += new System.EventHandler(this.checkuser_CheckedChanged);
            // 
            // title2
            // 
            this.title2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title2.Location = new System.Drawing.Point(14, 3);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(81, 26);
            this.title2.TabIndex = 0;
            this.title2.title = "创建数据库";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labnewrootpwd);
            this.panel2.Controls.Add(this.txtnewrootpwd);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnuproot);
            this.panel2.Controls.Add(this.txtnewpwd);
            this.panel2.Controls.Add(this.laboldpwd);
            this.panel2.Controls.Add(this.txtoldpwd);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.labnewpwd);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(27, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(484, 135);
            this.panel2.TabIndex = 21;
            this.panel2.Visible = false;
            // 
            // labnewrootpwd
            // 
            this.labnewrootpwd.AutoSize = true;
            this.labnewrootpwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.labnewrootpwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labnewrootpwd.Location = new System.Drawing.Point(25, 93);
            this.labnewrootpwd.Name = "labnewrootpwd";
            this.labnewrootpwd.Size = new System.Drawing.Size(167, 12);
            this.labnewrootpwd.TabIndex = 5;
            this.labnewrootpwd.Text = "请再次输入新修改Root的密码:";
            // 
            // txtnewrootpwd
            // 
            this.txtnewrootpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnewrootpwd.Location = new System.Drawing.Point(226, 91);
            this.txtnewrootpwd.Name = "txtnewrootpwd";
            this.txtnewrootpwd.Size = new System.Drawing.Size(148, 21);
            this.txtnewrootpwd.TabIndex = 6;
            this.txtnewrootpwd.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("新宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(16, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "*";
            // 
            // btnuproot
            // 
            this.btnuproot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnuproot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(156)))), ((int)(((byte)(244)))));
            this.btnuproot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnuproot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnuproot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnuproot.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnuproot.ForeColor = System.Drawing.Color.White;
            this.btnuproot.Location = new System.Drawing.Point(397, 89);
            this.btnuproot.Name = "btnuproot";
            this.btnuproot.Size = new System.Drawing.Size(62, 25);
            this.btnuproot.TabIndex = 2;
            this.btnuproot.Text = "修改";
            this.btnuproot.UseVisualStyleBackColor = false;
            this.btnuproot.Click += new System.EventHandler(this.btnuproot_Click);
            // 
            // txtnewpwd
            // 
            this.txtnewpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtnewpwd.Location = new System.Drawing.Point(226, 48);
            this.txtnewpwd.Name = "txtnewpwd";
            this.txtnewpwd.Size = new System.Drawing.Size(148, 21);
            this.txtnewpwd.TabIndex = 6;
            this.txtnewpwd.UseSystemPasswordChar = true;
            // 
            // laboldpwd
            // 
            this.laboldpwd.AutoSize = true;
            this.laboldpwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.laboldpwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.laboldpwd.Location = new System.Drawing.Point(25, 9);
            this.laboldpwd.Name = "laboldpwd";
            this.laboldpwd.Size = new System.Drawing.Size(131, 12);
            this.laboldpwd.TabIndex = 5;
            this.laboldpwd.Text = "请输入原始Root的密码:";
            // 
            // txtoldpwd
            // 
            this.txtoldpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtoldpwd.Location = new System.Drawing.Point(226, 6);
            this.txtoldpwd.Name = "txtoldpwd";
            this.txtoldpwd.Size = new System.Drawing.Size(148, 21);
            this.txtoldpwd.TabIndex = 6;
            this.txtoldpwd.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("新宋体", 9F);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(16, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "*";
            // 
            // labnewpwd
            // 
            this.labnewpwd.AutoSize = true;
            this.labnewpwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.labnewpwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labnewpwd.Location = new System.Drawing.Point(25, 51);
            this.labnewpwd.Name = "labnewpwd";
            this.labnewpwd.Size = new System.Drawing.Size(143, 12);
            this.labnewpwd.TabIndex = 5;
            this.labnewpwd.Text = "请输入新修改Root的密码:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("新宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(17, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "*";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkyuancheng);
            this.panel1.Controls.Add(this.btnyc);
            this.panel1.Location = new System.Drawing.Point(27, 228);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 48);
            this.panel1.TabIndex = 20;
            // 
            // chkyuancheng
            // 
            this.chkyuancheng.AutoSize = true;
            this.chkyuancheng.Font = new System.Drawing.Font("新宋体", 9F);
            this.chkyuancheng.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.chkyuancheng.Location = new System.Drawing.Point(4, 14);
            this.chkyuancheng.Name = "chkyuancheng";
            this.chkyuancheng.Size = new System.Drawing.Size(348, 16);
            this.chkyuancheng.TabIndex = 0;
            this.chkyuancheng.Text = "勾选后，可使用ROOT用户远程管理数据库(默认禁止，较安全)";
            this.chkyuancheng.UseVisualStyleBackColor = true;
            // 
            // btnyc
            // 
            this.btnyc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnyc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(156)))), ((int)(((byte)(244)))));
            this.btnyc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnyc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnyc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnyc.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnyc.ForeColor = System.Drawing.Color.White;
            this.btnyc.Location = new System.Drawing.Point(402, 9);
            this.btnyc.Name = "btnyc";
            this.btnyc.Size = new System.Drawing.Size(68, 25);
            this.btnyc.TabIndex = 2;
            this.btnyc.Text = "确定";
            this.btnyc.UseVisualStyleBackColor = false;
            this.btnyc.Click += new System.EventHandler(this.btnyc_Click);
            // 
            // btnrepwd
            // 
            this.btnrepwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnrepwd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(156)))), ((int)(((byte)(244)))));
            this.btnrepwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnrepwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnrepwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnrepwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnrepwd.ForeColor = System.Drawing.Color.White;
            this.btnrepwd.Location = new System.Drawing.Point(435, 48);
            this.btnrepwd.Name = "btnrepwd";
            this.btnrepwd.Size = new System.Drawing.Size(68, 25);
            this.btnrepwd.TabIndex = 18;
            this.btnrepwd.Text = "重置密码";
            this.btnrepwd.UseVisualStyleBackColor = false;
            this.btnrepwd.Click += new System.EventHandler(this.btnrepwd_Click);
            // 
            // btnupdate
            // 
            this.btnupdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnupdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(156)))), ((int)(((byte)(244)))));
            this.btnupdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnupdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnupdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnupdate.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnupdate.ForeColor = System.Drawing.Color.White;
            this.btnupdate.Location = new System.Drawing.Point(367, 48);
            this.btnupdate.Name = "btnupdate";
            this.btnupdate.Size = new System.Drawing.Size(62, 25);
            this.btnupdate.TabIndex = 19;
            this.btnupdate.Text = "修改";
            this.btnupdate.UseVisualStyleBackColor = false;
            this.btnupdate.Click += new System.EventHandler(this.btnupdate_Click);
            // 
            // labroot
            // 
            this.labroot.AutoSize = true;
            this.labroot.Font = new System.Drawing.Font("新宋体", 10F);
            this.labroot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labroot.Location = new System.Drawing.Point(33, 53);
            this.labroot.Name = "labroot";
            this.labroot.Size = new System.Drawing.Size(245, 14);
            this.labroot.TabIndex = 17;
            this.labroot.Text = "ROOT密码已配置，如需变更请点击修改";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.txtrootpwd);
            this.panel4.Controls.Add(this.btnreroot);
            this.panel4.Controls.Add(this.btnsaverootpwd);
            this.panel4.Location = new System.Drawing.Point(13, 547);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(593, 51);
            this.panel4.TabIndex = 23;
            this.panel4.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("新宋体", 9F);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(17, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "*";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("新宋体", 10F);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label15.Location = new System.Drawing.Point(26, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(273, 14);
            this.label15.TabIndex = 17;
            this.label15.Text = "如需管理MySQL数据库，请先配置ROOT密码:";
            // 
            // txtrootpwd
            // 
            this.txtrootpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtrootpwd.Location = new System.Drawing.Point(303, 16);
            this.txtrootpwd.Name = "txtrootpwd";
            this.txtrootpwd.Size = new System.Drawing.Size(113, 21);
            this.txtrootpwd.TabIndex = 6;
            this.txtrootpwd.UseSystemPasswordChar = true;
            // 
            // btnreroot
            // 
            this.btnreroot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnreroot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(156)))), ((int)(((byte)(244)))));
            this.btnreroot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnreroot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnreroot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnreroot.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnreroot.ForeColor = System.Drawing.Color.White;
            this.btnreroot.Location = new System.Drawing.Point(507, 13);
            this.btnreroot.Name = "btnreroot";
            this.btnreroot.Size = new System.Drawing.Size(68, 25);
            this.btnreroot.TabIndex = 18;
            this.btnreroot.Text = "重置密码";
            this.btnreroot.UseVisualStyleBackColor = false;
            this.btnreroot.Click += new System.EventHandler(this.btnreroot_Click);
            // 
            // btnsaverootpwd
            // 
            this.btnsaverootpwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnsaverootpwd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(156)))), ((int)(((byte)(244)))));
            this.btnsaverootpwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnsaverootpwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(173)))), ((int)(((byte)(248)))));
            this.btnsaverootpwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsaverootpwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnsaverootpwd.ForeColor = System.Drawing.Color.White;
            this.btnsaverootpwd.Location = new System.Drawing.Point(428, 13);
            this.btnsaverootpwd.Name = "btnsaverootpwd";
            this.btnsaverootpwd.Size = new System.Drawing.Size(62, 25);
            this.btnsaverootpwd.TabIndex = 19;
            this.btnsaverootpwd.Text = "保存";
            this.btnsaverootpwd.UseVisualStyleBackColor = false;
            this.btnsaverootpwd.Click += new System.EventHandler(this.btnsaverootpwd_Click);
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(30, 17);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(104, 26);
            this.title1.TabIndex = 16;
            this.title1.title = "配置Root密码";
            // 
            // MySQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnrepwd);
            this.Controls.Add(this.btnupdate);
            this.Controls.Add(this.labroot);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MySQL";
            this.Size = new System.Drawing.Size(1344, 798);
            this.Load += new System.EventHandler(this.MySQL_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comhaveuser;
        private System.Windows.Forms.ComboBox comcode;
        private System.Windows.Forms.TextBox txtdbname;
        private System.Windows.Forms.TextBox txtdbpwd;
        private System.Windows.Forms.Button btncrtdb;
        private System.Windows.Forms.TextBox txtuser;
        private System.Windows.Forms.Label labcode;
        private System.Windows.Forms.Label labdb;
        private System.Windows.Forms.Label labpwd;
        private System.Windows.Forms.Label labhaveuser;
        private System.Windows.Forms.Label labusername;
        private System.Windows.Forms.CheckBox chkuseryc;
        private System.Windows.Forms.CheckBox checkuser;
        private Title title2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labnewrootpwd;
        private System.Windows.Forms.TextBox txtnewrootpwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnuproot;
        private System.Windows.Forms.TextBox txtnewpwd;
        private System.Windows.Forms.Label laboldpwd;
        private System.Windows.Forms.TextBox txtoldpwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labnewpwd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkyuancheng;
        private System.Windows.Forms.Button btnyc;
        private System.Windows.Forms.Button btnrepwd;
        private System.Windows.Forms.Button btnupdate;
        private System.Windows.Forms.Label labroot;
        private Title title1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtrootpwd;
        private System.Windows.Forms.Button btnreroot;
        private System.Windows.Forms.Button btnsaverootpwd;
    }
}
