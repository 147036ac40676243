namespace NewSetup
{
    partial class SiteListForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteListForm));
            this.dgvsite = new System.Windows.Forms.DataGridView();
            this.ckb = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.siteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvdb = new System.Windows.Forms.DataGridView();
            this.ckb1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dbname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbselete = new System.Windows.Forms.CheckBox();
            this.btnok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdb)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvsite
            // 
            this.dgvsite.AllowUserToAddRows = false;
            this.dgvsite.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvsite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvsite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvsite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ckb,
            this.siteName});
            this.dgvsite.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgvsite.Location = new System.Drawing.Point(25, 19);
            this.dgvsite.MultiSelect = false;
            this.dgvsite.Name = "dgvsite";
            this.dgvsite.RowHeadersVisible = false;
            this.dgvsite.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvsite.RowTemplate.Height = 26;
            this.dgvsite.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvsite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvsite.Size = new System.Drawing.Size(253, 293);
            this.dgvsite.TabIndex = 24;
            this.dgvsite.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvsite_CellClick);
            // 
            // ckb
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.ckb.DefaultCellStyle = dataGridViewCellStyle2;
            this.ckb.HeaderText = "选择";
            this.ckb.Name = "ckb";
            this.ckb.Width = 80;
            // 
            // siteName
            // 
            this.siteName.DataPropertyName = "siteName";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.siteName.DefaultCellStyle = dataGridViewCellStyle3;
            this.siteName.HeaderText = "备份数据名称";
            this.siteName.Name = "siteName";
            this.siteName.ReadOnly = true;
            this.siteName.Width = 170;
            // 
            // dgvdb
            // 
            this.dgvdb.AllowUserToAddRows = false;
            this.dgvdb.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("新宋体", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvdb.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvdb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ckb1,
            this.dbname});
            this.dgvdb.GridColor = System.Drawing.SystemColors.ScrollBar;
            this.dgvdb.Location = new System.Drawing.Point(25, 27);
            this.dgvdb.MultiSelect = false;
            this.dgvdb.Name = "dgvdb";
            this.dgvdb.RowHeadersVisible = false;
            this.dgvdb.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvdb.RowTemplate.Height = 26;
            this.dgvdb.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvdb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvdb.Size = new System.Drawing.Size(256, 293);
            this.dgvdb.TabIndex = 27;
            this.dgvdb.Visible = false;
            this.dgvdb.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvdb_CellClick);
            // 
            // ckb1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = false;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.ckb1.DefaultCellStyle = dataGridViewCellStyle5;
            this.ckb1.HeaderText = "选择";
            this.ckb1.Name = "ckb1";
            this.ckb1.Width = 80;
            // 
            // dbname
            // 
            this.dbname.DataPropertyName = "dbname";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.PapayaWhip;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.dbname.DefaultCellStyle = dataGridViewCellStyle6;
            this.dbname.HeaderText = "备份数据名称";
            this.dbname.Name = "dbname";
            this.dbname.ReadOnly = true;
            this.dbname.Width = 170;
            // 
            // ckbselete
            // 
            this.ckbselete.AutoSize = true;
            this.ckbselete.Location = new System.Drawing.Point(28, 337);
            this.ckbselete.Name = "ckbselete";
            this.ckbselete.Size = new System.Drawing.Size(48, 16);
            this.ckbselete.TabIndex = 26;
            this.ckbselete.Text = "全选";
            this.ckbselete.UseVisualStyleBackColor = true;
            this.ckbselete.CheckedChanged += new System.EventHandler(this.ckbselete_CheckedChanged);
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(188, 326);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(90, 36);
            this.btnok.TabIndex = 25;
            this.btnok.Text = "确认添加";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // SiteListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 380);
            this.Controls.Add(this.dgvsite);
            this.Controls.Add(this.dgvdb);
            this.Controls.Add(this.ckbselete);
            this.Controls.Add(this.btnok);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SiteListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择备份数据";
            this.Load += new System.EventHandler(this.SiteListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvsite;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckb;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteName;
        private System.Windows.Forms.DataGridView dgvdb;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckb1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbname;
        private System.Windows.Forms.CheckBox ckbselete;
        private System.Windows.Forms.Button btnok;
    }
}
