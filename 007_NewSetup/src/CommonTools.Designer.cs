namespace NewSetup
{
    partial class CommonTools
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btniis = new System.Windows.Forms.Button();
            this.btniisreback = new System.Windows.Forms.Button();
            this.btnftp = new System.Windows.Forms.Button();
            this.btnclearc = new System.Windows.Forms.Button();
            this.btntask = new System.Windows.Forms.Button();
            this.btnycpwd = new System.Windows.Forms.Button();
            this.btnvmtool = new System.Windows.Forms.Button();
            this.title2 = new NewSetup.Title();
            this.title1 = new NewSetup.Title();
            this.SuspendLayout();
            // 
            // btniis
            // 
            this.btniis.FlatAppearance.BorderSize = 0;
            this.btniis.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btniis.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btniis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btniis.Font = new System.Drawing.Font("新宋体", 9F);
            this.btniis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btniis.Image = global::NewSetup.Properties.Resources._150827img18;
            this.btniis.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btniis.Location = new System.Drawing.Point(154, 59);
            this.btniis.Name = "btniis";
            this.btniis.Size = new System.Drawing.Size(87, 68);
            this.btniis.TabIndex = 3;
            this.btniis.Text = "打开IIS";
            this.btniis.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btniis.UseVisualStyleBackColor = true;
            this.btniis.Click += new System.EventHandler(this.btniis_Click);
            // 
            // btniisreback
            // 
            this.btniisreback.FlatAppearance.BorderSize = 0;
            this.btniisreback.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btniisreback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btniisreback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btniisreback.Font = new System.Drawing.Font("新宋体", 9F);
            this.btniisreback.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btniisreback.Image = global::NewSetup.Properties.Resources._150827img18;
            this.btniisreback.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btniisreback.Location = new System.Drawing.Point(30, 59);
            this.btniisreback.Name = "btniisreback";
            this.btniisreback.Size = new System.Drawing.Size(87, 68);
            this.btniisreback.TabIndex = 3;
            this.btniisreback.Text = "IIS备份/还原";
            this.btniisreback.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btniisreback.UseVisualStyleBackColor = true;
            this.btniisreback.Click += new System.EventHandler(this.btniisreback_Click);
            // 
            // btnftp
            // 
            this.btnftp.FlatAppearance.BorderSize = 0;
            this.btnftp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnftp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnftp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnftp.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnftp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnftp.Image = global::NewSetup.Properties.Resources._150827img20;
            this.btnftp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnftp.Location = new System.Drawing.Point(278, 59);
            this.btnftp.Name = "btnftp";
            this.btnftp.Size = new System.Drawing.Size(87, 68);
            this.btnftp.TabIndex = 3;
            this.btnftp.Text = "FTP管理";
            this.btnftp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnftp.UseVisualStyleBackColor = true;
            this.btnftp.Click += new System.EventHandler(this.btnftp_Click);
            // 
            // btnclearc
            // 
            this.btnclearc.FlatAppearance.BorderSize = 0;
            this.btnclearc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnclearc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnclearc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnclearc.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnclearc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnclearc.Image = global::NewSetup.Properties.Resources._150827img21;
            this.btnclearc.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnclearc.Location = new System.Drawing.Point(402, 59);
            this.btnclearc.Name = "btnclearc";
            this.btnclearc.Size = new System.Drawing.Size(87, 68);
            this.btnclearc.TabIndex = 3;
            this.btnclearc.Text = "清理C盘";
            this.btnclearc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnclearc.UseVisualStyleBackColor = true;
            this.btnclearc.Click += new System.EventHandler(this.btnclearc_Click);
            // 
            // btntask
            // 
            this.btntask.FlatAppearance.BorderSize = 0;
            this.btntask.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btntask.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btntask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btntask.Font = new System.Drawing.Font("新宋体", 9F);
            this.btntask.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btntask.Image = global::NewSetup.Properties.Resources._150827img22;
            this.btntask.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btntask.Location = new System.Drawing.Point(526, 59);
            this.btntask.Name = "btntask";
            this.btntask.Size = new System.Drawing.Size(87, 68);
            this.btntask.TabIndex = 3;
            this.btntask.Text = "查看进程详情";
            this.btntask.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btntask.UseVisualStyleBackColor = true;
            this.btntask.Click += new System.EventHandler(this.btntask_Click);
            // 
            // btnycpwd
            // 
            this.btnycpwd.FlatAppearance.BorderSize = 0;
            this.btnycpwd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnycpwd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnycpwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnycpwd.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnycpwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnycpwd.Image = global::NewSetup.Properties.Resources._150827img16;
            this.btnycpwd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnycpwd.Location = new System.Drawing.Point(30, 245);
            this.btnycpwd.Name = "btnycpwd";
            this.btnycpwd.Size = new System.Drawing.Size(87, 68);
            this.btnycpwd.TabIndex = 3;
            this.btnycpwd.Text = "远程密码修改";
            this.btnycpwd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnycpwd.UseVisualStyleBackColor = true;
            this.btnycpwd.Click += new System.EventHandler(this.btnycpwd_Click);
            // 
            // btnvmtool
            // 
            this.btnvmtool.FlatAppearance.BorderSize = 0;
            this.btnvmtool.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnvmtool.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.btnvmtool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnvmtool.Font = new System.Drawing.Font("新宋体", 9F);
            this.btnvmtool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnvmtool.Image = global::NewSetup.Properties.Resources._150827img19;
            this.btnvmtool.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnvmtool.Location = new System.Drawing.Point(154, 245);
            this.btnvmtool.Name = "btnvmtool";
            this.btnvmtool.Size = new System.Drawing.Size(87, 68);
            this.btnvmtool.TabIndex = 3;
            this.btnvmtool.Text = "安装VNTools";
            this.btnvmtool.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnvmtool.UseVisualStyleBackColor = true;
            this.btnvmtool.Click += new System.EventHandler(this.btnvmtool_Click);
            // 
            // title2
            // 
            this.title2.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title2.Location = new System.Drawing.Point(17, 186);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(125, 26);
            this.title2.TabIndex = 0;
            this.title2.title = "云产品系统工具";
            // 
            // title1
            // 
            this.title1.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.title1.Location = new System.Drawing.Point(17, 15);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(81, 26);
            this.title1.TabIndex = 0;
            this.title1.title = "系统工具";
            // 
            // CommonTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btntask);
            this.Controls.Add(this.btnclearc);
            this.Controls.Add(this.btnftp);
            this.Controls.Add(this.btniis);
            this.Controls.Add(this.btnvmtool);
            this.Controls.Add(this.btnycpwd);
            this.Controls.Add(this.btniisreback);
            this.Controls.Add(this.title2);
            this.Controls.Add(this.title1);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CommonTools";
            this.Size = new System.Drawing.Size(681, 487);
            this.ResumeLayout(false);

        }

        #endregion

        private Title title1;
        private System.Windows.Forms.Button btniisreback;
        private System.Windows.Forms.Button btniis;
        private System.Windows.Forms.Button btnftp;
        private System.Windows.Forms.Button btnclearc;
        private System.Windows.Forms.Button btntask;
        private Title title2;
        private System.Windows.Forms.Button btnycpwd;
        private System.Windows.Forms.Button btnvmtool;
    }
}
