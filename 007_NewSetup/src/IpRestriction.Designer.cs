using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class IpRestriction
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
            this.panel1 = new Panel();
            this.btnclose = new Button();
            this.labtitle = new Label();
            this.panel2 = new Panel();
            this.rbdeny = new RadioButton();
            this.rballow = new RadioButton();
            this.lstip = new ListBox();
            this.txtip = new TextBox();
            this.btnadd = new Button();
            this.btndel = new Button();
            this.btnsave = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Controls.Add(this.labtitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(404, 36);
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
            // 
            // btnclose
            // 
            this.btnclose.BackColor = Color.FromArgb(224, 224, 224);
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 115, 234);
            this.btnclose.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 115, 234);
            this.btnclose.FlatStyle = FlatStyle.Flat;
            this.btnclose.Font = new Font("新宋体", 10F, FontStyle.Bold);
            this.btnclose.ForeColor = Color.FromArgb(0, 155, 234);
            this.btnclose.Location = new Point(368, 5);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(24, 24);
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = false;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            this.btnclose.MouseLeave += new System.EventHandler(this.btnclose_MouseLeave);
            this.btnclose.MouseMove += new MouseEventHandler(this.btnclose_MouseMove);
            // 
            // labtitle
            // 
            this.labtitle.AutoSize = true;
            this.labtitle.Font = new Font("新宋体", 10F, FontStyle.Bold);
            this.labtitle.ForeColor = Color.FromArgb(68, 68, 68);
            this.labtitle.Location = new Point(8, 11);
            this.labtitle.Name = "labtitle";
            this.labtitle.Text = "IP访问限制";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.rbdeny);
            this.panel2.Controls.Add(this.rballow);
            this.panel2.Controls.Add(this.lstip);
            this.panel2.Controls.Add(this.txtip);
            this.panel2.Controls.Add(this.btnadd);
            this.panel2.Controls.Add(this.btndel);
            this.panel2.Controls.Add(this.btnsave);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 295);
            // 
            // rbdeny
            // 
            this.rbdeny.AutoSize = true;
            this.rbdeny.ForeColor = Color.FromArgb(68, 68, 68);
            this.rbdeny.Location = new Point(20, 16);
            this.rbdeny.Name = "rbdeny";
            this.rbdeny.Checked = true;
            this.rbdeny.Text = "禁止以下IP访问";
            // 
            // rballow
            // 
            this.rballow.AutoSize = true;
            this.rballow.ForeColor = Color.FromArgb(68, 68, 68);
            this.rballow.Location = new Point(200, 16);
            this.rballow.Name = "rballow";
            this.rballow.Text = "只允许以下IP访问";
            // 
            // lstip
            // 
            this.lstip.Location = new Point(20, 44);
            this.lstip.Name = "lstip";
            this.lstip.Size = new Size(250, 160);
            this.lstip.ItemHeight = 12;
            // 
            // txtip
            // 
            this.txtip.BorderStyle = BorderStyle.FixedSingle;
            this.txtip.ForeColor = Color.FromArgb(68, 68, 68);
            this.txtip.Location = new Point(20, 214);
            this.txtip.Name = "txtip";
            this.txtip.Size = new Size(250, 21);
            // 
            // btnadd
            // 
            this.btnadd.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.btnadd.FlatStyle = FlatStyle.Flat;
            this.btnadd.ForeColor = Color.FromArgb(68, 68, 68);
            this.btnadd.Location = new Point(284, 213);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new Size(90, 23);
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            this.btnadd.Text = "添加";
            // 
            // btndel
            // 
            this.btndel.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.btndel.FlatStyle = FlatStyle.Flat;
            this.btndel.ForeColor = Color.FromArgb(68, 68, 68);
            this.btndel.Location = new Point(284, 44);
            this.btndel.Name = "btndel";
            this.btndel.Size = new Size(90, 23);
            this.btndel.Click += new System.EventHandler(this.btndel_Click);
            this.btndel.Text = "删除所选";
            // 
            // btnsave
            // 
            this.btnsave.BackColor = Color.FromArgb(69, 173, 248);
            this.btnsave.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnsave.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnsave.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnsave.FlatStyle = FlatStyle.Flat;
            this.btnsave.ForeColor = Color.White;
            this.btnsave.Location = new Point(134, 252);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new Size(134, 26);
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            this.btnsave.Text = "保存";
            this.btnsave.UseVisualStyleBackColor = false;
            // 
            // IpRestriction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 332);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "IpRestriction";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "IP访问限制";
            this.Load += new System.EventHandler(this.IpRestriction_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private Button btnclose;
        private Label labtitle;
        private Panel panel2;
        private RadioButton rbdeny;
        private RadioButton rballow;
        private ListBox lstip;
        private TextBox txtip;
        private Button btnadd;
        private Button btndel;
        private Button btnsave;
    }
}
