namespace NewSetup
{
    partial class FTPManage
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
            this.title1 = new NewSetup.Title();
            this.title2 = new NewSetup.Title();
            this.dgvftp = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnsync = new System.Windows.Forms.Button();
            this.labuser = new System.Windows.Forms.Label();
            this.txtuser = new System.Windows.Forms.TextBox();
            this.labpwd = new System.Windows.Forms.Label();
            this.txtpwd = new System.Windows.Forms.TextBox();
            this.labpath = new System.Windows.Forms.Label();
            this.txtpath = new System.Windows.Forms.TextBox();
            this.btnbrowser = new System.Windows.Forms.Button();
            this.labqx = new System.Windows.Forms.Label();
            this.comqx = new System.Windows.Forms.ComboBox();
            this.btnsave = new System.Windows.Forms.Button();
            this.fbpath = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvftp)).BeginInit();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(16, 12);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(110, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "FTP账号列表";
            // 
            // title2
            // 
            this.title2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title2.Location = new System.Drawing.Point(16, 316);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(140, 26);
            this.title2.TabIndex = 0;
            this.title2.title = "添加/修改FTP账号";
            // 
            // dgvftp
            // 
            this.dgvftp.AllowUserToAddRows = false;
            this.dgvftp.AllowUserToDeleteRows = false;
            this.dgvftp.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvftp.BackgroundColor = System.Drawing.Color.White;
            this.dgvftp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvftp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvftp.ColumnHeadersHeight = 33;
            this.dgvftp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(187, 221, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvftp.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvftp.EnableHeadersVisualStyles = false;
            this.dgvftp.GridColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.dgvftp.Location = new System.Drawing.Point(16, 46);
            this.dgvftp.MultiSelect = false;
            this.dgvftp.Name = "dgvftp";
            this.dgvftp.ReadOnly = true;
            this.dgvftp.RowHeadersVisible = false;
            this.dgvftp.RowTemplate.Height = 32;
            this.dgvftp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvftp.Size = new System.Drawing.Size(641, 260);
            this.dgvftp.TabIndex = 1;
            this.dgvftp.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvftp_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "FTP账号";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "目录";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "权限";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "修改";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "删除";
            this.Column5.Name = "Column5";
            // 
            // btnsync
            // 
            this.btnsync.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsync.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnsync.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsync.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsync.ForeColor = System.Drawing.Color.White;
            this.btnsync.UseVisualStyleBackColor = false;
            this.btnsync.Click += new System.EventHandler(this.btnsync_Click);
            this.btnsync.Location = new System.Drawing.Point(537, 14);
            this.btnsync.Name = "btnsync";
            this.btnsync.Size = new System.Drawing.Size(120, 26);
            this.btnsync.TabIndex = 2;
            this.btnsync.Text = "同步FTP账号";
            // 
            // labuser
            // 
            this.labuser.AutoSize = true;
            this.labuser.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labuser.Location = new System.Drawing.Point(40, 360);
            this.labuser.Name = "labuser";
            this.labuser.TabIndex = 3;
            this.labuser.Text = "FTP账号";
            // 
            // txtuser
            // 
            this.txtuser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtuser.Location = new System.Drawing.Point(100, 356);
            this.txtuser.Name = "txtuser";
            this.txtuser.Size = new System.Drawing.Size(160, 21);
            this.txtuser.TabIndex = 4;
            // 
            // labpwd
            // 
            this.labpwd.AutoSize = true;
            this.labpwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labpwd.Location = new System.Drawing.Point(300, 360);
            this.labpwd.Name = "labpwd";
            this.labpwd.TabIndex = 5;
            this.labpwd.Text = "FTP密码";
            // 
            // txtpwd
            // 
            this.txtpwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpwd.Location = new System.Drawing.Point(360, 356);
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.Size = new System.Drawing.Size(160, 21);
            this.txtpwd.TabIndex = 6;
            this.txtpwd.PasswordChar = '*';
            // 
            // labpath
            // 
            this.labpath.AutoSize = true;
            this.labpath.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labpath.Location = new System.Drawing.Point(40, 396);
            this.labpath.Name = "labpath";
            this.labpath.TabIndex = 7;
            this.labpath.Text = "FTP目录";
            // 
            // txtpath
            // 
            this.txtpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpath.Location = new System.Drawing.Point(100, 392);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new System.Drawing.Size(360, 21);
            this.txtpath.TabIndex = 8;
            // 
            // btnbrowser
            // 
            this.btnbrowser.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbrowser.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnbrowser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbrowser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnbrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnbrowser.ForeColor = System.Drawing.Color.White;
            this.btnbrowser.UseVisualStyleBackColor = false;
            this.btnbrowser.Click += new System.EventHandler(this.btnbrowser_Click);
            this.btnbrowser.Location = new System.Drawing.Point(468, 390);
            this.btnbrowser.Name = "btnbrowser";
            this.btnbrowser.Size = new System.Drawing.Size(62, 25);
            this.btnbrowser.TabIndex = 9;
            this.btnbrowser.Text = "浏览";
            // 
            // labqx
            // 
            this.labqx.AutoSize = true;
            this.labqx.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labqx.Location = new System.Drawing.Point(548, 396);
            this.labqx.Name = "labqx";
            this.labqx.TabIndex = 10;
            this.labqx.Text = "权限";
            // 
            // comqx
            // 
            this.comqx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comqx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comqx.Location = new System.Drawing.Point(580, 392);
            this.comqx.Name = "comqx";
            this.comqx.Size = new System.Drawing.Size(77, 20);
            this.comqx.TabIndex = 11;
            this.comqx.Items.AddRange(new object[] { "读写", "只读" });
            // 
            // btnsave
            // 
            this.btnsave.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnsave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsave.ForeColor = System.Drawing.Color.White;
            this.btnsave.UseVisualStyleBackColor = false;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            this.btnsave.Location = new System.Drawing.Point(100, 432);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(134, 26);
            this.btnsave.TabIndex = 12;
            this.btnsave.Text = "保存";
            // 
            // FTPManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.comqx);
            this.Controls.Add(this.labqx);
            this.Controls.Add(this.btnbrowser);
            this.Controls.Add(this.txtpath);
            this.Controls.Add(this.labpath);
            this.Controls.Add(this.txtpwd);
            this.Controls.Add(this.labpwd);
            this.Controls.Add(this.txtuser);
            this.Controls.Add(this.labuser);
            this.Controls.Add(this.btnsync);
            this.Controls.Add(this.dgvftp);
            this.Controls.Add(this.title2);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FTPManage";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.FTPManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvftp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Title title1;
        private Title title2;
        private System.Windows.Forms.DataGridView dgvftp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.Button btnsync;
        private System.Windows.Forms.Label labuser;
        private System.Windows.Forms.TextBox txtuser;
        private System.Windows.Forms.Label labpwd;
        private System.Windows.Forms.TextBox txtpwd;
        private System.Windows.Forms.Label labpath;
        private System.Windows.Forms.TextBox txtpath;
        private System.Windows.Forms.Button btnbrowser;
        private System.Windows.Forms.Label labqx;
        private System.Windows.Forms.ComboBox comqx;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.FolderBrowserDialog fbpath;
    }
}
