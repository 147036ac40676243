/*
 * A header strip with a login button and four tab buttons, each tab paired with a 32x32 icon that
 * behaves like the button. The field xuanzhong holds the selected tab, "1" to "4". Clicking a tab
 * or its icon gives that tab the dark color and hover icon and resets the other three. It then
 * empties splitContainer1.Panel1 of the top-level MainForm and docks a new panel there. Mouse-move
 * always shows the hover look, while mouse-leave restores the normal look only for unselected
 * tabs. Every handler casts TopLevelControl to MainForm, so the control must be hosted in one.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Common;
using NewSetup.Properties;
using ImageCloudService;
namespace NewSetup
{
	public class MenuHeader : UserControl
	{
		private Button btnwebsite;
		private Button btndb;
		private Button btnimg;
		private Button btnsys;
		private PictureBox picwebsite;
		private PictureBox picimg;
		private PictureBox picdb;
		private Button btnlogin;
		private PictureBox picsys;
		private PublicClass pc = new PublicClass();
		/// <summary>
		/// hovercolor marks the selected or hovered tab and equals the buttons' FlatAppearance
		/// MouseOverBackColor; leavecolor equals the tabs' resting BackColor set in
		/// InitializeComponent.
		/// </summary>
		private Color hovercolor = Color.FromArgb(42, 102, 191);
		private Color leavecolor = Color.FromArgb(51, 117, 214);
		/// <summary>
		/// The selected-tab key is compared as a string: "1" website, "2" image, "3" db and "4"
		/// sys. The leave handlers read it so that the selected tab keeps its hover icon.
		/// </summary>
		private string xuanzhong = "1";
		private System.ComponentModel.IContainer components = null;
		public MenuHeader()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Setting this writes straight to btnlogin through settext. The getter returns only the
		/// last value set here, not the button's current text, which MenuHeader_Load and the login
		/// event may replace.
		/// </summary>
		[System.ComponentModel.Category("string"), System.ComponentModel.Browsable(true), System.ComponentModel.Description("设置标题"), System.ComponentModel.DefaultValue("标题")]
		public string btn1
		{
			get
			{
				return this.btn1text;
			}
			set
			{
				this.btn1text = value;
				this.settext();
			}
		}
		private string btn1text;
		private void settext()
		{
			this.btnlogin.Text = this.btn1text;
		}
		/// <summary>
		/// The button hover and move handlers change only the icon, because the button's own hover
		/// background comes from FlatAppearance.MouseOverBackColor.
		/// </summary>
		private void btnwebsite_MouseHover(object sender, EventArgs e)
		{
			this.picwebsite.Image = Resources._20160616img1_hover;
		}
		/// <summary>
		/// When the website tab is selected its icon stays highlighted after the pointer leaves.
		/// The other three leave handlers follow the same rule with their own keys.
		/// </summary>
		private void btnwebsite_MouseLeave(object sender, EventArgs e)
		{
			if (this.xuanzhong != "1")
			{
				this.picwebsite.Image = Resources._20160616img1;
			}
		}
		private void btnimg_MouseHover(object sender, EventArgs e)
		{
			this.picimg.Image = Resources._20160616img2_hover;
		}
		private void btnimg_MouseLeave(object sender, EventArgs e)
		{
			if (this.xuanzhong != "2")
			{
				this.picimg.Image = Resources._20160616img2;
			}
		}
		private void btndb_MouseHover(object sender, EventArgs e)
		{
			this.picdb.Image = Resources._20160616img3_hover;
		}
		private void btndb_MouseLeave(object sender, EventArgs e)
		{
			if (this.xuanzhong != "3")
			{
				this.picdb.Image = Resources._20160616img3;
			}
		}
		private void btnsys_MouseHover(object sender, EventArgs e)
		{
			this.picsys.Image = Resources._20160616img4_hover;
		}
		private void btnsys_MouseLeave(object sender, EventArgs e)
		{
			if (this.xuanzhong != "4")
			{
				this.picsys.Image = Resources._20160616img4;
			}
		}
		/// <summary>
		/// The website tab is marked selected on load, but no panel is added to Panel1 here; only a
		/// click loads one.
		/// </summary>
		private void MenuHeader_Load(object sender, EventArgs e)
		{
			this.xuanzhong = "1";
			this.btnwebsite.BackColor = Color.FromArgb(42, 102, 191);
			this.picwebsite.Image = Resources._20160616img1_hover;
			// This is the default text, used when no bound user is stored.
			string empty = "景安会员登录";
			string text = BLL.GetSysClass.readBindUser();
			// A non-empty record must have at least three semicolon-separated fields, because
			// index 2 is shown. For example, "a;b;name" shows "name".
			if (!string.IsNullOrEmpty(text))
			{
				empty = text.Split(new char[]
				{
					';'
				})[2];
			}
			this.btnlogin.Text = empty;
		}
		/// <summary>
		/// The new panel is built before ClearPanel1 empties Panel1, then added, so Panel1 holds
		/// exactly this one panel afterwards.
		/// </summary>
		private void btnwebsite_Click(object sender, EventArgs e)
		{
			this.xuanzhong = "1";
			this.btnwebsite.BackColor = this.hovercolor;
			this.picwebsite.Image = Resources._20160616img1_hover;
			this.btnimg.BackColor = this.leavecolor;
			this.picimg.Image = Resources._20160616img2;
			this.btndb.BackColor = this.leavecolor;
			this.picdb.Image = Resources._20160616img3;
			this.btnsys.BackColor = this.leavecolor;
			this.picsys.Image = Resources._20160616img4;
			WebSiteLeft websiteLeft = new WebSiteLeft("2");
			this.ClearPanel1();
			websiteLeft.Dock = DockStyle.Fill;
			((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls.Add(websiteLeft);
		}
		/// <summary>
		/// This is the same sequence as btnwebsite_Click, so a change to one of these handlers must
		/// be repeated in the other. The pairs btnimg/picimg, btndb/picdb and btnsys/picsys work
		/// the same way.
		/// </summary>
		private void picwebsite_Click(object sender, EventArgs e)
		{
			this.xuanzhong = "1";
			this.btnwebsite.BackColor = this.hovercolor;
			this.picwebsite.Image = Resources._20160616img1_hover;
			this.btnimg.BackColor = this.leavecolor;
			this.picimg.Image = Resources._20160616img2;
			this.btndb.BackColor = this.leavecolor;
			this.picdb.Image = Resources._20160616img3;
			this.btnsys.BackColor = this.leavecolor;
			this.picsys.Image = Resources._20160616img4;
			WebSiteLeft websiteLeft = new WebSiteLeft("2");
			this.ClearPanel1();
			websiteLeft.Dock = DockStyle.Fill;
			((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls.Add(websiteLeft);
		}
		private void btnimg_Click(object sender, EventArgs e)
		{
			this.xuanzhong = "2";
			this.btnwebsite.BackColor = this.leavecolor;
			this.picwebsite.Image = Resources._20160616img1;
			this.btnimg.BackColor = this.hovercolor;
			this.picimg.Image = Resources._20160616img2_hover;
			this.btndb.BackColor = this.leavecolor;
			this.picdb.Image = Resources._20160616img3;
			this.btnsys.BackColor = this.leavecolor;
			this.picsys.Image = Resources._20160616img4;
			// W3SVC is the IIS web service name. If it is not running, the image tab is still
			// marked selected, but Panel1 keeps its old panel and only a message is shown.
			bool flag = this.pc.IsServiceStart("W3SVC");
			if (flag)
			{
				ImageCloudLeft imageCloudLeft = new ImageCloudLeft();
				this.ClearPanel1();
				imageCloudLeft.Dock = DockStyle.Fill;
				((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls.Add(imageCloudLeft);
			}
			else
			{
				MessageBox.Show("IIS未启动，图片云加速只有在IIS启动下使用（暂不支持Apache）");
			}
		}
		private void btndb_Click(object sender, EventArgs e)
		{
			this.xuanzhong = "3";
			this.btnwebsite.BackColor = this.leavecolor;
			this.picwebsite.Image = Resources._20160616img1;
			this.btnimg.BackColor = this.leavecolor;
			this.picimg.Image = Resources._20160616img2;
			this.btndb.BackColor = this.hovercolor;
			this.picdb.Image = Resources._20160616img3_hover;
			this.btnsys.BackColor = this.leavecolor;
			this.picsys.Image = Resources._20160616img4;
			DbLeft dbLeft = new DbLeft();
			this.ClearPanel1();
			dbLeft.Dock = DockStyle.Fill;
			((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls.Add(dbLeft);
		}
		private void btnsys_Click(object sender, EventArgs e)
		{
			// Any exception in this handler, including a failed file read or dialog, is swallowed
			// silently. picsys_Click runs the same steps without this guard.
			try
			{
				this.xuanzhong = "4";
				this.btnwebsite.BackColor = this.leavecolor;
				this.picwebsite.Image = Resources._20160616img1;
				this.btnimg.BackColor = this.leavecolor;
				this.picimg.Image = Resources._20160616img2;
				this.btndb.BackColor = this.leavecolor;
				this.picdb.Image = Resources._20160616img3;
				this.btnsys.BackColor = this.hovercolor;
				this.picsys.Image = Resources._20160616img4_hover;
				SettingLeft settingLeft = new SettingLeft();
				this.ClearPanel1();
				settingLeft.Dock = DockStyle.Fill;
				((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls.Add(settingLeft);
				// A missing isshow.txt counts as "0". The file's UTF-8 text is trimmed, so "0\r\n"
				// becomes "0" and opens KeyInstall, while "1" or any other text skips it.
				string text = "0";
				if (System.IO.File.Exists(Application.StartupPath + "\\isshow.txt"))
				{
					text = System.IO.File.ReadAllText(Application.StartupPath + "\\isshow.txt", Encoding.UTF8).Trim();
				}
				if (text == "0")
				{
					KeyInstall keyInstall = new KeyInstall();
					// The dialog is centred on the MainForm by SiteManage.GetFormPoint, shown
					// modally, and disposed once it closes.
					keyInstall.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, keyInstall);
					keyInstall.ShowDialog();
					keyInstall.Dispose();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// The stored login name, the third field of the bound-user record, or an empty string is
		/// passed to VipLogin to prefill the dialog.
		/// </summary>
		private void btnlogin_Click(object sender, EventArgs e)
		{
			string text = "";
			string text2 = BLL.GetSysClass.readBindUser();
			if (!string.IsNullOrEmpty(text2))
			{
				text = text2.Split(new char[]
				{
					';'
				})[2];
			}
			else
			{
				text = "";
			}
			VipLogin vipLogin = new VipLogin(text);
			vipLogin.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, vipLogin);
			// The subscription lets the dialog push the new login name into btnlogin through
			// vlogin_LoginNameEvent while it is open. The dialog is disposed after ShowDialog
			// returns.
			vipLogin.LoginNameEvent += new TransLoginName(this.vlogin_LoginNameEvent);
			vipLogin.ShowDialog();
			vipLogin.Dispose();
		}
		private void vlogin_LoginNameEvent(string value)
		{
			this.btnlogin.Text = value;
		}
		private void ClearPanel1()
		{
			// Disposing a WinForms control removes it from its parent's collection. So the loop
			// keeps disposing index 0 until Count reaches 0 rather than looping with foreach over
			// a collection that shrinks.
			Control.ControlCollection controls = ((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls;
			while (controls.Count > 0)
			{
				controls[0].Dispose();
			}
		}
		private void btnwebsite_MouseMove(object sender, MouseEventArgs e)
		{
			this.picwebsite.Image = Resources._20160616img1_hover;
		}
		private void btnimg_MouseMove(object sender, MouseEventArgs e)
		{
			this.picimg.Image = Resources._20160616img2_hover;
		}
		private void btndb_MouseMove(object sender, MouseEventArgs e)
		{
			this.picdb.Image = Resources._20160616img3_hover;
		}
		private void btnsys_MouseMove(object sender, MouseEventArgs e)
		{
			this.picsys.Image = Resources._20160616img4_hover;
		}
		private void picimg_Click(object sender, EventArgs e)
		{
			this.xuanzhong = "2";
			this.btnwebsite.BackColor = this.leavecolor;
			this.picwebsite.Image = Resources._20160616img1;
			this.btnimg.BackColor = this.hovercolor;
			this.picimg.Image = Resources._20160616img2_hover;
			this.btndb.BackColor = this.leavecolor;
			this.picdb.Image = Resources._20160616img3;
			this.btnsys.BackColor = this.leavecolor;
			this.picsys.Image = Resources._20160616img4;
			bool flag = this.pc.IsServiceStart("W3SVC");
			if (flag)
			{
				ImageCloudLeft imageCloudLeft = new ImageCloudLeft();
				this.ClearPanel1();
				imageCloudLeft.Dock = DockStyle.Fill;
				((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls.Add(imageCloudLeft);
			}
			else
			{
				MessageBox.Show("IIS未启动，图片云加速只有在IIS启动下使用（暂不支持Apache）");
			}
		}
		private void picdb_Click(object sender, EventArgs e)
		{
			this.xuanzhong = "3";
			this.btnwebsite.BackColor = this.leavecolor;
			this.picwebsite.Image = Resources._20160616img1;
			this.btnimg.BackColor = this.leavecolor;
			this.picimg.Image = Resources._20160616img2;
			this.btndb.BackColor = this.hovercolor;
			this.picdb.Image = Resources._20160616img3_hover;
			this.btnsys.BackColor = this.leavecolor;
			this.picsys.Image = Resources._20160616img4;
			DbLeft dbLeft = new DbLeft();
			this.ClearPanel1();
			dbLeft.Dock = DockStyle.Fill;
			((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls.Add(dbLeft);
		}
		private void picsys_Click(object sender, EventArgs e)
		{
			this.xuanzhong = "4";
			this.btnwebsite.BackColor = this.leavecolor;
			this.picwebsite.Image = Resources._20160616img1;
			this.btnimg.BackColor = this.leavecolor;
			this.picimg.Image = Resources._20160616img2;
			this.btndb.BackColor = this.leavecolor;
			this.picdb.Image = Resources._20160616img3;
			this.btnsys.BackColor = this.hovercolor;
			this.picsys.Image = Resources._20160616img4_hover;
			SettingLeft settingLeft = new SettingLeft();
			this.ClearPanel1();
			settingLeft.Dock = DockStyle.Fill;
			((MainForm)base.TopLevelControl).splitContainer1.Panel1.Controls.Add(settingLeft);
			string text = "0";
			if (System.IO.File.Exists(Application.StartupPath + "\\isshow.txt"))
			{
				text = System.IO.File.ReadAllText(Application.StartupPath + "\\isshow.txt", Encoding.UTF8).Trim();
			}
			if (text == "0")
			{
				KeyInstall keyInstall = new KeyInstall();
				keyInstall.Location = SiteManage.GetFormPoint((MainForm)base.TopLevelControl, keyInstall);
				keyInstall.ShowDialog();
				keyInstall.Dispose();
			}
		}
		/// <summary>
		/// The icon handlers also reset the paired button's BackColor. Hovering an icon lights its
		/// whole tab, since the button's own MouseOverBackColor does not apply while the pointer is
		/// over the icon.
		/// </summary>
		private void picwebsite_MouseLeave(object sender, EventArgs e)
		{
			if (this.xuanzhong != "1")
			{
				this.picwebsite.Image = Resources._20160616img1;
				this.btnwebsite.BackColor = this.leavecolor;
			}
		}
		/// <summary>
		/// Moving over an icon always shows the hover look, even on an unselected tab; the matching
		/// MouseLeave undoes it unless that tab became selected.
		/// </summary>
		private void picwebsite_MouseMove(object sender, MouseEventArgs e)
		{
			this.picwebsite.Image = Resources._20160616img1_hover;
			this.btnwebsite.BackColor = this.hovercolor;
		}
		private void picimg_MouseLeave(object sender, EventArgs e)
		{
			if (this.xuanzhong != "2")
			{
				this.picimg.Image = Resources._20160616img2;
				this.btnimg.BackColor = this.leavecolor;
			}
		}
		private void picimg_MouseMove(object sender, MouseEventArgs e)
		{
			this.picimg.Image = Resources._20160616img2_hover;
			this.btnimg.BackColor = this.hovercolor;
		}
		private void picdb_MouseLeave(object sender, EventArgs e)
		{
			if (this.xuanzhong != "3")
			{
				this.picdb.Image = Resources._20160616img3;
				this.btndb.BackColor = this.leavecolor;
			}
		}
		private void picdb_MouseMove(object sender, MouseEventArgs e)
		{
			this.picdb.Image = Resources._20160616img3_hover;
			this.btndb.BackColor = this.hovercolor;
		}
		private void picsys_MouseLeave(object sender, EventArgs e)
		{
			if (this.xuanzhong != "4")
			{
				this.picsys.Image = Resources._20160616img4;
				this.btnsys.BackColor = this.leavecolor;
			}
		}
		private void picsys_MouseMove(object sender, MouseEventArgs e)
		{
			this.picsys.Image = Resources._20160616img4_hover;
			this.btnsys.BackColor = this.hovercolor;
		}
		protected override void Dispose(bool disposing)
		{
			// components is never assigned and stays null, so only base.Dispose releases the child
			// controls.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Widths add up to the control's 822 pixels: login 140, three tabs of 170 and btnsys 172.
		/// The icons are added before the buttons so they sit above them in z-order. Left docking
		/// is laid out from the last-added control, so btnlogin ends up leftmost. Each icon sits at
		/// y 17 near its button's left edge.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnlogin = new System.Windows.Forms.Button();
			this.btnwebsite = new System.Windows.Forms.Button();
			this.btnimg = new System.Windows.Forms.Button();
			this.btndb = new System.Windows.Forms.Button();
			this.btnsys = new System.Windows.Forms.Button();
			this.picsys = new System.Windows.Forms.PictureBox();
			this.picdb = new System.Windows.Forms.PictureBox();
			this.picimg = new System.Windows.Forms.PictureBox();
			this.picwebsite = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)this.picsys).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picdb).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picimg).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picwebsite).BeginInit();
			base.SuspendLayout();
			this.btnlogin.BackColor = System.Drawing.Color.FromArgb(58, 125, 224);
			this.btnlogin.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnlogin.FlatAppearance.BorderSize = 0;
			this.btnlogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btnlogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btnlogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnlogin.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnlogin.ForeColor = System.Drawing.Color.White;
			this.btnlogin.Location = new System.Drawing.Point(0, 0);
			this.btnlogin.Name = "btnlogin";
			this.btnlogin.Size = new System.Drawing.Size(140, 70);
			this.btnlogin.TabIndex = 0;
			this.btnlogin.Text = "景安会员登录";
			this.btnlogin.UseVisualStyleBackColor = false;
			this.btnlogin.Click += new System.EventHandler(this.btnlogin_Click);
			this.btnwebsite.BackColor = System.Drawing.Color.FromArgb(51, 117, 214);
			this.btnwebsite.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnwebsite.FlatAppearance.BorderSize = 0;
			this.btnwebsite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btnwebsite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btnwebsite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnwebsite.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnwebsite.ForeColor = System.Drawing.Color.White;
			this.btnwebsite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnwebsite.Location = new System.Drawing.Point(140, 0);
			this.btnwebsite.Name = "btnwebsite";
			this.btnwebsite.Size = new System.Drawing.Size(170, 70);
			this.btnwebsite.TabIndex = 1;
			this.btnwebsite.Text = "网站建设";
			this.btnwebsite.UseVisualStyleBackColor = false;
			this.btnwebsite.Click += new System.EventHandler(this.btnwebsite_Click);
			this.btnwebsite.MouseLeave += new System.EventHandler(this.btnwebsite_MouseLeave);
			this.btnwebsite.MouseHover += new System.EventHandler(this.btnwebsite_MouseHover);
			this.btnwebsite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnwebsite_MouseMove);
			this.btnimg.BackColor = System.Drawing.Color.FromArgb(51, 117, 214);
			this.btnimg.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnimg.FlatAppearance.BorderSize = 0;
			this.btnimg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btnimg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btnimg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnimg.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnimg.ForeColor = System.Drawing.Color.White;
			this.btnimg.Location = new System.Drawing.Point(310, 0);
			this.btnimg.Name = "btnimg";
			this.btnimg.Size = new System.Drawing.Size(170, 70);
			this.btnimg.TabIndex = 2;
			this.btnimg.Text = "图片云加速";
			this.btnimg.UseVisualStyleBackColor = false;
			this.btnimg.Click += new System.EventHandler(this.btnimg_Click);
			this.btnimg.MouseLeave += new System.EventHandler(this.btnimg_MouseLeave);
			this.btnimg.MouseHover += new System.EventHandler(this.btnimg_MouseHover);
			this.btnimg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnimg_MouseMove);
			this.btndb.BackColor = System.Drawing.Color.FromArgb(51, 117, 214);
			this.btndb.Dock = System.Windows.Forms.DockStyle.Left;
			this.btndb.FlatAppearance.BorderSize = 0;
			this.btndb.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btndb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btndb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btndb.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btndb.ForeColor = System.Drawing.Color.White;
			this.btndb.Location = new System.Drawing.Point(480, 0);
			this.btndb.Name = "btndb";
			this.btndb.Size = new System.Drawing.Size(170, 70);
			this.btndb.TabIndex = 3;
			this.btndb.Text = "数据库管理";
			this.btndb.UseVisualStyleBackColor = false;
			this.btndb.Click += new System.EventHandler(this.btndb_Click);
			this.btndb.MouseLeave += new System.EventHandler(this.btndb_MouseLeave);
			this.btndb.MouseHover += new System.EventHandler(this.btndb_MouseHover);
			this.btndb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btndb_MouseMove);
			this.btnsys.BackColor = System.Drawing.Color.FromArgb(51, 117, 214);
			this.btnsys.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnsys.FlatAppearance.BorderSize = 0;
			this.btnsys.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btnsys.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(42, 102, 191);
			this.btnsys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnsys.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnsys.ForeColor = System.Drawing.Color.White;
			this.btnsys.Location = new System.Drawing.Point(650, 0);
			this.btnsys.Name = "btnsys";
			this.btnsys.Size = new System.Drawing.Size(172, 70);
			this.btnsys.TabIndex = 4;
			this.btnsys.Text = "环境检测管理";
			this.btnsys.UseVisualStyleBackColor = false;
			this.btnsys.Click += new System.EventHandler(this.btnsys_Click);
			this.btnsys.MouseLeave += new System.EventHandler(this.btnsys_MouseLeave);
			this.btnsys.MouseHover += new System.EventHandler(this.btnsys_MouseHover);
			this.btnsys.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnsys_MouseMove);
			this.picsys.Image = NewSetup.Properties.Resources._20160616img4;
			this.picsys.Location = new System.Drawing.Point(661, 17);
			this.picsys.Name = "picsys";
			this.picsys.Size = new System.Drawing.Size(32, 32);
			this.picsys.TabIndex = 6;
			this.picsys.TabStop = false;
			this.picsys.Click += new System.EventHandler(this.picsys_Click);
			this.picsys.MouseLeave += new System.EventHandler(this.picsys_MouseLeave);
			this.picsys.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picsys_MouseMove);
			this.picdb.Image = NewSetup.Properties.Resources._20160616img3;
			this.picdb.Location = new System.Drawing.Point(497, 17);
			this.picdb.Name = "picdb";
			this.picdb.Size = new System.Drawing.Size(32, 32);
			this.picdb.TabIndex = 6;
			this.picdb.TabStop = false;
			this.picdb.Click += new System.EventHandler(this.picdb_Click);
			this.picdb.MouseLeave += new System.EventHandler(this.picdb_MouseLeave);
			this.picdb.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picdb_MouseMove);
			this.picimg.Image = NewSetup.Properties.Resources._20160616img2;
			this.picimg.Location = new System.Drawing.Point(326, 17);
			this.picimg.Name = "picimg";
			this.picimg.Size = new System.Drawing.Size(32, 32);
			this.picimg.TabIndex = 6;
			this.picimg.TabStop = false;
			this.picimg.Click += new System.EventHandler(this.picimg_Click);
			this.picimg.MouseLeave += new System.EventHandler(this.picimg_MouseLeave);
			this.picimg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picimg_MouseMove);
			this.picwebsite.BackColor = System.Drawing.SystemColors.Control;
			this.picwebsite.Image = NewSetup.Properties.Resources._20160616img1;
			this.picwebsite.Location = new System.Drawing.Point(161, 17);
			this.picwebsite.Name = "picwebsite";
			this.picwebsite.Size = new System.Drawing.Size(32, 32);
			this.picwebsite.TabIndex = 5;
			this.picwebsite.TabStop = false;
			this.picwebsite.Click += new System.EventHandler(this.picwebsite_Click);
			this.picwebsite.MouseLeave += new System.EventHandler(this.picwebsite_MouseLeave);
			this.picwebsite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picwebsite_MouseMove);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.picsys);
			base.Controls.Add(this.picdb);
			base.Controls.Add(this.picimg);
			base.Controls.Add(this.picwebsite);
			base.Controls.Add(this.btnsys);
			base.Controls.Add(this.btndb);
			base.Controls.Add(this.btnimg);
			base.Controls.Add(this.btnwebsite);
			base.Controls.Add(this.btnlogin);
			this.Font = new System.Drawing.Font("新宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			base.Name = "MenuHeader";
			base.Size = new System.Drawing.Size(822, 70);
			base.Load += new System.EventHandler(this.MenuHeader_Load);
			((System.ComponentModel.ISupportInitialize)this.picsys).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picdb).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picimg).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picwebsite).EndInit();
			base.ResumeLayout(false);
		}
	}
}
