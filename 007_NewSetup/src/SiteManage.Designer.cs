namespace NewSetup
{
    partial class SiteManage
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnym = new System.Windows.Forms.Button();
            this.btnsitename = new System.Windows.Forms.Button();
            this.txtselect = new System.Windows.Forms.TextBox();
            this.btnselect = new System.Windows.Forms.Button();
            this.btnall = new System.Windows.Forms.Button();
            this.btnweb = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnbak = new System.Windows.Forms.Button();
            this.btnreload = new System.Windows.Forms.Button();
            this.btnupsite = new System.Windows.Forms.Button();
            this.btnstartsite = new System.Windows.Forms.Button();
            this.btndelsite = new System.Windows.Forms.Button();
            this.btnaddip = new System.Windows.Forms.Button();
            this.btnopeniis = new System.Windows.Forms.Button();
            this.syncsite = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvsitelist = new System.Windows.Forms.DataGridView();
            this.siteMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.back_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.re_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mod_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.start_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stop_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.del_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addip_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openiis_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editemail_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btneditemail = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsitelist)).BeginInit();
            this.siteMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnym
            // 
            this.btnym.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnym.FlatAppearance.BorderSize = 0;
            this.btnym.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnym.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnym.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnym.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnym.ForeColor = System.Drawing.Color.White;
            this.btnym.Location = new System.Drawing.Point(12, 12);
            this.btnym.Name = "btnym";
            this.btnym.Size = new System.Drawing.Size(78, 34);
            this.btnym.TabIndex = 0;
            this.btnym.Text = "域名";
            this.btnym.UseVisualStyleBackColor = false;
            this.btnym.Click += new System.EventHandler(this.btnym_Click);
            // 
            // btnsitename
            // 
            this.btnsitename.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnsitename.FlatAppearance.BorderSize = 0;
            this.btnsitename.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnsitename.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnsitename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsitename.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsitename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnsitename.Location = new System.Drawing.Point(90, 12);
            this.btnsitename.Name = "btnsitename";
            this.btnsitename.Size = new System.Drawing.Size(78, 34);
            this.btnsitename.TabIndex = 1;
            this.btnsitename.Text = "站点名";
            this.btnsitename.UseVisualStyleBackColor = false;
            this.btnsitename.Click += new System.EventHandler(this.btnsitename_Click);
            // 
            // txtselect
            // 
            this.txtselect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtselect.Font = new System.Drawing.Font("宋体", 15F);
            this.txtselect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtselect.Location = new System.Drawing.Point(16, 49);
            this.txtselect.Name = "txtselect";
            this.txtselect.Size = new System.Drawing.Size(248, 23);
            this.txtselect.TabIndex = 2;
            // 
            // btnselect
            // 
            this.btnselect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnselect.FlatAppearance.BorderSize = 0;
            this.btnselect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnselect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnselect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnselect.Font = new System.Drawing.Font("新宋体", 12F);
            this.btnselect.ForeColor = System.Drawing.Color.White;
            this.btnselect.Location = new System.Drawing.Point(264, 46);
            this.btnselect.Name = "btnselect";
            this.btnselect.Size = new System.Drawing.Size(64, 30);
            this.btnselect.TabIndex = 4;
            this.btnselect.Text = "查询";
            this.btnselect.UseVisualStyleBackColor = false;
            this.btnselect.Click += new System.EventHandler(this.btnselect_Click);
            // 
            // btnall
            // 
            this.btnall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnall.FlatAppearance.BorderSize = 0;
            this.btnall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnall.Font = new System.Drawing.Font("新宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnall.ForeColor = System.Drawing.Color.White;
            this.btnall.Location = new System.Drawing.Point(336, 47);
            this.btnall.Name = "btnall";
            this.btnall.Size = new System.Drawing.Size(103, 30);
            this.btnall.TabIndex = 5;
            this.btnall.Text = "显示全部";
            this.btnall.UseVisualStyleBackColor = false;
            this.btnall.Click += new System.EventHandler(this.btnall_Click);
            // 
            // btnweb
            // 
            this.btnweb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnweb.FlatAppearance.BorderSize = 0;
            this.btnweb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnweb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnweb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnweb.Font = new System.Drawing.Font("新宋体", 11F, System.Drawing.FontStyle.Bold);
            this.btnweb.ForeColor = System.Drawing.Color.White;
            this.btnweb.Location = new System.Drawing.Point(558, 47);
            this.btnweb.Name = "btnweb";
            this.btnweb.Size = new System.Drawing.Size(103, 30);
            this.btnweb.TabIndex = 6;
            this.btnweb.Text = "web面板";
            this.btnweb.UseVisualStyleBackColor = false;
            this.btnweb.Click += new System.EventHandler(this.btnweb_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(168, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(497, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "注意：站点操作项已转至列表右键菜单，如需对站点操作请单击列表要操作站点，右击操作。";
            // 
            // btnbak
            // 
            this.btnbak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(113)))), ((int)(((byte)(255)))));
            this.btnbak.FlatAppearance.BorderSize = 0;
            this.btnbak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbak.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnbak.ForeColor = System.Drawing.Color.White;
            this.btnbak.Location = new System.Drawing.Point(707, 20);
            this.btnbak.Name = "btnbak";
            this.btnbak.Size = new System.Drawing.Size(48, 13);
            this.btnbak.TabIndex = 8;
            this.btnbak.Text = "备份";
            this.btnbak.UseVisualStyleBackColor = false;
            this.btnbak.Visible = false;
            this.btnbak.Click += new System.EventHandler(this.btnbak_Click);
            // 
            // btnreload
            // 
            this.btnreload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(113)))), ((int)(((byte)(255)))));
            this.btnreload.FlatAppearance.BorderSize = 0;
            this.btnreload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnreload.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnreload.ForeColor = System.Drawing.Color.White;
            this.btnreload.Location = new System.Drawing.Point(707, 46);
            this.btnreload.Name = "btnreload";
            this.btnreload.Size = new System.Drawing.Size(48, 13);
            this.btnreload.TabIndex = 9;
            this.btnreload.Text = "还原";
            this.btnreload.UseVisualStyleBackColor = false;
            this.btnreload.Visible = false;
            this.btnreload.Click += new System.EventHandler(this.btnreload_Click);
            // 
            // btnupsite
            // 
            this.btnupsite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(148)))), ((int)(((byte)(50)))));
            this.btnupsite.FlatAppearance.BorderSize = 0;
            this.btnupsite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnupsite.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnupsite.ForeColor = System.Drawing.Color.White;
            this.btnupsite.Location = new System.Drawing.Point(707, 65);
            this.btnupsite.Name = "btnupsite";
            this.btnupsite.Size = new System.Drawing.Size(70, 13);
            this.btnupsite.TabIndex = 10;
            this.btnupsite.Text = "修改站点";
            this.btnupsite.UseVisualStyleBackColor = false;
            this.btnupsite.Visible = false;
            this.btnupsite.Click += new System.EventHandler(this.btnupsite_Click);
            // 
            // btnstartsite
            // 
            this.btnstartsite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnstartsite.FlatAppearance.BorderSize = 0;
            this.btnstartsite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnstartsite.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnstartsite.ForeColor = System.Drawing.Color.White;
            this.btnstartsite.Location = new System.Drawing.Point(707, 84);
            this.btnstartsite.Name = "btnstartsite";
            this.btnstartsite.Size = new System.Drawing.Size(70, 13);
            this.btnstartsite.TabIndex = 11;
            this.btnstartsite.Text = "启动站点";
            this.btnstartsite.UseVisualStyleBackColor = false;
            this.btnstartsite.Visible = false;
            this.btnstartsite.Click += new System.EventHandler(this.btnstartsite_Click);
            // 
            // btndelsite
            // 
            this.btndelsite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btndelsite.FlatAppearance.BorderSize = 0;
            this.btndelsite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndelsite.Font = new System.Drawing.Font("新宋体", 9F);
            this.btndelsite.ForeColor = System.Drawing.Color.White;
            this.btndelsite.Location = new System.Drawing.Point(707, 103);
            this.btndelsite.Name = "btndelsite";
            this.btndelsite.Size = new System.Drawing.Size(48, 13);
            this.btndelsite.TabIndex = 12;
            this.btndelsite.Text = "删除";
            this.btndelsite.UseVisualStyleBackColor = false;
            this.btndelsite.Visible = false;
            this.btndelsite.Click += new System.EventHandler(this.btndelsite_Click);
            // 
            // btnaddip
            // 
            this.btnaddip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnaddip.FlatAppearance.BorderSize = 0;
            this.btnaddip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnaddip.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnaddip.ForeColor = System.Drawing.Color.White;
            this.btnaddip.Location = new System.Drawing.Point(707, 122);
            this.btnaddip.Name = "btnaddip";
            this.btnaddip.Size = new System.Drawing.Size(103, 13);
            this.btnaddip.TabIndex = 13;
            this.btnaddip.Text = "添加限制访问IP";
            this.btnaddip.UseVisualStyleBackColor = false;
            this.btnaddip.Visible = false;
            this.btnaddip.Click += new System.EventHandler(this.btnaddip_Click);
            // 
            // btnopeniis
            // 
            this.btnopeniis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btnopeniis.FlatAppearance.BorderSize = 0;
            this.btnopeniis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnopeniis.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnopeniis.ForeColor = System.Drawing.Color.White;
            this.btnopeniis.Location = new System.Drawing.Point(707, 141);
            this.btnopeniis.Name = "btnopeniis";
            this.btnopeniis.Size = new System.Drawing.Size(103, 13);
            this.btnopeniis.TabIndex = 14;
            this.btnopeniis.Text = "打开IIS管理器";
            this.btnopeniis.UseVisualStyleBackColor = false;
            this.btnopeniis.Visible = false;
            this.btnopeniis.Click += new System.EventHandler(this.btnopeniis_Click);
            // 
            // syncsite
            // 
            this.syncsite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.syncsite.FlatAppearance.BorderSize = 0;
            this.syncsite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.syncsite.Font = new System.Drawing.Font("新宋体", 11F, System.Drawing.FontStyle.Bold);
            this.syncsite.ForeColor = System.Drawing.Color.White;
            this.syncsite.Location = new System.Drawing.Point(445, 47);
            this.syncsite.Name = "syncsite";
            this.syncsite.Size = new System.Drawing.Size(106, 31);
            this.syncsite.TabIndex = 15;
            this.syncsite.Text = "同步站点";
            this.syncsite.UseVisualStyleBackColor = false;
            this.syncsite.Click += new System.EventHandler(this.syncsite_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.pictureBox1.Location = new System.Drawing.Point(12, 46);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(252, 30);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // Column8
            // 
            this.Column8.HeaderText = "ID";
            this.Column8.Name = "Column8";
            this.Column8.Visible = false;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "图片云加速";
            this.Column7.Name = "Column7";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "站点状态";
            this.Column6.Name = "Column6";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "目录";
            this.Column5.Name = "Column5";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "域名";
            this.Column4.Name = "Column4";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "php版本";
            this.Column3.Name = "Column3";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "站点名称";
            this.Column2.Name = "Column2";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "序号";
            this.Column1.Name = "Column1";
            // 
            // dgvsitelist
            // 
            this.dgvsitelist.AllowUserToAddRows = false;
            this.dgvsitelist.AllowUserToDeleteRows = false;
            this.dgvsitelist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvsitelist.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvsitelist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvsitelist.ColumnHeadersHeight = 36;
            this.dgvsitelist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.dgvsitelist.ContextMenuStrip = this.siteMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(204)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvsitelist.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvsitelist.Location = new System.Drawing.Point(0, 84);
            this.dgvsitelist.MultiSelect = false;
            this.dgvsitelist.Name = "dgvsitelist";
            this.dgvsitelist.RowTemplate.Height = 23;
            this.dgvsitelist.Size = new System.Drawing.Size(678, 384);
            this.dgvsitelist.TabIndex = 16;
            this.dgvsitelist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvsitelist_CellClick);
            this.dgvsitelist.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvsitelist_CellMouseDown);
            this.dgvsitelist.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvsitelist_DataError);
            // 
            // siteMenu
            // 
            this.siteMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.back_MenuItem,
            this.re_MenuItem,
            this.mod_MenuItem,
            this.start_MenuItem,
            this.stop_MenuItem,
            this.del_MenuItem,
            this.addip_MenuItem,
            this.openiis_MenuItem,
            this.editemail_MenuItem});
            this.siteMenu.Name = "siteMenu";
            this.siteMenu.Size = new System.Drawing.Size(160, 202);
            // 
            // back_MenuItem
            // 
            this.back_MenuItem.Name = "back_MenuItem";
            this.back_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.back_MenuItem.Text = "备份";
            this.back_MenuItem.Click += new System.EventHandler(this.back_MenuItem_Click);
            // 
            // re_MenuItem
            // 
            this.re_MenuItem.Name = "re_MenuItem";
            this.re_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.re_MenuItem.Text = "还原";
            this.re_MenuItem.Click += new System.EventHandler(this.re_MenuItem_Click);
            // 
            // mod_MenuItem
            // 
            this.mod_MenuItem.Name = "mod_MenuItem";
            this.mod_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.mod_MenuItem.Text = "修改站点";
            this.mod_MenuItem.Click += new System.EventHandler(this.mod_MenuItem_Click);
            // 
            // start_MenuItem
            // 
            this.start_MenuItem.Name = "start_MenuItem";
            this.start_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.start_MenuItem.Text = "启动站点";
            this.start_MenuItem.Click += new System.EventHandler(this.start_MenuItem_Click);
            // 
            // stop_MenuItem
            // 
            this.stop_MenuItem.Name = "stop_MenuItem";
            this.stop_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.stop_MenuItem.Text = "停止站点";
            this.stop_MenuItem.Click += new System.EventHandler(this.stop_MenuItem_Click);
            // 
            // del_MenuItem
            // 
            this.del_MenuItem.Name = "del_MenuItem";
            this.del_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.del_MenuItem.Text = "删除站点";
            this.del_MenuItem.Click += new System.EventHandler(this.del_MenuItem_Click);
            // 
            // addip_MenuItem
            // 
            this.addip_MenuItem.Name = "addip_MenuItem";
            this.addip_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.addip_MenuItem.Text = "添加限制访问IP";
            this.addip_MenuItem.Click += new System.EventHandler(this.addip_MenuItem_Click);
            // 
            // openiis_MenuItem
            // 
            this.openiis_MenuItem.Name = "openiis_MenuItem";
            this.openiis_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.openiis_MenuItem.Text = "打开IIS管理器";
            this.openiis_MenuItem.Click += new System.EventHandler(this.openiis_MenuItem_Click);
            // 
            // editemail_MenuItem
            // 
            this.editemail_MenuItem.Name = "editemail_MenuItem";
            this.editemail_MenuItem.Size = new System.Drawing.Size(159, 22);
            this.editemail_MenuItem.Text = "编辑邮件模板";
            this.editemail_MenuItem.Click += new System.EventHandler(this.editemail_MenuItem_Click);
            // 
            // btneditemail
            // 
            this.btneditemail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(117)))), ((int)(((byte)(214)))));
            this.btneditemail.FlatAppearance.BorderSize = 0;
            this.btneditemail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btneditemail.Font = new System.Drawing.Font("新宋体", 9F);
            this.btneditemail.ForeColor = System.Drawing.Color.White;
            this.btneditemail.Location = new System.Drawing.Point(707, 160);
            this.btneditemail.Name = "btneditemail";
            this.btneditemail.Size = new System.Drawing.Size(103, 14);
            this.btneditemail.TabIndex = 17;
            this.btneditemail.Text = "编辑邮件模板";
            this.btneditemail.UseVisualStyleBackColor = false;
            this.btneditemail.Visible = false;
            this.btneditemail.Click += new System.EventHandler(this.btneditemail_Click);
            // 
            // SiteManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.Controls.Add(this.btneditemail);
            this.Controls.Add(this.dgvsitelist);
            this.Controls.Add(this.syncsite);
            this.Controls.Add(this.btnopeniis);
            this.Controls.Add(this.btnaddip);
            this.Controls.Add(this.btndelsite);
            this.Controls.Add(this.btnstartsite);
            this.Controls.Add(this.btnupsite);
            this.Controls.Add(this.btnreload);
            this.Controls.Add(this.btnbak);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnweb);
            this.Controls.Add(this.btnall);
            this.Controls.Add(this.btnselect);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtselect);
            this.Controls.Add(this.btnsitename);
            this.Controls.Add(this.btnym);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SiteManage";
            this.Size = new System.Drawing.Size(686, 487);
            this.Load += new System.EventHandler(this.SiteManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsitelist)).EndInit();
            this.siteMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnym;
        private System.Windows.Forms.Button btnsitename;
        private System.Windows.Forms.TextBox txtselect;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnselect;
        private System.Windows.Forms.Button btnall;
        private System.Windows.Forms.Button btnweb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnbak;
        private System.Windows.Forms.Button btnreload;
        private System.Windows.Forms.Button btnupsite;
        private System.Windows.Forms.Button btnstartsite;
        private System.Windows.Forms.Button btndelsite;
        private System.Windows.Forms.Button btnaddip;
        private System.Windows.Forms.Button btnopeniis;
        private System.Windows.Forms.Button syncsite;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridView dgvsitelist;
        private System.Windows.Forms.Button btneditemail;
        private System.Windows.Forms.ContextMenuStrip siteMenu;
        private System.Windows.Forms.ToolStripMenuItem back_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem re_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem mod_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem stop_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem del_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem addip_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem openiis_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem editemail_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem start_MenuItem;
    }
}
