namespace NewSetup.websit
{
    partial class BackDataForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackDataForm));
            this.gbdata = new System.Windows.Forms.GroupBox();
            this.labdbstate = new System.Windows.Forms.Label();
            this.chkDB = new System.Windows.Forms.CheckBox();
            this.chkSite = new System.Windows.Forms.CheckBox();
            this.chkdblist = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chksitelist = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbpath = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.rbcfcloud = new System.Windows.Forms.RadioButton();
            this.rbcflocal = new System.Windows.Forms.RadioButton();
            this.gbtype = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rbbackdata = new System.Windows.Forms.RadioButton();
            this.rbbackjg = new System.Windows.Forms.RadioButton();
            this.dgvdb = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.charset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvsite = new System.Windows.Forms.DataGridView();
            this.domain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lbBakMsg = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.btnBackup = new System.Windows.Forms.Button();
            this.bgwBakAll = new System.ComponentModel.BackgroundWorker();
            this.BrowserFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.label9 = new System.Windows.Forms.Label();
            this.gbdata.SuspendLayout();
            this.gbpath.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbtype.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsite)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbdata
            // 
            this.gbdata.Controls.Add(this.labdbstate);
            this.gbdata.Controls.Add(this.chkDB);
            this.gbdata.Controls.Add(this.chkSite);
            this.gbdata.Controls.Add(this.chkdblist);
            this.gbdata.Controls.Add(this.label1);
            this.gbdata.Controls.Add(this.chksitelist);
            this.gbdata.Controls.Add(this.label2);
            this.gbdata.Location = new System.Drawing.Point(10, 12);
            this.gbdata.Name = "gbdata";
            this.gbdata.Size = new System.Drawing.Size(757, 286);
            this.gbdata.TabIndex = 64;
            this.gbdata.TabStop = false;
            this.gbdata.Text = "第一步，选择需要备份的数据";
            // 
            // labdbstate
            // 
            this.labdbstate.AutoSize = true;
            this.labdbstate.ForeColor = System.Drawing.Color.Red;
            this.labdbstate.Location = new System.Drawing.Point(467, 276);
            this.labdbstate.Name = "labdbstate";
            this.labdbstate.Size = new System.Drawing.Size(0, 12);
            this.labdbstate.TabIndex = 53;
            // 
            // chkDB
            // 
            this.chkDB.AutoSize = true;
            this.chkDB.Location = new System.Drawing.Point(466, 26);
            this.chkDB.Name = "chkDB";
            this.chkDB.Size = new System.Drawing.Size(90, 16);
            this.chkDB.TabIndex = 52;
            this.chkDB.Text = "全选/全不选";
            this.chkDB.UseVisualStyleBackColor = true;
            this.chkDB.CheckedChanged += new System.EventHandler(this.chkDB_CheckedChanged);
            // 
            // chkSite
            // 
            this.chkSite.AutoSize = true;
            this.chkSite.Location = new System.Drawing.Point(89, 26);
            this.chkSite.Name = "chkSite";
            this.chkSite.Size = new System.Drawing.Size(90, 16);
            this.chkSite.TabIndex = 51;
            this.chkSite.Text = "全选/全不选";
            this.chkSite.UseVisualStyleBackColor = true;
            this.chkSite.CheckedChanged += new System.EventHandler(this.chkSite_CheckedChanged);
            // 
            // chkdblist
            // 
            this.chkdblist.FormattingEnabled = true;
            this.chkdblist.Location = new System.Drawing.Point(466, 56);
            this.chkdblist.Name = "chkdblist";
            this.chkdblist.Size = new System.Drawing.Size(247, 212);
            this.chkdblist.TabIndex = 49;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 48;
            this.label1.Text = "网站列表：";
            // 
            // chksitelist
            // 
            this.chksitelist.FormattingEnabled = true;
            this.chksitelist.Location = new System.Drawing.Point(89, 56);
            this.chksitelist.Name = "chksitelist";
            this.chksitelist.Size = new System.Drawing.Size(247, 212);
            this.chksitelist.TabIndex = 47;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(380, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 50;
            this.label2.Text = "数据库列表：";
            // 
            // gbpath
            // 
            this.gbpath.Controls.Add(this.label5);
            this.gbpath.Controls.Add(this.label4);
            this.gbpath.Controls.Add(this.panel1);
            this.gbpath.Controls.Add(this.rbcfcloud);
            this.gbpath.Controls.Add(this.rbcflocal);
            this.gbpath.Location = new System.Drawing.Point(10, 420);
            this.gbpath.Name = "gbpath";
            this.gbpath.Size = new System.Drawing.Size(755, 120);
            this.gbpath.TabIndex = 65;
            this.gbpath.TabStop = false;
            this.gbpath.Text = "第三步，选择备份配置文件/配置文件加数据存放位置";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(431, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "(请确保存储空间充足)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(133, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(281, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "使用存放到云端，会自动创建位置，不需要手动选择";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPath);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtPath);
            this.panel1.Location = new System.Drawing.Point(130, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(549, 43);
            this.panel1.TabIndex = 5;
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(437, 12);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(75, 23);
            this.btnPath.TabIndex = 4;
            this.btnPath.Text = "浏览...";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "搬家数据存放路径:";
            // 
            // txtPath
            // 
            this.txtPath.Enabled = false;
            this.txtPath.Location = new System.Drawing.Point(127, 11);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(283, 21);
            this.txtPath.TabIndex = 3;
            // 
            // rbcfcloud
            // 
            this.rbcfcloud.AutoSize = true;
            this.rbcfcloud.Location = new System.Drawing.Point(17, 80);
            this.rbcfcloud.Name = "rbcfcloud";
            this.rbcfcloud.Size = new System.Drawing.Size(83, 16);
            this.rbcfcloud.TabIndex = 1;
            this.rbcfcloud.Text = "存放到云端";
            this.rbcfcloud.UseVisualStyleBackColor = true;
            this.rbcfcloud.CheckedChanged += new System.EventHandler(this.rbcfcloud_CheckedChanged);
            // 
            // rbcflocal
            // 
            this.rbcflocal.AutoSize = true;
            this.rbcflocal.Checked = true;
            this.rbcflocal.Location = new System.Drawing.Point(17, 36);
            this.rbcflocal.Name = "rbcflocal";
            this.rbcflocal.Size = new System.Drawing.Size(83, 16);
            this.rbcflocal.TabIndex = 0;
            this.rbcflocal.TabStop = true;
            this.rbcflocal.Text = "存放到本地";
            this.rbcflocal.UseVisualStyleBackColor = true;
            this.rbcflocal.CheckedChanged += new System.EventHandler(this.rbcflocal_CheckedChanged);
            // 
            // gbtype
            // 
            this.gbtype.Controls.Add(this.label7);
            this.gbtype.Controls.Add(this.label6);
            this.gbtype.Controls.Add(this.rbbackdata);
            this.gbtype.Controls.Add(this.rbbackjg);
            this.gbtype.Location = new System.Drawing.Point(10, 309);
            this.gbtype.Name = "gbtype";
            this.gbtype.Size = new System.Drawing.Size(757, 100);
            this.gbtype.TabIndex = 66;
            this.gbtype.TabStop = false;
            this.gbtype.Text = "第二步，备份数据模式";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(240, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(503, 12);
            this.label7.TabIndex = 53;
            this.label7.Text = "( 备份配置信息及数据文件，当搬家还原数据时还原备份的配置信息，并还原数据文件内容。)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(240, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(419, 12);
            this.label6.TabIndex = 52;
            this.label6.Text = "( 仅备份配置信息，当搬家还原数据时仅还原备份的配置信息，无文件数据。)";
            // 
            // rbbackdata
            // 
            this.rbbackdata.AutoSize = true;
            this.rbbackdata.Location = new System.Drawing.Point(17, 63);
            this.rbbackdata.Name = "rbbackdata";
            this.rbbackdata.Size = new System.Drawing.Size(155, 16);
            this.rbbackdata.TabIndex = 2;
            this.rbbackdata.Text = "备份配置信息及数据文件";
            this.rbbackdata.UseVisualStyleBackColor = true;
            // 
            // rbbackjg
            // 
            this.rbbackjg.AutoSize = true;
            this.rbbackjg.Checked = true;
            this.rbbackjg.Location = new System.Drawing.Point(17, 32);
            this.rbbackjg.Name = "rbbackjg";
            this.rbbackjg.Size = new System.Drawing.Size(203, 16);
            this.rbbackjg.TabIndex = 1;
            this.rbbackjg.TabStop = true;
            this.rbbackjg.Text = "仅备份配置信息，不备份数据文件";
            this.rbbackjg.UseVisualStyleBackColor = true;
            // 
            // dgvdb
            // 
            this.dgvdb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvdb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.charset});
            this.dgvdb.Location = new System.Drawing.Point(359, 674);
            this.dgvdb.Name = "dgvdb";
            this.dgvdb.RowTemplate.Height = 23;
            this.dgvdb.Size = new System.Drawing.Size(397, 21);
            this.dgvdb.TabIndex = 69;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "用户名";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "密码";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "路径";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // charset
            // 
            this.charset.HeaderText = "字符集";
            this.charset.Name = "charset";
            // 
            // dgvsite
            // 
            this.dgvsite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvsite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.domain,
            this.port,
            this.path});
            this.dgvsite.Location = new System.Drawing.Point(10, 674);
            this.dgvsite.Name = "dgvsite";
            this.dgvsite.RowTemplate.Height = 23;
            this.dgvsite.Size = new System.Drawing.Size(334, 21);
            this.dgvsite.TabIndex = 68;
            // 
            // domain
            // 
            this.domain.HeaderText = "域名";
            this.domain.Name = "domain";
            // 
            // port
            // 
            this.port.HeaderText = "端口";
            this.port.Name = "port";
            // 
            // path
            // 
            this.path.HeaderText = "路径";
            this.path.Name = "path";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lbBakMsg);
            this.panel2.Location = new System.Drawing.Point(12, 589);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(757, 50);
            this.panel2.TabIndex = 71;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 53;
            this.label8.Text = "操作提醒：";
            // 
            // lbBakMsg
            // 
            this.lbBakMsg.AutoSize = true;
            this.lbBakMsg.Location = new System.Drawing.Point(89, 14);
            this.lbBakMsg.Name = "lbBakMsg";
            this.lbBakMsg.Size = new System.Drawing.Size(0, 12);
            this.lbBakMsg.TabIndex = 55;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Controls.Add(this.lblTime);
            this.panel3.Controls.Add(this.lblSize);
            this.panel3.Controls.Add(this.lblSpeed);
            this.panel3.Controls.Add(this.lblState);
            this.panel3.Location = new System.Drawing.Point(14, 600);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(755, 38);
            this.panel3.TabIndex = 72;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(476, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(235, 17);
            this.progressBar1.TabIndex = 56;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(131, 12);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(53, 12);
            this.lblTime.TabIndex = 53;
            this.lblTime.Text = "已用时：";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(15, 12);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(53, 12);
            this.lblSize.TabIndex = 59;
            this.lblSize.Text = "总大小：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(229, 12);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(65, 12);
            this.lblSpeed.TabIndex = 57;
            this.lblSpeed.Text = "平均速度：";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(362, 12);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(53, 12);
            this.lblState.TabIndex = 58;
            this.lblState.Text = "已上传：";
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(569, 542);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(130, 43);
            this.btnBackup.TabIndex = 70;
            this.btnBackup.Text = "备份搬家数据";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // bgwBakAll
            // 
            this.bgwBakAll.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwBakAll_DoWork);
            this.bgwBakAll.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwBakAll_RunWorkerCompleted);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(25, 561);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(449, 12);
            this.label9.TabIndex = 73;
            this.label9.Text = "注：备份数据至云存储时，建议搬家数据一次不要大于1G，否者无法保证备份完整。";
            // 
            // BackDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 650);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.dgvdb);
            this.Controls.Add(this.dgvsite);
            this.Controls.Add(this.gbtype);
            this.Controls.Add(this.gbpath);
            this.Controls.Add(this.gbdata);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网站搬家>>备份";
            this.Load += new System.EventHandler(this.BackDataForm_Load);
            this.gbdata.ResumeLayout(false);
            this.gbdata.PerformLayout();
            this.gbpath.ResumeLayout(false);
            this.gbpath.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbtype.ResumeLayout(false);
            this.gbtype.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsite)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbdata;
        private System.Windows.Forms.Label labdbstate;
        private System.Windows.Forms.CheckBox chkDB;
        private System.Windows.Forms.CheckBox chkSite;
        private System.Windows.Forms.CheckedListBox chkdblist;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox chksitelist;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbpath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.RadioButton rbcfcloud;
        private System.Windows.Forms.RadioButton rbcflocal;
        private System.Windows.Forms.GroupBox gbtype;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbbackdata;
        private System.Windows.Forms.RadioButton rbbackjg;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView dgvdb;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn charset;
        private System.Windows.Forms.DataGridView dgvsite;
        private System.Windows.Forms.DataGridViewTextBoxColumn domain;
        private System.Windows.Forms.DataGridViewTextBoxColumn port;
        private System.Windows.Forms.DataGridViewTextBoxColumn path;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbBakMsg;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Button btnBackup;
        private System.ComponentModel.BackgroundWorker bgwBakAll;
        private System.Windows.Forms.FolderBrowserDialog BrowserFolder;
        private System.Windows.Forms.Label label9;
    }
}
