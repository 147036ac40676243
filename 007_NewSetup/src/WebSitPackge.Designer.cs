namespace NewSetup
{
    partial class WebSitPackge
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
            this.dgvpackage = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvpackage)).BeginInit();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(16, 12);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(160, 26);
            this.title1.TabIndex = 0;
            // 
            // dgvpackage
            // 
            this.dgvpackage.AllowUserToAddRows = false;
            this.dgvpackage.AllowUserToDeleteRows = false;
            this.dgvpackage.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvpackage.BackgroundColor = System.Drawing.Color.White;
            this.dgvpackage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvpackage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvpackage.ColumnHeadersHeight = 33;
            this.dgvpackage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.dgvpackage.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvpackage.EnableHeadersVisualStyles = false;
            this.dgvpackage.GridColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.dgvpackage.Location = new System.Drawing.Point(16, 46);
            this.dgvpackage.MultiSelect = false;
            this.dgvpackage.Name = "dgvpackage";
            this.dgvpackage.ReadOnly = true;
            this.dgvpackage.RowHeadersVisible = false;
            this.dgvpackage.RowTemplate.Height = 32;
            this.dgvpackage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvpackage.Size = new System.Drawing.Size(641, 420);
            this.dgvpackage.TabIndex = 1;
            this.dgvpackage.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvpackage_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "组件";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "说明";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "状态";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "操作";
            this.Column4.Name = "Column4";
            // 
            // WebSitPackge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvpackage);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "WebSitPackge";
            this.Size = new System.Drawing.Size(681, 487);
            this.Load += new System.EventHandler(this.WebSitPackge_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvpackage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Title title1;
        private System.Windows.Forms.DataGridView dgvpackage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    }
}
