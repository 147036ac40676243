using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class NewAddSite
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
            this.label1 = new Label();
            this.txtname = new TextBox();
            this.label2 = new Label();
            this.txtpath = new TextBox();
            this.btnbrowser = new Button();
            this.label3 = new Label();
            this.txtport = new TextBox();
            this.label4 = new Label();
            this.txtdns = new TextBox();
            this.label5 = new Label();
            this.txtftppwd = new TextBox();
            this.btnOK = new Button();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 22);
            this.label1.Name = "label1";
            this.label1.Text = "项目名称：";
            // 
            // txtname
            // 
            this.txtname.Location = new Point(100, 18);
            this.txtname.Name = "txtname";
            this.txtname.Size = new Size(180, 21);
            this.txtname.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 54);
            this.label2.Name = "label2";
            this.label2.Text = "项目目录：";
            // 
            // txtpath
            // 
            this.txtpath.Location = new Point(100, 50);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new Size(180, 21);
            this.txtpath.TabIndex = 1;
            // 
            // btnbrowser
            // 
            this.btnbrowser.Location = new Point(286, 49);
            this.btnbrowser.Name = "btnbrowser";
            this.btnbrowser.Size = new Size(44, 23);
            this.btnbrowser.Text = "...";
            this.btnbrowser.UseVisualStyleBackColor = true;
            this.btnbrowser.Click += new System.EventHandler(this.btnbrowser_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(30, 86);
            this.label3.Name = "label3";
            this.label3.Text = "端口号：";
            // 
            // txtport
            // 
            this.txtport.Location = new Point(100, 82);
            this.txtport.Name = "txtport";
            this.txtport.Size = new Size(80, 21);
            this.txtport.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(30, 118);
            this.label4.Name = "label4";
            this.label4.Text = "域名：";
            // 
            // txtdns
            // 
            this.txtdns.Location = new Point(100, 114);
            this.txtdns.Multiline = true;
            this.txtdns.Name = "txtdns";
            this.txtdns.ScrollBars = ScrollBars.Vertical;
            this.txtdns.Size = new Size(180, 50);
            this.txtdns.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(30, 178);
            this.label5.Name = "label5";
            this.label5.Text = "FTP密码：";
            // 
            // txtftppwd
            // 
            this.txtftppwd.Location = new Point(100, 174);
            this.txtftppwd.Name = "txtftppwd";
            this.txtftppwd.Size = new Size(180, 21);
            this.txtftppwd.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(140, 212);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // NewAddSite
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(354, 256);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtname);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtpath);
            this.Controls.Add(this.btnbrowser);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtport);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtdns);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtftppwd);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "NewAddSite";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "新增站点";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtname;
        private Label label2;
        private TextBox txtpath;
        private Button btnbrowser;
        private Label label3;
        private TextBox txtport;
        private Label label4;
        private TextBox txtdns;
        private Label label5;
        private TextBox txtftppwd;
        private Button btnOK;
        private FolderBrowserDialog folderBrowserDialog1;
    }
}
