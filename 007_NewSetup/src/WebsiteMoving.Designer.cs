using System.Drawing;
using System.Windows.Forms;

namespace NewSetup
{
    partial class WebsiteMoving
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
            this.title1 = new NewSetup.Title();
            this.labmsg = new Label();
            this.btnmove = new Button();
            this.SuspendLayout();
            // 
            // title1
            // 
            this.title1.Font = new Font("新宋体", 9F);
            this.title1.Location = new Point(12, 12);
            this.title1.Name = "title1";
            this.title1.Size = new Size(106, 26);
            this.title1.title = "网站搬家";
            // 
            // labmsg
            // 
            this.labmsg.ForeColor = Color.FromArgb(68, 68, 68);
            this.labmsg.Location = new Point(30, 56);
            this.labmsg.Name = "labmsg";
            this.labmsg.Size = new Size(600, 80);
            this.labmsg.Text = "网站搬家会把本服务器上选中的站点和MySQL数据库打包备份：可以只备份站点和数据库的配置，也可以连同站点文件和数据一起备份，备份保存到本地目录或上传到云端。\r\n\r\n在新服务器上安装本软件后，用备份中的站点文件、数据库和配置信息即可完成搬家。";
            // 
            // btnmove
            // 
            this.btnmove.BackColor = Color.FromArgb(69, 173, 248);
            this.btnmove.FlatAppearance.BorderColor = Color.FromArgb(35, 156, 244);
            this.btnmove.FlatAppearance.MouseDownBackColor = Color.FromArgb(69, 173, 248);
            this.btnmove.FlatAppearance.MouseOverBackColor = Color.FromArgb(69, 173, 248);
            this.btnmove.FlatStyle = FlatStyle.Flat;
            this.btnmove.ForeColor = Color.White;
            this.btnmove.Location = new Point(30, 150);
            this.btnmove.Name = "btnmove";
            this.btnmove.Size = new Size(134, 30);
            this.btnmove.Click += new System.EventHandler(this.btnmove_Click);
            this.btnmove.Text = "开始搬家备份";
            this.btnmove.UseVisualStyleBackColor = false;
            // 
            // WebsiteMoving
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.title1);
            this.Controls.Add(this.labmsg);
            this.Controls.Add(this.btnmove);
            this.Font = new Font("新宋体", 9F);
            this.Name = "WebsiteMoving";
            this.Size = new Size(684, 487);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NewSetup.Title title1;
        private Label labmsg;
        private Button btnmove;
    }
}
