namespace NewSetup
{
    partial class ModBackRule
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnclose = new System.Windows.Forms.Button();
            this.labtitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labvalue = new System.Windows.Forms.Label();
            this.txtvalue = new System.Windows.Forms.TextBox();
            this.labcycle = new System.Windows.Forms.Label();
            this.comcycle = new System.Windows.Forms.ComboBox();
            this.comrule = new System.Windows.Forms.ComboBox();
            this.labtime = new System.Windows.Forms.Label();
            this.comtime = new System.Windows.Forms.ComboBox();
            this.labto = new System.Windows.Forms.Label();
            this.rdbaklocal = new System.Windows.Forms.RadioButton();
            this.rdcloud = new System.Windows.Forms.RadioButton();
            this.txtpath = new System.Windows.Forms.TextBox();
            this.btnliulan = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("新宋体", 9F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 36);
            this.panel1.TabIndex = 3;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // btnclose
            // 
            this.btnclose.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnclose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 115, 234);
            this.btnclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnclose.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btnclose.ForeColor = System.Drawing.Color.FromArgb(0, 155, 234);
            this.btnclose.Location = new System.Drawing.Point(368, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(24, 24);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.btnclose.MouseLeave += new System.EventHandler(this.btnclose_MouseLeave);
            this.btnclose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnclose_MouseMove);
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new System.Drawing.Font("新宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labtitle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labtitle.Location = new System.Drawing.Point(8, 11);
            this.labtitle.Name = "labtitle";
            this.labtitle.TabIndex = 1;
            this.labtitle.Text = "修改备份规则";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labvalue);
            this.panel2.Controls.Add(this.txtvalue);
            this.panel2.Controls.Add(this.labcycle);
            this.panel2.Controls.Add(this.comcycle);
            this.panel2.Controls.Add(this.comrule);
            this.panel2.Controls.Add(this.labtime);
            this.panel2.Controls.Add(this.comtime);
            this.panel2.Controls.Add(this.labto);
            this.panel2.Controls.Add(this.rdbaklocal);
            this.panel2.Controls.Add(this.rdcloud);
            this.panel2.Controls.Add(this.txtpath);
            this.panel2.Controls.Add(this.btnliulan);
            this.panel2.Controls.Add(this.btnsave);
            this.panel2.Location = new System.Drawing.Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(402, 240);
            this.panel2.TabIndex = 4;
            // 
            // labvalue
            // 
            this.labvalue.AutoSize = true;
            this.labvalue.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labvalue.Location = new System.Drawing.Point(37, 20);
            this.labvalue.Name = "labvalue";
            this.labvalue.TabIndex = 0;
            this.labvalue.Text = "任务数据";
            // 
            // txtvalue
            // 
            this.txtvalue.BackColor = System.Drawing.Color.White;
            this.txtvalue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvalue.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtvalue.Location = new System.Drawing.Point(123, 17);
            this.txtvalue.Name = "txtvalue";
            this.txtvalue.Size = new System.Drawing.Size(240, 21);
            this.txtvalue.TabIndex = 1;
            this.txtvalue.ReadOnly = true;
            // 
            // labcycle
            // 
            this.labcycle.AutoSize = true;
            this.labcycle.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labcycle.Location = new System.Drawing.Point(37, 55);
            this.labcycle.Name = "labcycle";
            this.labcycle.TabIndex = 2;
            this.labcycle.Text = "备份周期";
            // 
            // comcycle
            // 
            this.comcycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comcycle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comcycle.FormattingEnabled = true;
            this.comcycle.Location = new System.Drawing.Point(123, 52);
            this.comcycle.Name = "comcycle";
            this.comcycle.Size = new System.Drawing.Size(100, 20);
            this.comcycle.TabIndex = 3;
            this.comcycle.Items.AddRange(new object[] {
            "每天",
            "每周",
            "每月"});
            this.comcycle.SelectedIndexChanged += new System.EventHandler(this.comcycle_SelectedIndexChanged);
            // 
            // comrule
            // 
            this.comrule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comrule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comrule.FormattingEnabled = true;
            this.comrule.Location = new System.Drawing.Point(233, 52);
            this.comrule.Name = "comrule";
            this.comrule.Size = new System.Drawing.Size(100, 20);
            this.comrule.TabIndex = 4;
            this.comrule.Visible = false;
            // 
            // labtime
            // 
            this.labtime.AutoSize = true;
            this.labtime.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labtime.Location = new System.Drawing.Point(37, 90);
            this.labtime.Name = "labtime";
            this.labtime.TabIndex = 5;
            this.labtime.Text = "备份时间";
            // 
            // comtime
            // 
            this.comtime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comtime.FormattingEnabled = true;
            this.comtime.Location = new System.Drawing.Point(123, 87);
            this.comtime.Name = "comtime";
            this.comtime.Size = new System.Drawing.Size(100, 20);
            this.comtime.TabIndex = 6;
            // 
            // labto
            // 
            this.labto.AutoSize = true;
            this.labto.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labto.Location = new System.Drawing.Point(37, 125);
            this.labto.Name = "labto";
            this.labto.TabIndex = 7;
            this.labto.Text = "备份到";
            // 
            // rdbaklocal
            // 
            this.rdbaklocal.AutoSize = true;
            this.rdbaklocal.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rdbaklocal.Location = new System.Drawing.Point(123, 123);
            this.rdbaklocal.Name = "rdbaklocal";
            this.rdbaklocal.TabIndex = 8;
            this.rdbaklocal.Text = "备份到本地";
            this.rdbaklocal.UseVisualStyleBackColor = true;
            this.rdbaklocal.CheckedChanged += new System.EventHandler(this.rdbaklocal_CheckedChanged);
            this.rdbaklocal.Checked = true;
            // 
            // rdcloud
            // 
            this.rdcloud.AutoSize = true;
            this.rdcloud.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rdcloud.Location = new System.Drawing.Point(233, 123);
            this.rdcloud.Name = "rdcloud";
            this.rdcloud.TabIndex = 9;
            this.rdcloud.Text = "备份到云存储";
            this.rdcloud.UseVisualStyleBackColor = true;
            this.rdcloud.CheckedChanged += new System.EventHandler(this.rdbaklocal_CheckedChanged);
            // 
            // txtpath
            // 
            this.txtpath.BackColor = System.Drawing.Color.White;
            this.txtpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpath.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtpath.Location = new System.Drawing.Point(123, 155);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new System.Drawing.Size(190, 21);
            this.txtpath.TabIndex = 10;
            // 
            // btnliulan
            // 
            this.btnliulan.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnliulan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnliulan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnliulan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnliulan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnliulan.ForeColor = System.Drawing.Color.White;
            this.btnliulan.Location = new System.Drawing.Point(318, 154);
            this.btnliulan.Name = "btnliulan";
            this.btnliulan.Size = new System.Drawing.Size(45, 23);
            this.btnliulan.TabIndex = 11;
            this.btnliulan.Text = "浏览";
            this.btnliulan.UseVisualStyleBackColor = false;
            this.btnliulan.Click += new System.EventHandler(this.btnliulan_Click);
            // 
            // btnsave
            // 
            this.btnsave.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnsave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnsave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsave.ForeColor = System.Drawing.Color.White;
            this.btnsave.Location = new System.Drawing.Point(134, 195);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(134, 26);
            this.btnsave.TabIndex = 12;
            this.btnsave.Text = "保存规则";
            this.btnsave.UseVisualStyleBackColor = false;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // ModBackRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(404, 277);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ModBackRule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改备份规则";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label labtitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labvalue;
        private System.Windows.Forms.TextBox txtvalue;
        private System.Windows.Forms.Label labcycle;
        private System.Windows.Forms.ComboBox comcycle;
        private System.Windows.Forms.ComboBox comrule;
        private System.Windows.Forms.Label labtime;
        private System.Windows.Forms.ComboBox comtime;
        private System.Windows.Forms.Label labto;
        private System.Windows.Forms.RadioButton rdbaklocal;
        private System.Windows.Forms.RadioButton rdcloud;
        private System.Windows.Forms.TextBox txtpath;
        private System.Windows.Forms.Button btnliulan;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
