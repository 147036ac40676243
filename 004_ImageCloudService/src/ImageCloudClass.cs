/*
 * Drives an image acceleration feature on a Windows server. It reads cloud credentials from the
 * settings store, keeps a Windows service registered at this program's executable, makes sure IIS
 * has a redirect capability, and switches acceleration on or off per site. startsubservice bumps a
 * usage counter, then starts setIISRedirect on a background thread guarded by a lock and a static
 * flag. It then records the matching sites as enabled and signals the service with a custom
 * command. stopsubservice deletes marker files under the site path, records the sites as disabled
 * and sends a different command. Counters live in an encrypted XML file read by getXml and written
 * by saveXml, and most results are strings shaped as a code, a vertical bar, then a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Web.Administration;
using System.DirectoryServices;
using Common;
using System.IO;
using System.Xml;
using Model;
using BLL;

namespace ImageCloudService
{
    public static class ImageCloudClass
    {
        /// <summary>
        /// 上传云端名称
        /// </summary>
        public static string randomNameWithCreate(string siteName = "")
        {
            // rdaccKey yields null unless readBind found all three settings, so a null here means
            // credentials are not configured.
            string[] aksk = rdaccKey();
            if (aksk != null)
            {
                // Passes the access key and the secret, and wraps siteName in a one-element array;
                // the string CloudUtil returns is passed back unchanged.
                string retstr = CloudUtil.randomNameWithCreate(aksk[0], aksk[1],new string[]{siteName });
                return retstr;
            }
            else
            {
                // Failure uses the same code|message shape as other results here, with 0 as the
                // code.
                return "0|您还没有登录,不能进行这个操作";
            }
        }
        /// <summary>
        /// Returns the readBind array only when it holds more than two entries. Since readBind
        /// returns either none or exactly three, the result is either the full key, secret and
        /// bucket triple or null.
        /// </summary>
        public static string[] rdaccKey()
        {
            string[] res = readBind();
            if (res.Length > 2)
                return res;
            else
                return null;
        }
        /// <summary>
        /// startsubservice sets this under iisRedirectLock just before it starts the setIISRedirect
        /// thread, and that method clears it in its finally block. While it is true,
        /// startsubservice does not start a second run.
        /// </summary>
        public static bool runiisredirect = false;
        /// <summary>
        /// Cleared at the end of both reSetServicePath overloads, including the early return on
        /// rejected input.
        /// </summary>
        public static bool runresetservicepath = false;
        /// <summary>
        /// Makes the test-and-set of runiisredirect in startsubservice atomic across concurrent
        /// callers.
        /// </summary>
        private static readonly object iisRedirectLock = new object();

        /// <summary>
        /// 检查命令行参数中是否包含命令分隔符等特殊字符
        /// </summary>
        private static bool hasCmdMetaChar(string value)
        {
            // These characters let cmd chain, redirect, escape or expand text, and the values
            // checked here are pasted into command strings passed to PublicClass.Cmd; a null value
            // returns false.
            return value != null && value.IndexOfAny(new char[] { '"', '&', '|', '<', '>', '^', '%', '\r', '\n' }) >= 0;
        }

        /// <summary>
        /// 移动服务工作目录
        /// </summary>
        public static void reSetServicePath()
        {
            // Commands are collected first and handed to PublicClass.Cmd in one call at the end,
            // in the order they are added here.
            List<string> clist = new List<string>();
            // The service's registry key tells whether it is installed and where its executable is
            // currently registered.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\PriletoImageService");
            if (key != null)
            {
                object exepath = key.GetValue("ImagePath");
                if (exepath != null)
                {
                    string serviceexe = exepath.ToString();
                    // Derives the old install folder by removing the executable name, e.g.
                    // C:\old\ImageCloudService.exe becomes C:\old, which then serves as the xcopy
                    // source.
                    string path = serviceexe.Replace("\\ImageCloudService.exe", "");
                    PublicClass.log(path);
                    // A registered path that differs from EXEPATH means the service runs from
                    // another folder. It is stopped, its data and log folders are copied here, its
                    // binPath is repointed at EXEPATH, and it is started again.
                    if (!EXEPATH.Equals(serviceexe))
                    {
                        clist.Add("net stop \"PriletoImageService\"");
                        clist.Add(string.Format(@"xcopy ""{0}\data"" ""{1}"" /S /X /Y", path, DATAPATH));
                        clist.Add(string.Format(@"xcopy ""{0}\log"" ""{1}"" /S /X /Y", path, LOGPATH));
                        clist.Add(string.Format("sc config \"PriletoImageService\" binPath= \"{0}\" start= auto", EXEPATH));
                        clist.Add("net start \"PriletoImageService\"");
                        PublicClass.log(clist[0] + "-2-" + DateTime.Now.ToString());
                    }
                    else
                    {
                        // The service is already registered at this executable, so only a start is
                        // issued.
                        clist.Add("net start \"PriletoImageService\"");
                        PublicClass.log(clist[0] + "-1-" + DateTime.Now.ToString());
                    }
                }
            }
            else
            {
                // No registry key means the service is not installed, so it is created with
                // automatic start and then started.
                clist.Add(string.Format("sc create \"PriletoImageService\" binPath= \"{0}\" start= auto", EXEPATH));
                clist.Add("net start \"PriletoImageService\"");
                PublicClass.log(clist[0] + "-0-" + DateTime.Now.ToString());
            }
            // If the key exists but has no ImagePath value, the list is empty and Cmd receives no
            // commands.
            string ret = PublicClass.Cmd(clist.ToArray());
            // Cleared only after the commands return, so the flag stays set while the service is
            // being moved.
            runresetservicepath = false;
            PublicClass.log(ret);
        }

        /// <summary>
        /// 移动服务工作目录
        /// </summary>
        public static void reSetServicePath(string servicename, string serviceexe)
        {
            // Both values are inserted into cmd command strings below, so any shell metacharacter
            // aborts the whole operation before anything runs.
            if (hasCmdMetaChar(servicename) || hasCmdMetaChar(serviceexe))
            {
                runresetservicepath = false;
                return;
            }
            // The target executable is looked up in the ASP.NET bin directory, not the application
            // base that EXEPATH uses.
            string exepath = System.Web.HttpRuntime.BinDirectory + serviceexe;
            List<string> clist = new List<string>();
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + servicename);
            if (key != null)
            {
                object e = key.GetValue("ImagePath");
                if (e != null)
                {
                    string se = e.ToString();
                    // The old folder is the registered path minus the backslash and executable
                    // name, as in the parameterless overload.
                    string path = se.Replace("\\" + serviceexe, "");
                    // A mismatch triggers the same sequence as the parameterless overload: stop,
                    // copy data and log into DATAPATH and LOGPATH, reconfigure, start.
                    if (!exepath.Equals(se))
                    {
                        clist.Add("net stop \"" + servicename + "\"");
                        clist.Add(string.Format(@"xcopy ""{0}\data"" ""{1}"" /S /X /Y", path, DATAPATH));
                        clist.Add(string.Format(@"xcopy ""{0}\log"" ""{1}"" /S /X /Y", path, LOGPATH));
                        clist.Add(string.Format("sc config \"" + servicename + "\" binPath= \"{0}\" start= auto", exepath));
                        clist.Add("net start \"" + servicename + "\"");
                    }
                    else
                    {
                        // Unlike the parameterless overload, this branch starts the service
                        // through sc rather than net.
                        clist.Add("sc start \"" + servicename + "\"");
                    }
                }
            }
            else
            {
                // Creates the named service at exepath with automatic start when its registry key
                // is absent.
                clist.Add(string.Format("sc create \"" + servicename + "\" binPath= \"{0}\" start= auto", exepath));
                clist.Add("net start \"" + servicename + "\"");
            }
            PublicClass.Cmd(clist.ToArray());
            runresetservicepath = false;
        }

        /// <summary>
        /// 获取绑定的密匙以及bucket名称
        /// string[0]=>Access Key ID;
        /// string[1]=>Secret Access Key;
        /// string[2]=>Bucket Name
        /// </summary>
        /// <returns></returns>
        public static string[] readBind()
        {
            // Stays empty unless all three values are present, so callers see either zero or three
            // entries.
            List<string> retstr = new List<string>();
            try
            {
                // Settings come from the record with ID sys1001. Any exception from the lookup,
                // including one caused by a null record, lands in the empty catch and yields an
                // empty array.
                T_SystemSet info = BLLSystemSetClass.GetEntityByID("sys1001");
                if (!string.IsNullOrEmpty(info.sys_access) && !string.IsNullOrEmpty(info.sys_secret) && !string.IsNullOrEmpty(info.clouduname))
                {
                    retstr.Add(info.sys_access);
                    retstr.Add(info.sys_secret);
                    retstr.Add(info.clouduname);
                }
            }
            catch
            {
            }
            // The order is access key, secret, bucket name, matching the indices that rdaccKey
            // callers read.
            return retstr.ToArray();
        }
        /// <summary>
        /// 为默认网站添加服务器转发模块
        /// </summary>
        /// <param name="obj"></param>
        public static void setIISRedirect(object obj)
        {
            // obj is the working folder for installRewrite; startsubservice passes the application
            // base directory. It is only read on the IIS6 path.
            try
            {

                PublicClass.log("开启云加速");
                // A missing service is installed through reSetServicePath before IIS is touched.
                if (!PublicClass.ServiceIsExistedx("PriletoImageService"))
                {
                    reSetServicePath();
                }
                else
                {
                    // A service that exists but is not running is stopped and started, then given
                    // three seconds before IIS is inspected.
                    if (PublicClass.ServiceIsExistedx("PriletoImageService") && !PublicClass.IsServiceStartx("PriletoImageService"))
                    {
                        string[] cmd = { "net stop \"PriletoImageService\"", "net start \"PriletoImageService\"" };
                        PublicClass.Cmd(cmd);
                        System.Threading.Thread.Sleep(3000);
                    }
                }
                // IIS records its version under this key; if the key is absent, neither IIS branch
                // runs.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"software\microsoft\inetstp");
                if (key != null)
                {
                    // A missing majorversion value defaults to -1 and so falls into the IIS6
                    // branch. For example, 7 or 10 take the ServerManager branch and 6 takes the
                    // metabase branch.
                    int majorversion = Convert.ToInt32(key.GetValue("majorversion", -1));
                    if (majorversion > 6)
                    {
                        PublicClass.log("进入IIS7");
                        bool flag = false;
                        try
                        {
                            using (ServerManager manager = new ServerManager())
                            {
                                Configuration config = manager.GetApplicationHostConfiguration();
                                // Scans the server-wide globalModules list in the applicationHost
                                // configuration for the redirection module.
                                ConfigurationSection globalModulesSection = config.GetSection("system.webServer/globalModules");
                                ConfigurationElementCollection globalModulesCollection = globalModulesSection.GetCollection();

                                foreach (ConfigurationElement filter in globalModulesCollection)
                                {
                                    // flag stays false if the module is absent or if reading the
                                    // configuration throws, and both cases lead to installing the
                                    // feature.
                                    if (filter["name"].ToString() == "HttpRedirectionModule")
                                    {
                                        flag = true;
                                        break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            flag = false;
                            PublicClass.log("加速引发异常：" + ex.Message.ToString());
                        }

                        if (!flag)
                        {
                            // start /w makes the shell wait until the package manager finishes
                            // installing the HTTP Redirection feature; /norestart suppresses a
                            // reboot.
                            string[] cmdstr = { "start /w pkgmgr /norestart /iu:IIS-HttpRedirect" };
                            PublicClass.Cmd(cmdstr);         //启用http重定向模块
                        }

                    }
                    else
                    {
                        PublicClass.log("进入IIS6");
                        try
                        {//IIS6 加载ISAPI
                            // On IIS6 the metabase Filters node lists the installed ISAPI filters;
                            // the loop looks for an IIsFilter entry with the rewrite filter's
                            // name.
                            DirectoryEntry de = new DirectoryEntry("IIS://localhost/W3SVC/Filters");
                            DirectoryEntry rewrite = null;
                            foreach (DirectoryEntry deChild in de.Children)
                            {
                                PublicClass.log("进入循环判断");
                                if (deChild.SchemaClassName == "IIsFilter")
                                {
                                    PublicClass.log("进入循环判断IIsFilter");
                                    if (deChild.Name == "ISAPI_Rewrite")
                                    {
                                        rewrite = deChild;
                                        PublicClass.log("rewrite:" + rewrite.ToString());
                                    }
                                }
                            }
                            // Installation runs only when no such filter exists, so repeated calls
                            // do not reinstall it.
                            if (rewrite == null)
                            {
                                installRewrite(obj.ToString());
                            }
                        }
                        catch (Exception e)
                        {
                            PublicClass.log(e.ToString() + "," + e.StackTrace);

                        }
                    }
                }
            }
            catch (Exception e)
            {
                PublicClass.log(e.ToString() + "," + e.StackTrace);

            }
            finally
            {
                // Runs whatever happened, so startsubservice can launch another setup run later.
                runiisredirect = false;
            }
        }
        /// <summary>
		/// 安装ISAPI
		/// </summary>
		static string installRewrite(string wpath)
        {
            // wpath must end with a backslash, because file and folder names are appended to it
            // directly.
            string path = wpath;
            PublicClass.log("进入判断安装,path:" + path);
            GetIISRewrite(path);
            // GetIISRewrite swallows its own errors, so the presence of the installer file is the
            // only success check. Without that file the method does nothing more and returns an
            // empty string.
            if (File.Exists(path + @"rewrite\ISAPI_Rewrite3_0104.msi"))
            {
                // Changes into wpath so the relative installer path resolves, closes any running
                // mmc.exe, then runs the installer with a basic UI and reboot suppressed, waiting
                // for it to finish.
                string[] cmdstr = { "cd \"" + path + "\"", "taskkill /im \"mmc.exe\" /f", @"start /wait rewrite\ISAPI_Rewrite3_0104.msi /QB REBOOT=Suppress" };
                PublicClass.log(PublicClass.Cmd(cmdstr));
                try
                {//查找注册表
                    object thePath = null; string filepath = null;
                    Microsoft.Win32.RegistryKey key = null;
                    // After installing, the code finds the install folder by scanning uninstall
                    // entries for the filter's display name and trimming the file name off that
                    // entry's DisplayIcon path.
                    Microsoft.Win32.RegistryKey subkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");
                    try
                    {
                        foreach (string item in subkey.GetSubKeyNames())
                        {
                            key = subkey.OpenSubKey(item);
                            thePath = key.GetValue("DisplayName");
                            if (thePath != null)
                            {
                                if (thePath.ToString().Equals("Helicon ISAPI_Rewrite 3"))
                                {
                                    filepath = key.GetValue("DisplayIcon").ToString();
                                    // E.g. C:\Tools\R\app.exe becomes C:\Tools\R.
                                    filepath = filepath.Substring(0, filepath.LastIndexOf(@"\"));
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        PublicClass.log(ex.ToString() + "," + ex.StackTrace);
                        return ex.Message.ToString();
                    }
                    subkey.Close();
                    // No matching entry means the install folder is unknown, so no files are
                    // copied and an explanatory message is returned.
                    if (filepath == null)
                    {
                        PublicClass.log("未找到ISAPI_Rewrite安装目录");
                        return "未找到ISAPI_Rewrite安装目录";
                    }

                    try
                    {//写入文件  
                        // Existing copies of the filter DLL, its snap-in DLL and httpd.conf are
                        // removed and then replaced with the copies from the downloaded package.
                        if (File.Exists(filepath + @"\ISAPI_Rewrite.dll"))
                        {
                            File.Delete(filepath + @"\ISAPI_Rewrite.dll");
                        }
                        if (File.Exists(filepath + @"\ISAPI_RewriteSnapin.dll"))
                        {
                            File.Delete(filepath + @"\ISAPI_RewriteSnapin.dll");
                        }
                        if (File.Exists(filepath + @"\httpd.conf"))
                        {
                            File.Delete(filepath + @"\httpd.conf");
                        }
                        File.Copy(path + @"rewrite\ISAPI_Rewrite.dll", filepath + @"\ISAPI_Rewrite.dll", true);
                        File.Copy(path + @"rewrite\ISAPI_RewriteSnapin.dll", filepath + @"\ISAPI_RewriteSnapin.dll", true);
                        File.Copy(path + @"rewrite\httpd.conf", filepath + @"\httpd.conf", true);
                    }
                    catch (Exception ex)
                    {
                        PublicClass.log(ex.ToString() + "," + ex.StackTrace);
                        return ex.Message;
                    }
                    try
                    {//增加注册;
                        DirectoryEntry iisParentRoot = new DirectoryEntry("IIS://localhost/W3SVC/Filters");
                        DirectoryEntry rewrite = null;
                        foreach (DirectoryEntry deChild in iisParentRoot.Children)
                        {
                            if (deChild.SchemaClassName == "IIsFilter")
                            {
                                if (deChild.Name == "ISAPI_Rewrite")
                                {
                                    rewrite = deChild;
                                }
                            }
                        }
                        // The filter is registered only if absent: it is created under Filters
                        // with its DLL path and description, then appended to the load order.
                        if (rewrite == null)
                        {
                            rewrite = iisParentRoot.Children.Add("ISAPI_Rewrite", "IIsFilter");
                            rewrite.InvokeSet("FilterPath", new object[] { filepath + @"\ISAPI_Rewrite.dll" });
                            rewrite.InvokeSet("FilterDescription", new object[] { "ISAPI_Rewrite v3.0" });
                            rewrite.CommitChanges();
                            object order = iisParentRoot.Properties["FilterLoadOrder"].Value;
                            string loadOrder = order == null ? "" : order.ToString();
                            // Appends to any existing load order, e.g. Compression becomes
                            // Compression, a comma, then the filter name; an empty or missing
                            // value becomes the filter name alone.
                            iisParentRoot.InvokeSet("FilterLoadOrder", new object[] { loadOrder.Length > 0 ? loadOrder + ",ISAPI_Rewrite" : "ISAPI_Rewrite" });
                            iisParentRoot.CommitChanges();
                            // An IIS restart makes the new filter take effect.
                            string[] cmdiisreset = { "iisreset" };
                            PublicClass.Cmd(cmdiisreset);
                        }
                    }
                    catch (Exception ex)
                    {
                        PublicClass.log(ex.ToString() + "," + ex.StackTrace);
                        return ex.Message;
                    }

                }
                catch (Exception ex)
                {
                    PublicClass.log(ex.ToString() + "," + ex.StackTrace);
                    return ex.Message;
                }
            }
            // An empty string means success, or that the installer file was not present.
            return "";
        }
        /// <summary>
        /// 从服务器下载rewrite.zip并解压到程序目录的rewrite目录下
        /// </summary>
        /// <param name="pagpath">文件存放目录</param>
        public static void GetIISRewrite(string pagpath)
        {
            try
            {

                // pagpath needs a trailing backslash, because subpaths are joined to it by plain
                // concatenation.
                if (!Directory.Exists(pagpath))       //检测创建工作目录
                {
                    Directory.CreateDirectory(pagpath);
                }
                // Any earlier rewrite folder and zip are removed so that a fresh copy is
                // downloaded.
                if (Directory.Exists(pagpath + @"rewrite\"))       //检测rewrite目录
                {
                    Directory.Delete(pagpath + @"rewrite\", true);
                }
                if (File.Exists(pagpath + @"rewrite.zip"))        //检测rewrite.zip
                {
                    File.Delete(pagpath + @"rewrite.zip");
                }

                if (!Directory.Exists(pagpath + @"rewrite\") && !File.Exists(pagpath + @"rewrite.zip"))   //判断文件是否存在            
                {
                    bool flag = false;
                    bool flag2 = false;
                    // Downloads the package from the servermanager location that
                    // PublicClass.GetFileUrl resolves, saving it into pagpath.
                    flag2 = PublicClass.NetDownloadFile(PublicClass.GetFileUrl("servermanager", @"most/rewrite.zip"), pagpath + @"rewrite.zip");

                    // Unpacks the archive into the rewrite subfolder that installRewrite reads
                    // from. The zip is deleted only when unpacking reports success, and a failed
                    // delete is ignored.
                    bool jiyajieya = ZipClass.UnZip(pagpath + @"rewrite.zip", pagpath + @"rewrite\");
                    if (jiyajieya)
                    {
                        try
                        {
                            File.Delete(pagpath + @"rewrite.zip");
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("下载伪静态异常,异常原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 操作网站是否启用云加速
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="status"></param>
        public static void setSiteConfig(string imagePath, int status)
        {
            try
            {
                // Every site whose record matches imagePath is updated; if nothing matches, the
                // store is left unchanged.
                List<T_Site> allSites = BLLSiteClass.GetSiteBySitePath(imagePath);
                if (allSites.Count > 0)
                {
                    foreach (T_Site info in allSites)
                    {
                        // Status 1 enables; any other value, not only 0, writes the disabled pair
                        // of values.
                        if (status == 1)
                        {
                            info.isicc = "true";
                            info.iccs = "已开启";
                        }
                        else
                        {
                            info.isicc = "false";
                            info.iccs = "未开启";
                        }
                        // Each site is saved separately. An exception stops the loop, leaving the
                        // sites saved before it updated, and is only logged.
                        BLLSiteClass.ModifySite(info);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("设置网站加速信息异常：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Increments one comma-separated counter list stored in the XML file: num picks the slot
        /// for getXml and saveXml, and start is the zero-based index to bump.
        /// </summary>
        public static void setClick(int num, int start)
        {
            // An empty result means the file or its root node could not be read, and nothing is
            // written.
            string click = getXml(num);
            if (click != "")
            {
                string[] day = click.Split(',');
                int[] dayints = stringToInt(day);
                // E.g. stored 0,0,0,0,0,0,0,0,5 with start 8 becomes 0,0,0,0,0,0,0,0,6. The list
                // needs at least start+1 integer entries.
                dayints[start] = dayints[start] + 1;
                click = "";
                for (int i = 0; i < dayints.Length; i++)
                {
                    click += dayints[i] + ",";
                }
                // Drops the trailing comma that the loop adds, before the list is encrypted and
                // saved.
                saveXml(num, click.Substring(0, click.Length - 1));
            }
        }
        /// <summary>
        /// 存入指定的xml文件
        /// </summary>
        /// <param name="num"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string saveXml(int num, string content)
        {
            // Writes one encrypted value into statistical.xml, which must already contain the
            // target element; returns null on success or the exception message on failure.
            XmlDocument xml = new XmlDocument();
            try
            {
                // The file name is relative, so it resolves against the process's current
                // directory.
                xml.Load("statistical.xml");
                XmlNode node = null;
                // num 1 to 8 selects the element; any other num saves the file unchanged. Slot 9,
                // detail, can only be read, through getXml.
                switch (num)
                {
                    case 1:
                        node = xml.SelectSingleNode(@"//click");
                        node.InnerText = DESEncrypt.Encrypt(content, "CHANGEME");
                        break;
                    case 2:
                        node = xml.SelectSingleNode(@"//use");
                        node.InnerText = DESEncrypt.Encrypt(content, "CHANGEME");
                        break;
                    case 3:
                        node = xml.SelectSingleNode(@"//boo");
                        node.InnerText = DESEncrypt.Encrypt(content, "CHANGEME");
                        break;
                    case 4:
                        node = xml.SelectSingleNode(@"//browser");
                        node.InnerText = DESEncrypt.Encrypt(content, "CHANGEME");
                        break;
                    case 5:
                        node = xml.SelectSingleNode(@"//bktname");
                        node.InnerText = DESEncrypt.Encrypt(content, "CHANGEME");
                        break;
                    case 6:
                        node = xml.SelectSingleNode(@"//folder");
                        node.InnerText = DESEncrypt.Encrypt(content, "CHANGEME");
                        break;
                    case 7:
                        node = xml.SelectSingleNode(@"//day");
                        node.InnerText = DESEncrypt.Encrypt(content, "CHANGEME");
                        break;
                    case 8:
                        node = xml.SelectSingleNode(@"//time");
                        node.InnerText = DESEncrypt.Encrypt(content, "CHANGEME");
                        break;
                }
                xml.Save("statistical.xml");
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Every entry is parsed with Int32.Parse, so a non-numeric or blank entry throws
        /// FormatException.
        /// </summary>
        public static int[] stringToInt(string[] arrs)
        {
            int[] brr = new int[arrs.Length];
            for (int i = 0; i < arrs.Length; i++)
            {
                brr[i] = Int32.Parse(arrs[i]);
            }
            return brr;
        }
        /// <summary>
        /// Reads and decrypts one value from statistical.xml; slot 9 is returned as plain text
        /// without decryption.
        /// </summary>
        public static string getXml(int num)
        {
            string file = "statistical.xml";
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                xmldoc.Load(file);
                // All values are child elements of the statistical node; without that node the
                // method falls through to return an empty string.
                XmlNode xmlnode = xmldoc.SelectSingleNode(@"//statistical");
                if (xmlnode != null)
                {
                    string xmlstr = null;
                    switch (num)
                    {
                        case 1:
                            xmlstr = DESEncrypt.Decrypt(xmlnode.SelectSingleNode(@"click").InnerText, "CHANGEME");
                            break;
                        case 2:
                            xmlstr = DESEncrypt.Decrypt(xmlnode.SelectSingleNode(@"use").InnerText, "CHANGEME");
                            break;
                        case 3:
                            xmlstr = DESEncrypt.Decrypt(xmlnode.SelectSingleNode(@"boo").InnerText, "CHANGEME");
                            break;
                        case 4:
                            xmlstr = DESEncrypt.Decrypt(xmlnode.SelectSingleNode(@"browser").InnerText, "CHANGEME");
                            break;
                        case 5:
                            xmlstr = DESEncrypt.Decrypt(xmlnode.SelectSingleNode(@"bktname").InnerText, "CHANGEME");
                            break;
                        case 6:
                            xmlstr = DESEncrypt.Decrypt(xmlnode.SelectSingleNode(@"folder").InnerText, "CHANGEME");
                            break;
                        case 7:
                            xmlstr = DESEncrypt.Decrypt(xmlnode.SelectSingleNode(@"day").InnerText, "CHANGEME");
                            break;
                        case 8:
                            xmlstr = DESEncrypt.Decrypt(xmlnode.SelectSingleNode(@"time").InnerText, "CHANGEME");
                            break;
                        case 9:
                            xmlstr = xmlnode.SelectSingleNode(@"detail").InnerText;
                            break;
                    }
                    // A num outside 1 to 9 returns null rather than an empty string.
                    return xmlstr;
                }
            }
            catch
            {
            }
            // Reached when the root node is absent, or when loading, lookup or decryption throws.
            return "";
        }
        /// <summary>
        /// 开启子服务
        /// </summary>
        public static string startsubservice(string path)
        {
            // Every call bumps entry 8 of the counter list in slot 2, before any other work.
            setClick(2, 8);
            lock (iisRedirectLock)
            {
                if (!runiisredirect)
                {
                    runiisredirect = true;
                    // The IIS setup runs on its own thread, so this method returns without waiting
                    // for it. The flag is set before the thread starts, so a concurrent call
                    // cannot start another run.
                    System.Threading.Thread iissetthread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ImageCloudClass.setIISRedirect));
                    iissetthread.Start(AppDomain.CurrentDomain.BaseDirectory);
                }
            }
            try
            {
                PublicClass.log("1|正在玩命加速中...");
                setSiteConfig(path, 1);
                using (System.ServiceProcess.ServiceController servicecontroller = new System.ServiceProcess.ServiceController("PriletoImageService"))
                {
                    // A custom command cannot be delivered to a stopped service, so the command is
                    // sent only in other states; the site records are already updated either way.
                    if (!servicecontroller.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped))
                    {
                        // Codes from 128 to 255 reach the service as custom commands through its
                        // OnCustomCommand handler.
                        servicecontroller.ExecuteCommand(130);
                    }
                    servicecontroller.Close();
                    servicecontroller.Dispose();
                }
                // The message says acceleration is in progress, because the IIS setup thread may
                // still be running.
                return "1|正在玩命加速中...";
            }
            catch (Exception ex)
            {
                PublicClass.log(ex + "," + ex.StackTrace);
                return @"0|" + ex.Message;
            }
        }
        /// <summary>
        /// path must be at least two characters long and begin with a drive letter and colon.
        /// </summary>
        public static string stopsubservice(string path)
        {
            // path is inserted into cmd strings, so a shell metacharacter rejects the request
            // before anything runs.
            if (hasCmdMetaChar(path))
            {
                return "0|路径包含非法字符";
            }
            // cmd's cd does not switch drives without /d, so the drive prefix (D: from D:\site) is
            // issued first. DEL with /S, /F, /Q and /A then removes every matching file in all
            // subfolders, read-only and hidden ones included, without prompting.
            string[] cmd = {path.Substring(0, 2), "cd \"" + path + "\"",//切换目录
                "DEL .imgacc /F /S /Q /A"//删除目录及子目录中的.imgacc文件
            };
            PublicClass.Cmd(cmd);
            string[] cmd2 = { path.Substring(0, 2), "cd \"" + path + "\"",//切换目录                
                 "DEL .htaccess /F /S /Q /A"//删除目录及子目录中的.htaccess文件
            };
            PublicClass.Cmd(cmd2);

            try
            {
                setSiteConfig(path, 0);
                using (System.ServiceProcess.ServiceController servicecontroller = new System.ServiceProcess.ServiceController("PriletoImageService"))
                {
                    // This command is sent unconditionally, unlike in startsubservice. If the
                    // service is not running, the exception is caught and returned as a 0 result.
                    servicecontroller.ExecuteCommand(140);
                    servicecontroller.Close();
                    servicecontroller.Dispose();
                }
                return "1|已停止加速";
            }
            catch (Exception ex)
            {
                PublicClass.log(ex + "," + ex.StackTrace);
                return @"0|" + ex.Message;
            }
        }
        /// <summary>
        /// 数据目录
        /// </summary>
        public static string DATAPATH = AppDomain.CurrentDomain.BaseDirectory + "data";
        /// <summary>
        /// 日志目录
        /// </summary>
        public static string LOGPATH = AppDomain.CurrentDomain.BaseDirectory + "log";
        /// <summary>
        /// 服务程序路径
        /// </summary>
        public static string EXEPATH = AppDomain.CurrentDomain.BaseDirectory + @"ImageCloudService.exe";
    }
}
