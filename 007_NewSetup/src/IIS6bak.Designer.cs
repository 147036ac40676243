namespace NewSetup
{
    partial class IIS6bak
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnbak = new System.Windows.Forms.Button();
            this.btnbrowser = new System.Windows.Forms.Button();
            this.txtbakpath = new System.Windows.Forms.TextBox();
            this.labpath = new System.Windows.Forms.Label();
            this.txtbakname = new System.Windows.Forms.TextBox();
            this.labbakname = new System.Windows.Forms.Label();
            this.btnreload = new System.Windows.Forms.Button();
            this.txtsource = new System.Windows.Forms.TextBox();
            this.labsource = new System.Windows.Forms.Label();
            this.btnopenpath = new System.Windows.Forms.Button();
            this.txtrepath = new System.Windows.Forms.TextBox();
            this.labrepath = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabreback = new System.Windows.Forms.TabControl();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabreback.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnbak);
            this.tabPage1.Controls.Add(this.btnbrowser);
            this.tabPage1.Controls.Add(this.txtbakpath);
            this.tabPage1.Controls.Add(this.labpath);
            this.tabPage1.Controls.Add(this.txtbakname);
            this.tabPage1.Controls.Add(this.labbakname);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(336, 120);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "备份";
            // 
            // btnbak
            // 
            this.btnbak.Location = new System.Drawing.Point(134, 88);
            this.btnbak.Name = "btnbak";
            this.btnbak.Size = new System.Drawing.Size(75, 23);
            this.btnbak.TabIndex = 5;
            this.btnbak.Text = "立即备份";
            this.btnbak.UseVisualStyleBackColor = true;
            this.btnbak.Click += new System.EventHandler(this.btnbak_Click);
            // 
            // btnbrowser
            // 
            this.btnbrowser.Location = new System.Drawing.Point(301, 54);
            this.btnbrowser.Name = "btnbrowser";
            this.btnbrowser.Size = new System.Drawing.Size(26, 23);
            this.btnbrowser.TabIndex = 4;
            this.btnbrowser.Text = "..";
            this.btnbrowser.UseVisualStyleBackColor = true;
            this.btnbrowser.Click += new System.EventHandler(this.btnbrowser_Click);
            // 
            // txtbakpath
            // 
            this.txtbakpath.Location = new System.Drawing.Point(86, 55);
            this.txtbakpath.Name = "txtbakpath";
            this.txtbakpath.ReadOnly = true;
            this.txtbakpath.Size = new System.Drawing.Size(211, 21);
            this.txtbakpath.TabIndex = 3;
            // 
            // labpath
            // 
            this.labpath.AutoSize = true;
            this.labpath.Location = new System.Drawing.Point(28, 57);
            this.labpath.Name = "labpath";
            this.labpath.Size = new System.Drawing.Size(53, 12);
            this.labpath.TabIndex = 2;
            this.labpath.Text = "存放路径";
            // 
            // txtbakname
            // 
            this.txtbakname.Location = new System.Drawing.Point(86, 21);
            this.txtbakname.Name = "txtbakname";
            this.txtbakname.Size = new System.Drawing.Size(156, 21);
            this.txtbakname.TabIndex = 1;
            // 
            // labbakname
            // 
            this.labbakname.AutoSize = true;
            this.labbakname.Location = new System.Drawing.Point(27, 24);
            this.labbakname.Name = "labbakname";
            this.labbakname.Size = new System.Drawing.Size(53, 12);
            this.labbakname.TabIndex = 0;
            this.labbakname.Text = "备份名称";
            // 
            // btnreload
            // 
            this.btnreload.Location = new System.Drawing.Point(132, 87);
            this.btnreload.Name = "btnreload";
            this.btnreload.Size = new System.Drawing.Size(75, 23);
            this.btnreload.TabIndex = 5;
            this.btnreload.Text = "开始还原";
            this.btnreload.UseVisualStyleBackColor = true;
            this.btnreload.Click += new System.EventHandler(this.btnreload_Click);
            // 
            // txtsource
            // 
            this.txtsource.Location = new System.Drawing.Point(86, 54);
            this.txtsource.Name = "txtsource";
            this.txtsource.Size = new System.Drawing.Size(144, 21);
            this.txtsource.TabIndex = 4;
            // 
            // labsource
            // 
            this.labsource.AutoSize = true;
            this.labsource.Location = new System.Drawing.Point(27, 57);
            this.labsource.Name = "labsource";
            this.labsource.Size = new System.Drawing.Size(53, 12);
            this.labsource.TabIndex = 3;
            this.labsource.Text = "备份来源";
            // 
            // btnopenpath
            // 
            this.btnopenpath.Location = new System.Drawing.Point(293, 20);
            this.btnopenpath.Name = "btnopenpath";
            this.btnopenpath.Size = new System.Drawing.Size(26, 23);
            this.btnopenpath.TabIndex = 2;
            this.btnopenpath.Text = "..";
            this.btnopenpath.UseVisualStyleBackColor = true;
            this.btnopenpath.Click += new System.EventHandler(this.btnopenpath_Click);
            // 
            // txtrepath
            // 
            this.txtrepath.Location = new System.Drawing.Point(86, 21);
            this.txtrepath.Name = "txtrepath";
            this.txtrepath.ReadOnly = true;
            this.txtrepath.Size = new System.Drawing.Size(204, 21);
            this.txtrepath.TabIndex = 1;
            // 
            // labrepath
            // 
            this.labrepath.AutoSize = true;
            this.labrepath.Location = new System.Drawing.Point(27, 24);
            this.labrepath.Name = "labrepath";
            this.labrepath.Size = new System.Drawing.Size(53, 12);
            this.labrepath.TabIndex = 0;
            this.labrepath.Text = "备份目录";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnreload);
            this.tabPage2.Controls.Add(this.txtsource);
            this.tabPage2.Controls.Add(this.labsource);
            this.tabPage2.Controls.Add(this.btnopenpath);
            this.tabPage2.Controls.Add(this.txtrepath);
            this.tabPage2.Controls.Add(this.labrepath);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(336, 120);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "还原";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabreback
            // 
            this.tabreback.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabreback.Controls.Add(this.tabPage1);
            this.tabreback.Controls.Add(this.tabPage2);
            this.tabreback.Location = new System.Drawing.Point(12, 13);
            this.tabreback.Name = "tabreback";
            this.tabreback.SelectedIndex = 0;
            this.tabreback.Size = new System.Drawing.Size(344, 149);
            this.tabreback.TabIndex = 1;
            // 
            // IIS6bak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 174);
            this.Controls.Add(this.tabreback);
            this.Name = "IIS6bak";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IIS6备份\\还原";
            this.Load += new System.EventHandler(this.IIS6bak_Load);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabreback.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnbak;
        private System.Windows.Forms.Button btnbrowser;
        private System.Windows.Forms.TextBox txtbakpath;
        private System.Windows.Forms.Label labpath;
        private System.Windows.Forms.TextBox txtbakname;
        private System.Windows.Forms.Label labbakname;
        private System.Windows.Forms.Button btnreload;
        private System.Windows.Forms.TextBox txtsource;
        private System.Windows.Forms.Label labsource;
        private System.Windows.Forms.Button btnopenpath;
        private System.Windows.Forms.TextBox txtrepath;
        private System.Windows.Forms.Label labrepath;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabControl tabreback;
    }
}
