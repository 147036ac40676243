/*
 * Shows the Nginx sites in a grid and keeps a cached list of them in nginxpro.xml in the
 * application's startup folder. On load it finds the Nginx folder from the running nginx process
 * or a default path, finds the site root through NewAddSite.selectnginxconf, and binds the grid to
 * entries read from the XML; the XML is built from the site root's subfolders if it does not exist
 * yet. Sync reconciles three sources: the site root's subfolders, the .conf files in
 * conf\vhosts_conf, and the XML entries. ngpath and cfpath are set in Load and read by every
 * handler; they stay empty when no Nginx is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Model;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace NewSetup
{
    public partial class NginxManaForm : Form
    {
        /// <summary>
        /// Environment root on the drive chosen in the constructor, ending with a backslash.
        /// </summary>
        public string path=string.Empty;  //环境路径
        /// <summary>
        /// Default location of nginx.exe, checked in Load before any process lookup.
        /// </summary>
        public string nginxpath = string.Empty;  //ngix默认安装路径  
        /// <summary>
        /// Nginx install folder set in Load; an empty value means none was found, and the button
        /// handlers check for that.
        /// </summary>
        public string ngpath = string.Empty;  //ngix安装路径  
        /// <summary>
        /// Site root folder whose subfolders are the sites; a result of "html" from selectnginxconf
        /// is resolved to ngpath\html.
        /// </summary>
        public string cfpath = string.Empty;  //ngix配置文件夹路径
        /// <summary>
        /// Used only to look up the running nginx executable's path.
        /// </summary>
        PublicClass pc = new PublicClass();
       
        public NginxManaForm()
        {
            InitializeComponent();
            // Only the first character of getDisk's result is kept as the drive letter; e.g.
            // "D..." gives path "D:\webroot\zzidcconf\" and nginxpath
            // "D:\webroot\zzidcconf\nginx-1.10.2\nginx.exe".
            path = PublicClass.getDisk().Substring(0, 1);
            path += ":\\webroot\\zzidcconf\\";
            nginxpath = path + "nginx-1.10.2\\nginx.exe";
        }

        private void NginxManaForm_Load(object sender, EventArgs e)
        {
            btnmodpord.Enabled = true;
            // Checks the default path and the same path on drive C: (the first two characters
            // swapped for "C:"); only when neither exists and no nginx process runs are all four
            // buttons disabled and loading stopped.
            if (File.Exists(nginxpath) == false && File.Exists(nginxpath.Replace(nginxpath.Substring(0, 2), "C:")) == false)
            {
                if (Process.GetProcessesByName("nginx").Length <= 0)
                {
                    btnsync.Enabled = false;
                    btnRestart.Enabled = false;
                    btnmodpord.Enabled = false;
                    BtnNewAdd.Enabled = false;
                    return;
                }
            }
            // A running process wins over the default: its executable path is cut at the last
            // backslash, e.g. "D:\x\nginx-1.10.2\nginx.exe" gives "D:\x\nginx-1.10.2".
            if (Process.GetProcessesByName("nginx").Length > 0)
            {
                string temppath = pc.getProcessPath("nginx");
                ngpath = temppath.Substring(0, temppath.LastIndexOf("\\"));
            }
            else
            {
                // Without a running process the folder is built from the constructor's drive, even
                // when nginx.exe was found only on C:.
                ngpath = path + "nginx-1.10.2";
            }
           
           cfpath = NewAddSite.selectnginxconf(ngpath);
           // "html" is a relative name, so it is placed under the install folder to get a usable
           // path.
           if (cfpath == "html")
           {
               cfpath = ngpath + "\\html";
           }

            lbpath.Text = ngpath;
            ProjectList();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void ProjectList()
        {
            // Turned off so only the designer's columns show, filled through their
            // DataPropertyName.
            dgwProjectList.AutoGenerateColumns = false;
            // Each call rebuilds the grid from the XML file, so every action that changes sites
            // calls this afterwards.
            dgwProjectList.DataSource = GetNginxsiteList(ngpath);
        }
        /// <summary>
        /// 获取Nginx站点列表
        /// </summary>
        /// <param name="ngpath"></param>
        /// <returns></returns>
        public List<ProjectList> GetNginxsiteList(string ngpath)
        {
            List<ProjectList> list = new List<ProjectList>();
            try
            {
                //判断xml是否存在，如果不存在则生成
                bool flag = System.IO.File.Exists(Application.StartupPath + "\\nginxpro.xml");
                // The XML is generated only when missing; afterwards it is read as is and only
                // sync, add, edit and delete change it. Any exception yields an empty list.
                if (flag == false)
                {
                    setnginxxml(ngpath);
                }
                list = readnginxxml();
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// 配置文件读取为xml
        /// </summary>
        public void setnginxxml(string serpath)
        {
            List<string> list = new List<string>();
            try
            {
                // One port is read from the Nginx configuration and written into every generated
                // entry.
                string ngport = NewAddSite.selectnginxport(serpath);
                string crpath = NewAddSite.selectnginxconf(serpath);
                if (crpath == "html")
                {
                    crpath = serpath + "\\html";
                }
                //搜索站点目录内的文件夹名称
                //1.创建出DirectoryInfo的对象
                DirectoryInfo dir = new DirectoryInfo(crpath + "\\");
                // Only top-level subfolders are taken; each one becomes a site entry named after
                // the folder.
                DirectoryInfo[] files = dir.GetDirectories("*.*", SearchOption.TopDirectoryOnly);   //获取上一级目录下的所有子文件夹

                //创建xml类表
                XmlDocument doc = new XmlDocument();
                //添加声明
                XmlNode node = doc.CreateXmlDeclaration("1.0", "utf-8", "");
                doc.AppendChild(node);
                //添加根目录元素
                XmlElement root = doc.CreateElement("WebProList");
                // The port is also stored on the root element as serport.
                root.SetAttribute("serport", ngport);
                doc.AppendChild(root);
                //常见子节点（其父节点为root）
                XmlNode root2 = doc.SelectSingleNode("WebProList");

                foreach (DirectoryInfo file in files)
                {
                    string wname = file.Name;
                    #region 配置文件xml

                    XmlElement content = doc.CreateElement("WebProNode");
                    content.SetAttribute("proname", wname);
                    // Generated entries get default values: domain "localhost:port", empty FTP
                    // fields and a fixed phpver of "php5.2".
                    content.SetAttribute("prodns", "localhost:" + ngport);
                    content.SetAttribute("proport", ngport);
                    content.SetAttribute("propath", crpath + "\\" + wname);
                    content.SetAttribute("ftptype", "");
                    content.SetAttribute("ftppwd", "");
                    content.SetAttribute("phpver", "php5.2");
                    root2.AppendChild(content);

                    #endregion
                }
                // Overwrites any existing file; on an exception the message is shown and no file
                // is saved, so the next load tries to generate it again.
                doc.Save(Application.StartupPath + "\\nginxpro.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
         /// <summary>
        /// 读取xml
        /// </summary>
        /// <returns></returns>
        public List<ProjectList> readnginxxml()
        {
            List<ProjectList> list = new List<ProjectList>();
            // Row numbers start at 1 and follow document order; they are recomputed on every read,
            // not stored.
            int i = 1;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Application.StartupPath + "\\nginxpro.xml");
                XmlNode root = xmlDoc.SelectSingleNode("//WebProList");
                XmlElement root2 = (XmlElement)root;
                // Every child node is cast to XmlElement; any failure ends the loop and the catch
                // returns the entries read so far, so a missing file gives an empty list.
                XmlNodeList nodeList = root.ChildNodes;
                foreach (XmlNode nodeson in nodeList)
                {
                    XmlElement xml = (XmlElement)nodeson;
                    ProjectList pm = new ProjectList();
                    #region 读取xml
                    pm.proNum = i.ToString();
                    pm.proName = xml.GetAttribute("proname");
                    string prodns = xml.GetAttribute("prodns");
                    pm.proDns = prodns;
                    pm.proPort = xml.GetAttribute("proport");
                    pm.proPath = xml.GetAttribute("propath");
                    pm.ftpType = xml.GetAttribute("ftptype");
                    pm.ftpPwd = xml.GetAttribute("ftppwd");
                    i++;
                    #endregion
                    list.Add(pm);
                }
            }
            catch
            {
            }

            return list;
        }
        /// <summary>
        /// 同步按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsync_Click(object sender, EventArgs e)
        {
            // An empty ngpath means Load found no Nginx, so nothing is synced.
            if (string.IsNullOrEmpty(ngpath) == false)
            {
                // Creates an empty vhosts.conf when none exists before the sync runs.
                if (File.Exists(ngpath + "\\conf\\vhosts.conf") == false)
                {
                    using (FileStream fs = new FileStream(ngpath + "\\conf\\vhosts.conf", FileMode.Create))
                    {
                        fs.Flush();
                        fs.Close();
                    }
                }
                if (string.IsNullOrEmpty(cfpath) == false)
                {
                    string msg = syncnginxxml(cfpath, ngpath);
                    // The grid is reloaded only on the success text; any other text is an
                    // exception message from the sync and is shown as it is.
                    if (msg == "同步成功")
                    {
                        ProjectList();
                    }
                    MessageBox.Show(msg);
                }
            }
            else
            {
                MessageBox.Show("您还未安装Nginx", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// 配置文件同步至xml
        /// </summary>
        /// <param name="sitepath"></param>
        /// <param name="serpath"></param>
        public string syncnginxxml(string sitepath, string serpath)
        {
            try
            {
                // The XML snapshot is taken before any change, and the later passes compare
                // against this copy, not the file.
                List<ProjectList> listxml = readnginxxml();
                //获取nginx项目名称列表
                List<string> getDirlist = getNginxList(sitepath);
                //比对conf
                List<string> getconflist = getNginxconfList(serpath);
                bool bl = false;
                // First pass: every site folder without a .conf of the same name gets one created
                // with empty defaults; bl records that the conf list must be read again.
                for (int i = 0; i < getDirlist.Count; i++)
                {
                    //比对conf,设置大致的conf
                    bool bl3 = false;
                    for (int m = 0; m < getconflist.Count; m++)
                    {
                        if (getDirlist[i] == getconflist[m])
                        {
                            bl3 = true;
                            break;
                        }
                    }
                    if (bl3 == false)
                    {
                        NewAddSite.crtnginxconf(serpath, getDirlist[i], "", "", "");//默认值

                        bl = true;
                    }
                }
                if (bl == true)
                {
                    // Re-read so the confs created above take part in the second pass.
                    getconflist = getNginxconfList(serpath);
                }

                // Second pass: each conf name is matched to an XML entry by proName.
                for (int i = 0; i < getconflist.Count; i++)
                {
                    bool bl4 = false;
                    for (int m = 0; m < listxml.Count; m++)
                    {
                        if (getconflist[i] == listxml[m].proName)
                        {
                            bl4 = true;
                            string txt2 = getnginxnode(serpath, getconflist[i]);
                            if (string.IsNullOrEmpty(txt2) == false)
                            {
                                string[] txt3 = txt2.Split(',');
                                // txt3 is "name,path,port" from getnginxnode; the entry is
                                // rewritten only when the port or path changed. A custom domain is
                                // kept, but an empty or localhost domain is rebuilt, e.g.
                                // "localhost:80" with conf port 8080 becomes "localhost:8080".
                                if (listxml[m].proPort != txt3[2] || listxml[m].proPath != txt3[1])
                                {
                                    NewAddSite.appendnginxxml(getconflist[i], (string.IsNullOrEmpty(listxml[m].proDns) || listxml[m].proDns.Contains("localhost:")) ? "localhost:" + txt3[2] : listxml[m].proDns, txt3[2], txt3[1], listxml[m].ftpType, listxml[m].ftpPwd, null);
                                }
                            }
                            break;
                        }
                    }
                    // A conf with no XML entry gets a new entry; if the conf gives no server data
                    // the entry is added with empty fields.
                    if (bl4 == false)
                    {
                        string txt2 = getnginxnode(serpath, getconflist[i]);
                        if (string.IsNullOrEmpty(txt2) == false)
                        {
                            string[] txt3 = txt2.Split(',');
                            NewAddSite.appendnginxxml(getconflist[i], "localhost:" + txt3[2], txt3[2], txt3[1], "", "", null);
                        }
                        else
                        {
                            NewAddSite.appendnginxxml(getconflist[i], "", "", "", "", "", null);
                        }
                    }
                }
                //遍历xml
                foreach (ProjectList pro in listxml)
                {
                    // Third pass: entries in the snapshot whose name matches no site folder are
                    // removed from the XML; their conf files are left in place.
                    if (getDirlist.Contains(pro.proName) == false)
                    {
                        DelnginxXml(pro.proName);
                    }
                }
                return "同步成功";
            }
            catch (Exception e)
            {
                // Any exception from the passes is returned as the message, so the caller shows it
                // and skips the reload.
                return e.Message;
            }
        }

        /// <summary>
        /// 删除nginx的xml
        /// </summary>
        /// <param name="dirName"></param>
        public void DelnginxXml(string dirName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Application.StartupPath + "\\nginxpro.xml");
                // Every entry whose proname matches is removed, and the file is saved even when
                // nothing matched.
                XmlNodeList xList = xmlDoc.SelectSingleNode("WebProList").ChildNodes;
                foreach (XmlNode xn in xList)
                {
                    XmlElement xe = (XmlElement)xn;
                    if (xe.GetAttribute("proname") == dirName)//如果找到
                    {
                        xn.ParentNode.RemoveChild(xn);
                    }
                }
                xmlDoc.Save(Application.StartupPath + "\\nginxpro.xml"); //保存。
            }
            catch
            {
                // Rethrown so the caller's own catch shows or returns the message.
                throw;
            }
        }

        /// <summary>
        /// 根据站点主目录来获取nginx
        /// </summary>
        /// <param name="sitepath"></param>
        /// <returns></returns>
        public List<string> getNginxList(string sitepath)
        {
            List<string> list = new List<string>();
            try
            {
                //搜索站点目录内的文件夹名称
                //1.创建出DirectoryInfo的对象
                DirectoryInfo dir = new DirectoryInfo(sitepath + "\\");
                // Only names of direct subfolders; a missing or unreadable folder gives an empty
                // list.
                DirectoryInfo[] files = dir.GetDirectories("*.*", SearchOption.TopDirectoryOnly);   //获取上一级目录下的所有子文件夹
                foreach (DirectoryInfo file in files)    //对上一级目录下所有子文件夹进行迭代
                {
                    string dirfoldername = file.Name;
                    list.Add(dirfoldername);
                }
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// 获取nginx的conf列表
        /// </summary>
        /// <param name="serpath"></param>
        /// <returns></returns>
        public List<string> getNginxconfList(string serpath)
        {
            List<string> list = new List<string>();
            try
            {
                //搜索vhosts_conf文件夹内的conf文件名称
                //1.创建出DirectoryInfo的对象
                DirectoryInfo dir = new DirectoryInfo(serpath + "\\conf\\vhosts_conf");
                FileInfo[] files = dir.GetFiles("*.conf");   //获取该目录下的所有conf文件
                foreach (FileInfo file in files)    //对该目录下所有conf文件进行迭代
                {
                    string dirfoldername = file.Name;
                    // The name is cut at the last dot, e.g. "site.a.conf" gives "site.a".
                    list.Add(dirfoldername.Substring(0, dirfoldername.LastIndexOf(".")));
                }
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// 读取站点conf中的路径和端口
        /// </summary>
        /// <param name="confpath"></param>
        /// <param name="sitename"></param>
        /// <returns></returns>
        public string getnginxnode(string confpath, string sitename)
        {
            // Splitting on "\n" alone leaves a trailing "\r" on each line of a CRLF file, which
            // the root-path parsing below depends on.
            string conffile = confpath + "\\conf\\vhosts_conf\\" + sitename + ".conf";
            StreamReader objReader = new StreamReader(conffile);
            string sLine = objReader.ReadToEnd();
            objReader.Close();

            string[] file_array = sLine.Split("\n".ToCharArray());
            for (int i = 0; i < file_array.Length; i++)
            {
                if (!string.IsNullOrEmpty(file_array[i]))
                {
                    string strone = file_array[i].Substring(0, 1);
                    // Lines starting with "#" or containing "#" anywhere are skipped.
                    if (strone != "#" && file_array[i].Contains("#") == false)
                    {
                        if (file_array[i].Contains("server_name "))
                        {
                            // Expects the listen line directly above server_name and the root line
                            // two lines below. The path is the text between the first quote and
                            // the closing quote before ";\r", with slashes turned to backslashes,
                            // e.g. `root "D:/web/a";` gives D:\web\a.
                            string crpath = file_array[i + 2];
                            crpath = crpath.Substring(crpath.IndexOf("\"") + 1, crpath.IndexOf("\";\r") - crpath.IndexOf("\"") - 1).Replace("/", "\\");
                            string sname = file_array[i - 1];
                            // Takes the text from 7 characters after "listen" ("listen" plus one
                            // space) up to the first ";", trimmed, e.g. "listen 8080;" gives
                            // "8080".
                            sname = sname.Substring(sname.IndexOf("listen") + 7, sname.IndexOf(";") - sname.IndexOf("listen") - 7).Trim();
                            return sitename + "," + crpath + "," + sname;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            // Null when no uncommented server_name line is found; callers treat a null or empty
            // result as no data.
            return null;
        }
       
        /// <summary>
        /// 重启nginx服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRestart_Click(object sender, EventArgs e)
        {
            // Needs both the install folder and the site root; a result of "0" is reported as
            // success and any other text is shown as the error.
            if (string.IsNullOrEmpty(ngpath) == false && string.IsNullOrEmpty(cfpath) == false)
            {
                string msg = NewAddSite.restartNginx(ngpath);
                if (msg == "0")
                {
                    MessageBox.Show("nginx服务重启成功！");
                }
                else
                {
                    MessageBox.Show(msg);
                }
            }
            else
            {
                MessageBox.Show("您还未安装Nginx", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
  
        /// <summary>
        /// 新增站点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNewAdd_Click(object sender, EventArgs e)
        {
            // The list is reloaded after the dialog closes, whatever the dialog did.
            NewAddSite addsite = new NewAddSite(1, ngpath, "");
            addsite.ShowDialog();
            ProjectList();
        }
    
        /// <summary>
        /// 绑定cell点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgwProjectList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is a header click and is ignored.
                if (dgwProjectList.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // An exact type check, so only the link columns (domain, path, edit, delete)
                    // react to clicks.
                    if (dgwProjectList.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewLinkColumn))//判断是否是linkcolumn
                    {
                        string strColumnName = this.dgwProjectList.Columns[e.ColumnIndex].Name;
                        //如果点击修改或者删除导入当前用户信息
                        string proname = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proName"].Value.ToString().Trim();
                        string prodns = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proDns"].Value.ToString().Trim();
                        string proport = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["proPort"].Value.ToString().Trim();
                        string propath = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["propath"].Value.ToString().Trim();
                        string dbpwd = dgwProjectList.Rows[dgwProjectList.CurrentRow.Index].Cells["ftppwd"].Value.ToString().Trim();

                        string prourl = "localhost:" + proport;
                        if (string.IsNullOrEmpty(prodns) == false && prodns.Contains("localhost:") == false)
                        {
                            if (prodns.Contains(","))
                            {
                                prourl = prodns.Split(',')[0];
                            }
                            else
                            {
                                prourl = prodns;
                            }
                        }
                        if (strColumnName == "proDns")//点击列名称链接跳转到该网站
                        {
                            if (prourl.Contains("localhost"))
                            {
                                System.Diagnostics.Process.Start("http://"+prourl+"/");
                            }
                            else
                            {
                                System.Diagnostics.Process.Start("http://" + prourl + ":"+proport+"/");
                            }
                        }
                        if (strColumnName == "propath")
                        {
                            // Starting a folder path opens it in the shell's file browser.
                            Process.Start(propath);
                        }
                        else if (strColumnName == "btnmod")//修改站点
                        {
                            // A localhost-form domain is passed as empty so the edit dialog shows
                            // no custom domain.
                            if (prodns.Contains("localhost:"))
                            {
                                prodns = "";
                            }
                            NewAddSite addsite = new NewAddSite(1, ngpath, "", proname, dbpwd, propath, proport, prodns);
                            addsite.ShowDialog();
                            ProjectList();
                        }
                        else if (strColumnName == "btndel")//删除文件
                        {
                            if (MessageBox.Show("您确认要删除该站点吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // After confirmation the site folder is deleted recursively, then
                                // its XML entry and its conf file are removed and the list
                                // reloaded.
                                DirectoryInfo parDir = new DirectoryInfo(propath);
                                if (parDir.Exists)
                                {
                                    DirectoryInfo[] dirs = parDir.GetDirectories(); //得到所有子目录   
                                    foreach (DirectoryInfo dir in dirs)
                                    {
                                        dir.Delete(true);
                                    }
                                    parDir.Delete(true);
                                }
                                DelnginxXml(proname);
                                removenginxnode(ngpath, proname);
                                ProjectList();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);//弹出有且只有一个确认按钮的消息框 
            }
        }

        /// <summary>
        /// 删除vhost文件
        /// </summary>
        /// <param name="confpath"></param>
        /// <param name="sitename"></param>
        public void removenginxnode(string confpath, string sitename)
        {
            // File.Delete does not throw when the file is already missing.
            string conffile = confpath + "\\conf\\vhosts_conf\\" + sitename + ".conf";
            File.Delete(conffile);
        }

        private void btnmodpord_Click(object sender, EventArgs e)
        {
            ModNginxPort mnt = new ModNginxPort(ngpath);
            mnt.ShowDialog();
            // Nginx is restarted and the list reloaded only when the dialog reports success
            // through state; the restart result is ignored here.
            if (mnt.state == true)
            {
                NewAddSite.restartNginx(ngpath);
                ProjectList();
            }
        }


    }
}
