using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class Synchro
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
            this.labmsg = new Label();
            this.btnjixu = new Button();
            this.btncancel = new Button();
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
            this.labtitle.Text = "同步站点";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.labmsg);
            this.panel2.Controls.Add(this.btnjixu);
            this.panel2.Controls.Add(this.btncancel);
            this.panel2.Location = new Point(1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(402, 135);
            // 
            // labmsg
            // 
            this.labmsg.ForeColor = Color.FromArgb(68, 68, 68);
            this.labmsg.Location = new Point(24, 20);
            this.labmsg.Name = "labmsg";
            this.labmsg.Size = new Size(354, 60);
            this.labmsg.Text = "同步会比对站点列表与服务器中的站点配置，补上缺少的站点信息并更新已有站点，同步过程中请勿进行其他操作。是否继续？";
            // 
            // btnjixu
            // 
            this.btnjixu.BackColor = Color.FromArgb(69, 173, 248);
            this.btnjixu.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnjixu.FlatStyle = FlatStyle.Flat;
            this.btnjixu.ForeColor = Color.White;
            this.btnjixu.Location = new Point(96, 93);
            this.btnjixu.Name = "btnjixu";
            this.btnjixu.Size = new Size(90, 26);
            this.btnjixu.TabIndex = 0;
            this.btnjixu.Text = "继续";
            this.btnjixu.UseVisualStyleBackColor = false;
            this.btnjixu.Click += new System.EventHandler(this.btnjixu_Click);
            // 
            // btncancel
            // 
            this.btncancel.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.btncancel.FlatStyle = FlatStyle.Flat;
            this.btncancel.ForeColor = Color.FromArgb(68, 68, 68);
            this.btncancel.Location = new Point(216, 93);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new Size(90, 26);
            this.btncancel.TabIndex = 1;
            this.btncancel.Text = "取消";
            this.btncancel.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // Synchro
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(404, 172);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("新宋体", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Synchro";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "同步站点";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private Button btnclose;
        private Label labtitle;
        private Panel panel2;
        private Label labmsg;
        private Button btnjixu;
        private Button btncancel;
    }
}
