namespace NewSetup
{
    partial class CreateStore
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
            this.btnok = new System.Windows.Forms.Button();
            this.txtname = new System.Windows.Forms.TextBox();
            this.labname = new System.Windows.Forms.Label();
            this.labdomain = new System.Windows.Forms.Label();
            this.labdomaintip = new System.Windows.Forms.Label();
            this.labsitename = new System.Windows.Forms.Label();
            this.labsitetip = new System.Windows.Forms.Label();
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
            this.labtitle.Text = "新建存储空间";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnok);
            this.panel2.Controls.Add(this.txtname);
            this.panel2.Controls.Add(this.labname);
            this.panel2.Controls.Add(this.labdomain);
            this.panel2.Controls.Add(this.labdomaintip);
            this.panel2.Controls.Add(this.labsitename);
            this.panel2.Controls.Add(this.labsitetip);
            this.panel2.Location = new System.Drawing.Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(402, 180);
            this.panel2.TabIndex = 4;
            // 
            // labsitetip
            // 
            this.labsitetip.AutoSize = true;
            this.labsitetip.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labsitetip.Location = new System.Drawing.Point(40, 22);
            this.labsitetip.Name = "labsitetip";
            this.labsitetip.TabIndex = 0;
            this.labsitetip.Text = "站点名称";
            // 
            // labsitename
            // 
            this.labsitename.AutoSize = true;
            this.labsitename.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labsitename.Location = new System.Drawing.Point(136, 22);
            this.labsitename.Name = "labsitename";
            this.labsitename.TabIndex = 0;
            // 
            // labdomaintip
            // 
            this.labdomaintip.AutoSize = true;
            this.labdomaintip.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labdomaintip.Location = new System.Drawing.Point(40, 54);
            this.labdomaintip.Name = "labdomaintip";
            this.labdomaintip.TabIndex = 0;
            this.labdomaintip.Text = "站点域名";
            // 
            // labdomain
            // 
            this.labdomain.AutoSize = true;
            this.labdomain.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labdomain.Location = new System.Drawing.Point(136, 54);
            this.labdomain.Name = "labdomain";
            this.labdomain.TabIndex = 0;
            // 
            // labname
            // 
            this.labname.AutoSize = true;
            this.labname.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.labname.Location = new System.Drawing.Point(40, 88);
            this.labname.Name = "labname";
            this.labname.TabIndex = 0;
            this.labname.Text = "存储空间名称";
            // 
            // txtname
            // 
            this.txtname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtname.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.txtname.Location = new System.Drawing.Point(136, 85);
            this.txtname.MaxLength = 63;
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(200, 21);
            this.txtname.TabIndex = 0;
            // 
            // btnok
            // 
            this.btnok.BackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnok.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 156, 244);
            this.btnok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(69, 173, 248);
            this.btnok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnok.ForeColor = System.Drawing.Color.White;
            this.btnok.Location = new System.Drawing.Point(134, 132);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(134, 26);
            this.btnok.TabIndex = 1;
            this.btnok.Text = "创建";
            this.btnok.UseVisualStyleBackColor = false;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // CreateStore
            // 
            this.AcceptButton = this.btnok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ClientSize = new System.Drawing.Size(404, 217);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("新宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CreateStore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建存储空间";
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
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.TextBox txtname;
        private System.Windows.Forms.Label labname;
        private System.Windows.Forms.Label labdomain;
        private System.Windows.Forms.Label labdomaintip;
        private System.Windows.Forms.Label labsitename;
        private System.Windows.Forms.Label labsitetip;
    }
}
