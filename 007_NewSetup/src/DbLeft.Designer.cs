namespace NewSetup
{
    partial class DbLeft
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.btnmysql = new System.Windows.Forms.Button();
            this.btnmssql = new System.Windows.Forms.Button();
            this.btnmysqldb = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnmysql
            // 
            this.btnmysql.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnmysql.FlatAppearance.BorderSize = 0;
            this.btnmysql.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnmysql.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnmysql.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnmysql.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnmysql.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnmysql.Location = new System.Drawing.Point(0, 0);
            this.btnmysql.Name = "btnmysql";
            this.btnmysql.Size = new System.Drawing.Size(140, 62);
            this.btnmysql.TabIndex = 0;
            this.btnmysql.Text = "MySQL管理";
            this.btnmysql.UseVisualStyleBackColor = true;
            this.btnmysql.Click += new System.EventHandler(this.btnmysql_Click);
            // 
            // btnmssql
            // 
            this.btnmssql.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnmssql.FlatAppearance.BorderSize = 0;
            this.btnmssql.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnmssql.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnmssql.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnmssql.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnmssql.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnmssql.Location = new System.Drawing.Point(0, 62);
            this.btnmssql.Name = "btnmssql";
            this.btnmssql.Size = new System.Drawing.Size(140, 62);
            this.btnmssql.TabIndex = 1;
            this.btnmssql.Text = "SQLServer管理";
            this.btnmssql.UseVisualStyleBackColor = true;
            this.btnmssql.Click += new System.EventHandler(this.btnmssql_Click);
            // 
            // btnmysqldb
            // 
            this.btnmysqldb.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnmysqldb.FlatAppearance.BorderSize = 0;
            this.btnmysqldb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnmysqldb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(248)))));
            this.btnmysqldb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnmysqldb.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnmysqldb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnmysqldb.Location = new System.Drawing.Point(0, 124);
            this.btnmysqldb.Name = "btnmysqldb";
            this.btnmysqldb.Size = new System.Drawing.Size(140, 62);
            this.btnmysqldb.TabIndex = 2;
            this.btnmysqldb.Text = "MySQL数据库";
            this.btnmysqldb.UseVisualStyleBackColor = true;
            this.btnmysqldb.Click += new System.EventHandler(this.btnmysqldb_Click);
            // 
            // DbLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(246)))), ((int)(((byte)(252)))));
            this.Controls.Add(this.btnmysqldb);
            this.Controls.Add(this.btnmssql);
            this.Controls.Add(this.btnmysql);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "DbLeft";
            this.Size = new System.Drawing.Size(140, 487);
            this.Load += new System.EventHandler(this.DbLeft_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnmysql;
        private System.Windows.Forms.Button btnmssql;
        private System.Windows.Forms.Button btnmysqldb;
    }
}
