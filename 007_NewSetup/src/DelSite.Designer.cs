using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class DelSite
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
            this.chkdeldir = new CheckBox();
            this.chkdeldb = new CheckBox();
            this.label2 = new Label();
            this.panel3 = new Panel();
            this.btnqueding = new Button();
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
            this.panel1.Size = new Size(438, 36);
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
            this.btnclose.Location = new Point(410, 5);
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
            this.labtitle.Text = "删除站点";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.chkdeldir);
            this.panel2.Controls.Add(this.chkdeldb);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnqueding);
            this.panel2.Location = new Point(0, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(438, 185);
            // 
            // chkdeldir
            // 
            this.chkdeldir.AutoSize = true;
            this.chkdeldir.ForeColor = Color.FromArgb(68, 68, 68);
            this.chkdeldir.Location = new Point(21, 28);
            this.chkdeldir.Name = "chkdeldir";
            this.chkdeldir.Text = "删除对应目录";
            // 
            // chkdeldb
            // 
            this.chkdeldb.AutoSize = true;
            this.chkdeldb.ForeColor = Color.FromArgb(68, 68, 68);
            this.chkdeldb.Location = new Point(21, 71);
            this.chkdeldb.Name = "chkdeldb";
            this.chkdeldb.Text = "删除站点同名数据库";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(159, 72);
            this.label2.Name = "label2";
            this.label2.Text = "将会删除mysql中存在的同名数据库";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(221, 221, 221);
            this.panel3.Location = new Point(1, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(436, 1);
            // 
            // btnqueding
            // 
            this.btnqueding.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.btnqueding.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 115, 234);
            this.btnqueding.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 115, 234);
            this.btnqueding.FlatStyle = FlatStyle.Flat;
            this.btnqueding.ForeColor = Color.FromArgb(0, 115, 234);
            this.btnqueding.Location = new Point(336, 137);
            this.btnqueding.Name = "btnqueding";
            this.btnqueding.Size = new Size(83, 38);
            this.btnqueding.Text = "确认删除";
            this.btnqueding.Click += new System.EventHandler(this.btnqueding_Click);
            this.btnqueding.MouseLeave += new System.EventHandler(this.btnqueding_MouseLeave);
            this.btnqueding.MouseMove += new MouseEventHandler(this.btnqueding_MouseMove);
            // 
            // DelSite
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(438, 221);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DelSite";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "删除站点";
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
        private CheckBox chkdeldir;
        private CheckBox chkdeldb;
        private Label label2;
        private Panel panel3;
        private Button btnqueding;
    }
}
