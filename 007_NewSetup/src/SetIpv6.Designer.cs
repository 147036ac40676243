namespace NewSetup
{
    partial class SetIpv6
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetIpv6));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btninstall = new System.Windows.Forms.Button();
            this.btnadd = new System.Windows.Forms.Button();
            this.linkinstall = new System.Windows.Forms.LinkLabel();
            this.txtdns = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtnetgetway = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtipv6 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comnetcard = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(74, 202);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(249, 10);
            this.progressBar1.TabIndex = 23;
            this.progressBar1.Visible = false;
            // 
            // btninstall
            // 
            this.btninstall.Location = new System.Drawing.Point(334, 207);
            this.btninstall.Name = "btninstall";
            this.btninstall.Size = new System.Drawing.Size(39, 20);
            this.btninstall.TabIndex = 22;
            this.btninstall.Text = "安装";
            this.btninstall.UseVisualStyleBackColor = true;
            this.btninstall.Click += new System.EventHandler(this.btninstall_Click);
            // 
            // btnadd
            // 
            this.btnadd.Location = new System.Drawing.Point(190, 165);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(75, 23);
            this.btnadd.TabIndex = 21;
            this.btnadd.Text = "开始添加";
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // linkinstall
            // 
            this.linkinstall.AutoSize = true;
            this.linkinstall.Location = new System.Drawing.Point(71, 215);
            this.linkinstall.Name = "linkinstall";
            this.linkinstall.Size = new System.Drawing.Size(257, 12);
            this.linkinstall.TabIndex = 20;
            this.linkinstall.TabStop = true;
            this.linkinstall.Text = "如果您尚未配置IPv6支持，请点此进行协议安装";
            // 
            // txtdns
            // 
            this.txtdns.Location = new System.Drawing.Point(113, 126);
            this.txtdns.Name = "txtdns";
            this.txtdns.Size = new System.Drawing.Size(260, 21);
            this.txtdns.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(77, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "DNS";
            // 
            // txtnetgetway
            // 
            this.txtnetgetway.Location = new System.Drawing.Point(113, 90);
            this.txtnetgetway.Name = "txtnetgetway";
            this.txtnetgetway.Size = new System.Drawing.Size(260, 21);
            this.txtnetgetway.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(71, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "网关";
            // 
            // txtipv6
            // 
            this.txtipv6.Location = new System.Drawing.Point(113, 51);
            this.txtipv6.Name = "txtipv6";
            this.txtipv6.Size = new System.Drawing.Size(260, 21);
            this.txtipv6.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "IPv6地址";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "网卡";
            // 
            // comnetcard
            // 
            this.comnetcard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comnetcard.FormattingEnabled = true;
            this.comnetcard.Location = new System.Drawing.Point(113, 14);
            this.comnetcard.Name = "comnetcard";
            this.comnetcard.Size = new System.Drawing.Size(260, 20);
            this.comnetcard.TabIndex = 12;
            // 
            // SetIpv6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 241);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btninstall);
            this.Controls.Add(this.btnadd);
            this.Controls.Add(this.linkinstall);
            this.Controls.Add(this.txtdns);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtnetgetway);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtipv6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comnetcard);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SetIpv6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置IPv6";
            this.Load += new System.EventHandler(this.SetIpv6_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btninstall;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.LinkLabel linkinstall;
        private System.Windows.Forms.TextBox txtdns;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtnetgetway;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtipv6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comnetcard;
    }
}
