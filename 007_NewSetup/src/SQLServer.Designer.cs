namespace NewSetup
{
    partial class SQLServer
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.labdbname = new System.Windows.Forms.Label();
            this.txtdbname = new System.Windows.Forms.TextBox();
            this.labdbuname = new System.Windows.Forms.Label();
            this.txtdbuname = new System.Windows.Forms.TextBox();
            this.labdbpwd = new System.Windows.Forms.Label();
            this.txtdbpwd = new System.Windows.Forms.TextBox();
            this.labpath = new System.Windows.Forms.Label();
            this.txtpath = new System.Windows.Forms.TextBox();
            this.btnbrowser = new System.Windows.Forms.Button();
            this.btncrtdb = new System.Windows.Forms.Button();
            this.folderdbpath = new System.Windows.Forms.FolderBrowserDialog();
            this.labadddb = new System.Windows.Forms.Label();
            this.dgvmssqllist = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title2 = new Title();
            this.title1 = new Title();
            this.openFiledb = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvmssqllist)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(14, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "*";
            // 
            // labdbname
            // 
            this.labdbname.AutoSize = true;
            this.labdbname.Font = new System.Drawing.Font("新宋体", 10F);
            this.labdbname.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labdbname.Location = new System.Drawing.Point(24, 59);
            this.labdbname.Name = "labdbname";
            this.labdbname.Size = new System.Drawing.Size(63, 14);
            this.labdbname.TabIndex = 2;
            this.labdbname.Text = "数据库名";
            // 
            // txtdbname
            // 
            this.txtdbname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdbname.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtdbname.Location = new System.Drawing.Point(149, 58);
            this.txtdbname.Name = "txtdbname";
            this.txtdbname.Size = new System.Drawing.Size(137, 21);
            this.txtdbname.TabIndex = 3;
            // 
            // labdbuname
            // 
            this.labdbuname.AutoSize = true;
            this.labdbuname.Font = new System.Drawing.Font("新宋体", 10F);
            this.labdbuname.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labdbuname.Location = new System.Drawing.Point(24, 101);
            this.labdbuname.Name = "labdbuname";
            this.labdbuname.Size = new System.Drawing.Size(91, 14);
            this.labdbuname.TabIndex = 2;
            this.labdbuname.Text = "数据库用户名";
            // 
            // txtdbuname
            // 
            this.txtdbuname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdbuname.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtdbuname.Location = new System.Drawing.Point(149, 96);
            this.txtdbuname.Name = "txtdbuname";
            this.txtdbuname.Size = new System.Drawing.Size(137, 21);
            this.txtdbuname.TabIndex = 3;
            // 
            // labdbpwd
            // 
            this.labdbpwd.AutoSize = true;
            this.labdbpwd.Font = new System.Drawing.Font("新宋体", 10F);
            this.labdbpwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labdbpwd.Location = new System.Drawing.Point(310, 101);
            this.labdbpwd.Name = "labdbpwd";
            this.labdbpwd.Size = new System.Drawing.Size(77, 14);
            this.labdbpwd.TabIndex = 2;
            this.labdbpwd.Text = "数据库密码";
            // 
            // txtdbpwd
            // 
            this.txtdbpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtdbpwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtdbpwd.Location = new System.Drawing.Point(393, 98);
            this.txtdbpwd.Name = "txtdbpwd";
            this.txtdbpwd.Size = new System.Drawing.Size(137, 21);
            this.txtdbpwd.TabIndex = 3;
            // 
            // labpath
            // 
            this.labpath.AutoSize = true;
            this.labpath.Font = new System.Drawing.Font("新宋体", 10F);
            this.labpath.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labpath.Location = new System.Drawing.Point(24, 143);
            this.labpath.Name = "labpath";
            this.labpath.Size = new System.Drawing.Size(63, 14);
            this.labpath.TabIndex = 2;
            this.labpath.Text = "存放路径";
            // 
            // txtpath
            // 
            this.txtpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpath.Font = new System.Drawing.Font("新宋体", 9F);
            this.txtpath.Location = new System.Drawing.Point(149, 141);
            this.txtpath.Name = "txtpath";
            this.txtpath.ReadOnly = true;
            this.txtpath.Size = new System.Drawing.Size(270, 21);
            this.txtpath.TabIndex = 3;
            // 
            // btnbrowser
            // 
            this.btnbrowser.BackColor = System.Drawing.Color.FromArgb(243, 249, 253);
            this.btnbrowser.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btnbrowser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(243, 249, 253);
            this.btnbrowser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(243, 249, 253);
            this.btnbrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbrowser.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnbrowser.Location = new System.Drawing.Point(443, 142);
            this.btnbrowser.Name = "btnbrowser";
            this.btnbrowser.Size = new System.Drawing.Size(39, 21);
            this.btnbrowser.TabIndex = 4;
            this.btnbrowser.Text = "...";
            this.btnbrowser.UseVisualStyleBackColor = false;
            this.btnbrowser.Click += new System.EventHandler(this.btnbrowser_Click);
            // 
            // btncrtdb
            // 
            this.btncrtdb.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btncrtdb.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btncrtdb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(20, 124, 239);
            this.btncrtdb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(20, 124, 239);
            this.btncrtdb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btncrtdb.Font = new System.Drawing.Font("新宋体", 9F);
            this.btncrtdb.ForeColor = System.Drawing.Color.White;
            this.btncrtdb.Location = new System.Drawing.Point(488, 140);
            this.btncrtdb.Name = "btncrtdb";
            this.btncrtdb.Size = new System.Drawing.Size(50, 23);
            this.btncrtdb.TabIndex = 5;
            this.btncrtdb.Text = "创建";
            this.btncrtdb.UseVisualStyleBackColor = false;
            this.btncrtdb.Click += new System.EventHandler(this.btncrtdb_Click);
            // 
            // labadddb
            // 
            this.labadddb.AutoSize = true;
            this.labadddb.Font = new System.Drawing.Font("新宋体", 9F);
            this.labadddb.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labadddb.Location = new System.Drawing.Point(25, 225);
            this.labadddb.Name = "labadddb";
            this.labadddb.Size = new System.Drawing.Size(65, 12);
            this.labadddb.TabIndex = 2;
            this.labadddb.Text = "附加数据库";
            this.labadddb.Click += new System.EventHandler(this.labadddb_Click);
            // 
            // dgvmssqllist
            // 
            this.dgvmssqllist.AllowUserToAddRows = false;
            this.dgvmssqllist.AllowUserToDeleteRows = false;
            this.dgvmssqllist.BackgroundColor = System.Drawing.Color.White;
            this.dgvmssqllist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvmssqllist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvmssqllist.ColumnHeadersHeight = 33;
            this.dgvmssqllist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(187, 221, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvmssqllist.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvmssqllist.Location = new System.Drawing.Point(16, 240);
            this.dgvmssqllist.MultiSelect = false;
            this.dgvmssqllist.Name = "dgvmssqllist";
            this.dgvmssqllist.RowTemplate.Height = 23;
            this.dgvmssqllist.Size = new System.Drawing.Size(641, 232);
            this.dgvmssqllist.TabIndex = 6;
            this.dgvmssqllist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvmssqllist_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "数据库名";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "用户名";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "密码";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "数据库目录";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "修改操作";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "备份操作";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "还原操作";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "删除操作";
            this.Column8.Name = "Column8";
            // 
            // title2
            // 
            this.title2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title2.Location = new System.Drawing.Point(15, 186);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(102, 26);
            this.title2.TabIndex = 0;
            this.title2.title = "数据库管理";
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(15, 14);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(102, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "创建数据库";
            // 
            // openFiledb
            // 
            this.openFiledb.Filter = "MDF文件|*.mdf";
            // 
            // SQLServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvmssqllist);
            this.Controls.Add(this.btncrtdb);
            this.Controls.Add(this.btnbrowser);
            this.Controls.Add(this.txtdbpwd);
            this.Controls.Add(this.txtpath);
            this.Controls.Add(this.txtdbuname);
            this.Controls.Add(this.txtdbname);
            this.Controls.Add(this.labdbpwd);
            this.Controls.Add(this.labadddb);
            this.Controls.Add(this.labpath);
            this.Controls.Add(this.labdbuname);
            this.Controls.Add(this.labdbname);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.title2);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SQLServer";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.SQLServer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvmssqllist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Title title1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labdbname;
        private System.Windows.Forms.TextBox txtdbname;
        private System.Windows.Forms.Label labdbuname;
        private System.Windows.Forms.TextBox txtdbuname;
        private System.Windows.Forms.Label labdbpwd;
        private System.Windows.Forms.TextBox txtdbpwd;
        private System.Windows.Forms.Label labpath;
        private System.Windows.Forms.TextBox txtpath;
        private System.Windows.Forms.Button btnbrowser;
        private System.Windows.Forms.Button btncrtdb;
        private System.Windows.Forms.FolderBrowserDialog folderdbpath;
        private Title title2;
        private System.Windows.Forms.Label labadddb;
        private System.Windows.Forms.DataGridView dgvmssqllist;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.OpenFileDialog openFiledb;
    }
}
