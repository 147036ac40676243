/*
 * Offers three ways to back up the sites passed in: to a local folder, to cloud storage, or to
 * FTP, each by opening another dialog and closing this one after that dialog returns. Site names
 * and paths arrive as comma-separated strings and are either forwarded whole or split into arrays
 * for the cloud upload. The cloud route reads the bound account, then checks stored access and
 * secret keys with CloudUtil.checkUser behind a wait dialog before opening the upload dialog. The
 * borderless window is dragged by its title panel through three mouse handlers sharing mouseOff
 * and leftFlag.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Common;
using System.Net.Sockets;
using BLL;
namespace NewSetup
{
    public partial class SiteBack : Form
    {
        /// <summary>
        /// Comma-separated site names; spath holds the matching comma-separated paths and may be
        /// empty.
        /// </summary>
        public string sname;
        public string spath;
        public SiteBack(string sitename, string sitepath)
        {
            InitializeComponent();
            sname = sitename;
            spath=sitepath;
        }



        #region 移动无窗体边的窗体
        /// <summary>
        /// Holds the negated press position inside the panel; because the panel sits at the form's
        /// top-left and the form has no border, adding it to the screen cursor keeps the grab point
        /// under the cursor.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键

        /// <summary>
        /// 鼠标按下事件方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                // Example: pressing at (30,10) inside the panel and moving the cursor to screen
                // (500,300) puts the form at (470,290).
                Location = mouseSet;
            }
        }

        /// <summary>
        /// 当鼠标左键放开时，标注为false;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Clearing the flag stops later moves without the button from dragging the form.
                leftFlag = false;
            }
        }
        #endregion

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 控件效果
        /// <summary>
        /// 悬浮颜色变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclose_MouseHover(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        /// <summary>
        /// 离开悬浮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's normal text colour; hover and move both switch it to white.
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }
        /// <summary>
        /// 移动state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }
        #endregion

        private void btnbaklocal_Click(object sender, EventArgs e)
        {
            // The backup folder comes from the first system-settings row, so GetSysData must
            // return at least one row or ll[0] throws.
            List<T_SystemSet> ll = BLL.GetSysClass.GetSysData(); ;
            LocalBack local = new LocalBack(ll[0].sys_bak, sname, spath);
            local.Location = SiteManage.GetFormPoint(this,local);
            local.ShowDialog();
            Close();
        }

        private void btnbakcloud_Click(object sender, EventArgs e)
        {
            // The new thread only calls backcloud, which at once marshals all its work back to the
            // UI thread through Invoke, so the dialogs and the account check all run on the UI
            // thread.
            Thread th = new Thread(backcloud);
            th.Start();
           
        }

        private void backcloud()
        {
            this.Invoke(new Action(() =>
            {
                string username = BLL.GetSysClass.readBindUser();
                // An empty user name means no account is bound, and the user is asked to log in
                // instead of uploading.
                if (username == "")
                {
                    ShowMsg sm = new ShowMsg("请先登录景安账号！", "温馨提示", true, false);
                    sm.Location = SiteManage.GetFormPoint(this,sm);
                    sm.QueDingEvent += sm_QueDingEvent;
                    sm.ShowDialog();
                    Close();
                }
                else
                {
                    string[] paths = null;
                  
                    // paths stays null when no paths were given, while names is always split;
                    // "a,b" becomes ["a","b"].
                    if (!string.IsNullOrEmpty(spath))
                        paths = spath.Split(',');
                    string[] names = sname.Split(',');

                    // The access and secret keys come from the settings row with ID "sys1001".
                    T_SystemSet cm = BLLSystemSetClass.GetEntityByID("sys1001");

                    WaitFormService.Show();
                    WaitFormService.SetText("正在检测用户合法性....");
                    if (CloudUtil.checkUser(cm.sys_access, cm.sys_secret))
                    {
                        WaitFormService.Close();
                        // The upload dialog receives both arrays and also the unsplit name string.
                        frmUpload upload = new frmUpload(paths, names, 1, sname, "");
                        upload.Location = SiteManage.GetFormPoint(this,upload);
                        upload.ShowDialog();

                    }
                    else
                    {
                        WaitFormService.Close();
                        ShowMsg sless = new ShowMsg("请单击用户名重新登录", "温馨提示", false, false);
                        sless.Location = SiteManage.GetFormPoint(this,sless);
                        sless.ShowDialog();
                    }
                }
                // The form closes after whichever branch's dialog has returned.
                Close();
            }
            ));
        }

        void sm_QueDingEvent()
        {

        }
        private void btnbakftp_Click(object sender, EventArgs e)
        {

            // Names and paths are passed unsplit, with "upload" as the first argument.
            UploadFTP upload = new UploadFTP("upload",sname,spath);
            upload.Location = SiteManage.GetFormPoint(this,upload);
            upload.ShowDialog();
            Close();
        }

        /// <summary>
        /// This nested delegate hides System.Action inside the class, so new Action(() =&gt; ...)
        /// in backcloud builds this parameterless delegate.
        /// </summary>
        private delegate void Action();
        private delegate void Action<T, T1>(T t, T1 t1);
        private delegate void Action<T, T1, T2>(T t, T1 t1, T2 t2);
        private delegate void Action<T, T1, T2, T3>(T t, T1 t1, T2 t2, T3 t3);
    }
}
