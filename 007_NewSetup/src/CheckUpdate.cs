/*
 * A user control that checks a remote update XML for a new release and shows release notes. On
 * load, bind asks readXmlNode for the feed's version and message joined by '$', then writes the
 * version into the second title and each '*'-separated note line into the rich text box. Clicking
 * the check button wraps chkVersion in the wait form. chkVersion compares the feed's version with
 * the built-in "3.96", may download and start an updater, and returns a message that is shown in a
 * modal dialog positioned by SiteManage.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using Common;

namespace NewSetup
{
    public partial class CheckUpdate : UserControl
    {
        public CheckUpdate()
        {
            InitializeComponent();
        }

        private void btncheck_Click(object sender, EventArgs e)
        {
            //检查是否有新版本
            WaitFormService.Show();
            WaitFormService.SetText("正在检查更新....");
            // chkVersion runs on the UI thread, so the wait form stays up until the user answers
            // the prompt or the download attempts finish.
            string resultStr = chkVersion();
            WaitFormService.Close();
            ShowMsg msgForm = new ShowMsg(resultStr,"温馨提示",false,false);
            msgForm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, msgForm);
            msgForm.ShowDialog();
        }
        /// <summary>
        /// 检查版本
        /// </summary>
        public string chkVersion()
        {
            try
            {
                string updatePath = "http://update.example//update//update.xml";
                XmlDocument doc = new XmlDocument();
                // With no resolver set, the loader does not fetch external DTDs or entities that
                // the feed refers to.
                doc.XmlResolver = null;
                doc.Load(updatePath);

                XmlNode softNode = doc.SelectSingleNode("//软件更新");
                string softVersion = softNode.SelectSingleNode("版本").InnerText;

                // Any version string other than the built-in one counts as an update, whether it
                // is older or newer.
                if (softVersion != "3.96")
                {
                    // The wait form is closed here so it does not cover the Yes/No prompt; the
                    // caller closes it again afterwards.
                    WaitFormService.Close();
                    if (MessageBox.Show("软件有更新，是否立即更新？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        bool creatTest = false;
                        bool isSuccess = false;
                        // Downloads are tried in order: the primary server, then a mirror host
                        // taken from the mirrorIP app setting on port 8888 with a 2000 argument,
                        // then a third server whose result is not checked.
                        isSuccess = PublicClass.NetDownloadFile("http://download.example/servermanager/most/update/update.exe", Application.StartupPath + "\\update.exe");
                        if (!isSuccess)
                        {
                            creatTest = PublicClass.NetDownloadFile("http://" + System.Configuration.ConfigurationManager.AppSettings["mirrorIP"] + ":8888/update/update.exe", 2000, Application.StartupPath + "\\update.exe", null, null);
                            if (!creatTest)
                            {
                                PublicClass.DownloadFile("http://update.example/most/update/update.exe", Application.StartupPath + "\\update.exe");
                            }
                        }
                        // The updater is started no matter which download attempt succeeded.
                        Process.Start(Application.StartupPath + "\\update.exe");
                        return "已启动更新程序，请按提示完成升级";
                    }
                    else
                    {
                        return "您取消了版本升级";
                    }
                }
                else
                {
                    return "恭喜，您使用的是最新版本！";
                }
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message);
            }
            // This line is reached only after an exception, so the caller's dialog then gets null
            // as its text.
            return null;
        }

        private void CheckUpdate_Load(object sender, EventArgs e)
        {
            //绑定
            bind();
        }

        private void bind()
        {
            this.richcontent.Clear();
            string newVersio = readXmlNode();
            
            // readXmlNode returns an empty string when the node is missing or loading fails, which
            // leaves the box cleared.
            if (newVersio != "")
            {
                // For example, "4.0$a*b" gives newlist {"4.0","a*b"} and the note lines "a" and
                // "b".
                string[] newlist = newVersio.Split('$');
                string[] arry = newlist[1].Split('*');

                this.title2.title = "更新说明  (" + "当前使用版本：" + newlist[0] + ")";
                richcontent.AppendText("快云小助手（会员版）v" + newlist[0] + "说明"+"\n");
                for (int i = 0; i < arry.Length; i++)
                {
                    // Tabs are removed so that indentation from the XML does not show up in the
                    // notes.
                    arry[i] = arry[i].Replace("\t", "");
                    richcontent.AppendText(arry[i] + "\n");
                }
            }
        }

        /// <summary>
        /// 读取更新节点;
        /// </summary>
        public string readXmlNode()
        {
            //读取xml地址
            string updatePath = "http://update.example//update//update.xml";
            //实例化dom
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                //加载更新文件
                doc.Load(updatePath);
                //选择更新节点，<update>
                XmlNode root = doc.SelectSingleNode("//update");
                //选择节点
                if (root != null)
                {
                    //获得内部值
                    string newVersion = root.SelectSingleNode("version").InnerText;
                    string updateMsg = root.SelectSingleNode("msg ").InnerText;

                    // bind splits this string on '$' to get the version and the message back.
                    return newVersion + "$" + updateMsg;
                }
                return "";
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return "";
        }
    }
}
