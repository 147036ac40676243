namespace NewSetup
{
    partial class FireWallManage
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
            this.dgvfirewall = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labname = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.labport = new System.Windows.Forms.Label();
            this.txtport = new System.Windows.Forms.TextBox();
            this.btnadd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvfirewall)).BeginInit();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(16, 12);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(100, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "防火墙端口";
            // 
            // title2
            // 
            this.title2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title2.Location = new System.Drawing.Point(16, 366);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(90, 26);
            this.title2.TabIndex = 0;
            this.title2.title = "添加端口";
            // 
            // dgvfirewall
            // 
            this.dgvfirewall.AllowUserToAddRows = false;
            this.dgvfirewall.AllowUserToDeleteRows = false;
            this.dgvfirewall.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvfirewall.BackgroundColor = System.Drawing.Color.White;
            this.dgvfirewall.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvfirewall.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvfirewall.ColumnHeadersHeight = 33;
            this.dgvfirewall.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(187, 221, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvfirewall.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvfirewall.EnableHeadersVisualStyles = false;
            this.dgvfirewall.GridColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.dgvfirewall.Location = new System.Drawing.Point(16, 46);
            this.dgvfirewall.MultiSelect = false;
            this.dgvfirewall.Name = "dgvfirewall";
            this.dgvfirewall.ReadOnly = true;
            this.dgvfirewall.RowHeadersVisible = false;
            this.dgvfirewall.RowTemplate.Height = 32;
            this.dgvfirewall.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvfirewall.Size = new System.Drawing.Size(641, 310);
            this.dgvfirewall.TabIndex = 1;
            this.dgvfirewall.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvfirewall_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "编号";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "名称";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "端口";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "状态";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "描述";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "操作";
            this.Column6.Name = "Column6";
            // 
            // labname
            // 
            this.labname.AutoSize = true;
            this.labname.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labname.Location = new System.Drawing.Point(40, 412);
            this.labname.Name = "labname";
            this.labname.TabIndex = 2;
            this.labname.Text = "名称";
            // 
            // txtname
            // 
            this.txtname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtname.Location = new System.Drawing.Point(80, 408);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(160, 21);
            this.txtname.TabIndex = 3;
            // 
            // labport
            // 
            this.labport.AutoSize = true;
            this.labport.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labport.Location = new System.Drawing.Point(270, 412);
            this.labport.Name = "labport";
            this.labport.TabIndex = 4;
            this.labport.Text = "端口";
            // 
            // txtport
            // 
            this.txtport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtport.Location = new System.Drawing.Point(310, 408);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(100, 21);
            this.txtport.TabIndex = 5;
            this.txtport.MaxLength = 5;
            // 
            // btnadd
            // 
            this.btnadd.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnadd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnadd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnadd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnadd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnadd.ForeColor = System.Drawing.Color.White;
            this.btnadd.UseVisualStyleBackColor = false;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            this.btnadd.Location = new System.Drawing.Point(440, 405);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(134, 26);
            this.btnadd.TabIndex = 6;
            this.btnadd.Text = "添加并开启";
            // 
            // FireWallManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnadd);
            this.Controls.Add(this.txtport);
            this.Controls.Add(this.labport);
            this.Controls.Add(this.txtname);
            this.Controls.Add(this.labname);
            this.Controls.Add(this.dgvfirewall);
            this.Controls.Add(this.title2);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FireWallManage";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.FireWallManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvfirewall)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Title title1;
        private Title title2;
        private System.Windows.Forms.DataGridView dgvfirewall;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.Label labname;
        private System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label labport;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.Button btnadd;
    }
}
