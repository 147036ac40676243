namespace NewSetup
{
    partial class MySQLDbList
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.title1 = new NewSetup.Title();
            this.dgvmysqllist = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvmysqllist)).BeginInit();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(15, 14);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(102, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "MySQL数据库";
            // 
            // dgvmysqllist
            // 
            this.dgvmysqllist.AllowUserToAddRows = false;
            this.dgvmysqllist.AllowUserToDeleteRows = false;
            this.dgvmysqllist.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvmysqllist.BackgroundColor = System.Drawing.Color.White;
            this.dgvmysqllist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvmysqllist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvmysqllist.ColumnHeadersHeight = 33;
            this.dgvmysqllist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(187, 221, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvmysqllist.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvmysqllist.EnableHeadersVisualStyles = false;
            this.dgvmysqllist.GridColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.dgvmysqllist.Location = new System.Drawing.Point(16, 52);
            this.dgvmysqllist.MultiSelect = false;
            this.dgvmysqllist.Name = "dgvmysqllist";
            this.dgvmysqllist.ReadOnly = true;
            this.dgvmysqllist.RowHeadersVisible = false;
            this.dgvmysqllist.RowTemplate.Height = 32;
            this.dgvmysqllist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvmysqllist.Size = new System.Drawing.Size(641, 420);
            this.dgvmysqllist.TabIndex = 1;
            this.dgvmysqllist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvmysqllist_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "数据库名";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "所属用户";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "创建时间";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "还原操作";
            this.Column4.Name = "Column4";
            // 
            // MySQLDbList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvmysqllist);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MySQLDbList";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.MySQLDbList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvmysqllist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Title title1;
        private System.Windows.Forms.DataGridView dgvmysqllist;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    }
}
