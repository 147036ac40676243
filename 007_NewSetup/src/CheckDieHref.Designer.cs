namespace NewSetup
{
    partial class CheckDieHref
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        System.Threading.Thread DoWork;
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckDieHref));
            this.label7 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lbErr = new System.Windows.Forms.Label();
            this.lstscanlist = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnscan = new System.Windows.Forms.Button();
            this.lbEnd = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEX = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtaddress = new System.Windows.Forms.TextBox();
            this.labwebaddress = new System.Windows.Forms.Label();
            this.lbtemp = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbStart = new System.Windows.Forms.Label();
            this.fbpath = new System.Windows.Forms.FolderBrowserDialog();
            this.labscancount = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.picimg = new System.Windows.Forms.PictureBox();
            this.lstresult = new System.Windows.Forms.ListBox();
            this.comhttp = new System.Windows.Forms.ComboBox();
            this.labscan = new System.Windows.Forms.Label();
            this.tabsiteherf = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picimg)).BeginInit();
            this.tabsiteherf.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(172, 522);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(373, 19);
            this.label7.TabIndex = 22;
            this.label7.Text = "位置里面的文本可以在父级页面ctrl+F查找";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(282, 549);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(296, 29);
            this.txtPath.TabIndex = 20;
            // 
            // lbErr
            // 
            this.lbErr.AutoSize = true;
            this.lbErr.Font = new System.Drawing.Font("宋体", 16F);
            this.lbErr.Location = new System.Drawing.Point(516, 402);
            this.lbErr.Name = "lbErr";
            this.lbErr.Size = new System.Drawing.Size(186, 22);
            this.lbErr.TabIndex = 25;
            this.lbErr.Text = "打不开页面总数：";
            // 
            // lstscanlist
            // 
            this.lstscanlist.Font = new System.Drawing.Font("宋体", 9F);
            this.lstscanlist.FormattingEnabled = true;
            this.lstscanlist.ItemHeight = 12;
            this.lstscanlist.Location = new System.Drawing.Point(101, 129);
            this.lstscanlist.Name = "lstscanlist";
            this.lstscanlist.Size = new System.Drawing.Size(768, 244);
            this.lstscanlist.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 16F);
            this.label6.Location = new System.Drawing.Point(97, 492);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.TabIndex = 23;
            this.label6.Text = "结束时间：";
            // 
            // btnscan
            // 
            this.btnscan.Location = new System.Drawing.Point(552, 29);
            this.btnscan.Name = "btnscan";
            this.btnscan.Size = new System.Drawing.Size(75, 55);
            this.btnscan.TabIndex = 13;
            this.btnscan.Text = "扫描";
            this.btnscan.UseVisualStyleBackColor = true;
            this.btnscan.Click += new System.EventHandler(this.btnscan_Click);
            // 
            // lbEnd
            // 
            this.lbEnd.AutoSize = true;
            this.lbEnd.Font = new System.Drawing.Font("宋体", 16F);
            this.lbEnd.Location = new System.Drawing.Point(211, 492);
            this.lbEnd.Name = "lbEnd";
            this.lbEnd.Size = new System.Drawing.Size(32, 22);
            this.lbEnd.TabIndex = 24;
            this.lbEnd.Text = "--";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(652, 29);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 55);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEX
            // 
            this.btnEX.Location = new System.Drawing.Point(695, 546);
            this.btnEX.Name = "btnEX";
            this.btnEX.Size = new System.Drawing.Size(75, 32);
            this.btnEX.TabIndex = 19;
            this.btnEX.Text = "导出";
            this.btnEX.UseVisualStyleBackColor = true;
            this.btnEX.Click += new System.EventHandler(this.btnEX_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(596, 546);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 32);
            this.btnSelect.TabIndex = 18;
            this.btnSelect.Text = "浏览";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 16F);
            this.label5.Location = new System.Drawing.Point(97, 442);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 22);
            this.label5.TabIndex = 21;
            this.label5.Text = "开始时间：";
            // 
            // txtaddress
            // 
            this.txtaddress.Font = new System.Drawing.Font("宋体", 16F);
            this.txtaddress.Location = new System.Drawing.Point(226, 39);
            this.txtaddress.Name = "txtaddress";
            this.txtaddress.Size = new System.Drawing.Size(306, 32);
            this.txtaddress.TabIndex = 15;
            this.txtaddress.Text = "www.baidu.com";
            // 
            // labwebaddress
            // 
            this.labwebaddress.AutoSize = true;
            this.labwebaddress.Location = new System.Drawing.Point(29, 47);
            this.labwebaddress.Name = "labwebaddress";
            this.labwebaddress.Size = new System.Drawing.Size(66, 19);
            this.labwebaddress.TabIndex = 16;
            this.labwebaddress.Text = "网址：";
            // 
            // lbtemp
            // 
            this.lbtemp.AutoSize = true;
            this.lbtemp.Location = new System.Drawing.Point(172, 553);
            this.lbtemp.Name = "lbtemp";
            this.lbtemp.Size = new System.Drawing.Size(104, 19);
            this.lbtemp.TabIndex = 21;
            this.lbtemp.Text = "存放目录：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 16F);
            this.label4.Location = new System.Drawing.Point(28, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(142, 22);
            this.label4.TabIndex = 17;
            this.label4.Text = "打不开的有：";
            // 
            // lbStart
            // 
            this.lbStart.AutoSize = true;
            this.lbStart.Font = new System.Drawing.Font("宋体", 16F);
            this.lbStart.Location = new System.Drawing.Point(211, 442);
            this.lbStart.Name = "lbStart";
            this.lbStart.Size = new System.Drawing.Size(32, 22);
            this.lbStart.TabIndex = 22;
            this.lbStart.Text = "--";
            // 
            // labscancount
            // 
            this.labscancount.AutoSize = true;
            this.labscancount.Font = new System.Drawing.Font("宋体", 16F);
            this.labscancount.Location = new System.Drawing.Point(97, 402);
            this.labscancount.Name = "labscancount";
            this.labscancount.Size = new System.Drawing.Size(164, 22);
            this.labscancount.TabIndex = 17;
            this.labscancount.Text = "扫描页面总数：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.picimg);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.lbtemp);
            this.tabPage2.Controls.Add(this.txtPath);
            this.tabPage2.Controls.Add(this.btnEX);
            this.tabPage2.Controls.Add(this.btnSelect);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.lstresult);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(893, 587);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "错误页面列表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // picimg
            // 
            this.picimg.Location = new System.Drawing.Point(8, 129);
            this.picimg.Name = "picimg";
            this.picimg.Size = new System.Drawing.Size(162, 108);
            this.picimg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picimg.TabIndex = 23;
            this.picimg.TabStop = false;
            // 
            // lstresult
            // 
            this.lstresult.Font = new System.Drawing.Font("宋体", 9F);
            this.lstresult.FormattingEnabled = true;
            this.lstresult.ItemHeight = 12;
            this.lstresult.Location = new System.Drawing.Point(176, 12);
            this.lstresult.Name = "lstresult";
            this.lstresult.Size = new System.Drawing.Size(704, 496);
            this.lstresult.TabIndex = 16;
            this.lstresult.Click += new System.EventHandler(this.lstresult_Click);
            // 
            // comhttp
            // 
            this.comhttp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comhttp.Font = new System.Drawing.Font("宋体", 16F);
            this.comhttp.FormattingEnabled = true;
            this.comhttp.Items.AddRange(new object[] {
            "http://",
            "https://"});
            this.comhttp.Location = new System.Drawing.Point(101, 42);
            this.comhttp.Name = "comhttp";
            this.comhttp.Size = new System.Drawing.Size(112, 29);
            this.comhttp.TabIndex = 18;
            // 
            // labscan
            // 
            this.labscan.AutoSize = true;
            this.labscan.Font = new System.Drawing.Font("宋体", 14F);
            this.labscan.Location = new System.Drawing.Point(8, 103);
            this.labscan.Name = "labscan";
            this.labscan.Size = new System.Drawing.Size(104, 19);
            this.labscan.TabIndex = 19;
            this.labscan.Text = "扫描记录：";
            // 
            // tabsiteherf
            // 
            this.tabsiteherf.Controls.Add(this.tabPage1);
            this.tabsiteherf.Controls.Add(this.tabPage2);
            this.tabsiteherf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabsiteherf.Font = new System.Drawing.Font("宋体", 14F);
            this.tabsiteherf.Location = new System.Drawing.Point(0, 0);
            this.tabsiteherf.Name = "tabsiteherf";
            this.tabsiteherf.SelectedIndex = 0;
            this.tabsiteherf.Size = new System.Drawing.Size(901, 620);
            this.tabsiteherf.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbErr);
            this.tabPage1.Controls.Add(this.lstscanlist);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.btnscan);
            this.tabPage1.Controls.Add(this.lbEnd);
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtaddress);
            this.tabPage1.Controls.Add(this.lbStart);
            this.tabPage1.Controls.Add(this.labwebaddress);
            this.tabPage1.Controls.Add(this.labscancount);
            this.tabPage1.Controls.Add(this.comhttp);
            this.tabPage1.Controls.Add(this.labscan);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(893, 587);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "网站链接监测";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // CheckDieHref
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(901, 620);
            this.Controls.Add(this.tabsiteherf);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckDieHref";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查找站点死链";
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picimg)).EndInit();
            this.tabsiteherf.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lbErr;
        private System.Windows.Forms.ListBox lstscanlist;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnscan;
        private System.Windows.Forms.Label lbEnd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnEX;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtaddress;
        private System.Windows.Forms.Label labwebaddress;
        private System.Windows.Forms.Label lbtemp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbStart;
        private System.Windows.Forms.FolderBrowserDialog fbpath;
        private System.Windows.Forms.Label labscancount;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox picimg;
        private System.Windows.Forms.ListBox lstresult;
        private System.Windows.Forms.ComboBox comhttp;
        private System.Windows.Forms.Label labscan;
        private System.Windows.Forms.TabControl tabsiteherf;
        private System.Windows.Forms.TabPage tabPage1;
    }
}
