/*
 * Provides helper operations built around the single configuration record "sys1001": reading the
 * bound cloud account, checking login and SSL binding, opening the service page, restoring a site
 * from an archive and listing cloud database backups. Most methods read that record through
 * BLLSystemSetClass. readBindUser packs the access key, secret and cloud user name into one string
 * that getBkt splits again, and getBkt runs UserIsExists before any other cloud request. Most
 * results come back as display strings, with failures logged through PublicClass.log or turned
 * into fixed messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Model;
using Common;
using System.Security.Cryptography;
using System.DirectoryServices;
using DAL;
using System.Net.Sockets;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace BLL
{
    /// <summary>
    /// 获取系统信息类
    /// </summary>
    public class GetSysClass
    {
        private PublicClass pc = new PublicClass();

        /// <summary>
        /// 得到系统配置列表
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_SystemSet> GetSysData()
        {
            try
            {
                //读取系统配置文件，获取服务名、账户名和密码
                Model.T_SystemSet system = BLLSystemSetClass.GetEntityByID("sys1001");
                // The list always holds exactly one entry; if the lookup returns null, that entry
                // is null rather than the list being empty.
                List<Model.T_SystemSet> itemList = new List<Model.T_SystemSet>();
                itemList.Add(system);
                return itemList;
            }
            catch (Exception ex)
            {
                PublicClass.log("返回站点列表时：" + ex.Message);
                // A null return here means the read threw, which callers must tell apart from a
                // one-item list.
                return null;
            }
        }

        /// <summary>
        /// 读取绑定到本地的账号
        /// </summary>
        /// <returns></returns>
        public static string readBindUser()
        {
            string result = "";
            try
            {
                // If the record is missing, the property access below throws, the empty catch
                // swallows it, and the result stays "".
                T_SystemSet system = BLLSystemSetClass.GetEntityByID("sys1001");
                if (!string.IsNullOrEmpty(system.sys_access) && !string.IsNullOrEmpty(system.sys_secret) && !string.IsNullOrEmpty(system.clouduname))
                {
                    // Format "access;secret;username", which getBkt splits on ';' by position, so
                    // none of the three values may contain ';'.
                    result = system.sys_access + ";" + system.sys_secret + ";" + system.clouduname;
                }
            }
            catch (Exception) { }
            return result;
        }

        /// <summary>
        /// 更换站点目录
        /// </summary>
        /// <returns></returns>
        public static string ReplaceFile(string filename, string newfilepath)
        {
            PublicClass.setClick(2, 10);
            try
            {
                string sitepath = "";
                PublicClass p = new PublicClass();
                // When the IIS web service is running, the physical path comes from the live IIS
                // configuration; otherwise it comes from the stored site record.
                bool isStart = p.IsServiceStart("W3SVC");
                if (isStart)
                {
                    string siteid = PublicClass.GetWebSiteNum(filename);
                    // The site number found by name addresses the site's node under the local
                    // W3SVC metabase path.
                    using (DirectoryEntry deSite = new DirectoryEntry(string.Format("IIS://localhost/w3svc/{0}", siteid)))
                    {
                        //获知站点物理路径
                        sitepath = DalSiteClass.GetWebsitePhysicalPath(deSite);
                    }
                }
                else
                {
                    T_Site st = BLLSiteClass.GetSiteBySName(filename);
                    // With no stored record, sitepath stays "" and the archive is still passed to
                    // UnZip with that empty target.
                    if (st != null)
                    {
                        sitepath = st.sitepath;
                    }
                }
                //将压缩包进行解压到站点目录
                bool iszip = ZipClass.UnZip(newfilepath, sitepath);
                if (iszip)
                {
                    return "还原成功";
                }
                else
                {
                    return "还原失败";
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods here, errors are not logged; the exception text is
                // returned in place of the status message.
                return ex.Message;
            }
        }

        #region 会员相关

        /// <summary>
        /// 检查会员是否登录
        /// </summary>
        /// <returns>已登录返回true，否则返回false</returns>
        public static bool Islogin()
        {
            try
            {
                //读取系统配置文件
                Model.T_SystemSet system = BLLSystemSetClass.GetEntityByID("sys1001");

                if (system != null)
                {
                    // All four cloud fields must be non-empty; the password is checked here,
                    // although readBindUser does not require it.
                    if (!string.IsNullOrEmpty(system.sys_access) && !string.IsNullOrEmpty(system.sys_secret) && !string.IsNullOrEmpty(system.clouduname) && !string.IsNullOrEmpty(system.cloudupwd))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("获取会员信息异常：" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 检测站点是否已绑定SSL
        /// </summary>
        /// <returns></returns>
        public static string IsOpenToSSL(string sitename,string sitedns)
        {
            try
            {
                string newdns = sitedns;
                T_Site st = BLLSiteClass.GetSiteBySName(sitename);
                //使用数组判断域名渠道是否绑定了www
                if (st != null)
                {
                    if (sitedns.Contains("www."))
                    {
                        //判断是否开始的
                        if (sitedns.Substring(0, 4) == "www.")
                        {
                            string[] arr1 = sitedns.Split('.');
                            // A record whose sslzsdz is null throws here; the catch logs it and
                            // the method returns "false".
                            string[] arr2 = st.sslzsdz.Split(new char[] { '.' });
                            //判断数组长度看是否一个根域名还是二级域名，如果大于2表示多于一位，并且证书只有3或4
                            if (arr1.Length > 2 && arr2.Length == 3)
                            {
                                //去头
                                newdns = newdns.Substring(sitedns.IndexOf(".") + 1);
                            }
                        }
                    }
                }

                if (st != null && st.sslzsdz != null)
                {
                    if (!string.IsNullOrEmpty(st.sslzsdz) && (st.sslzsdz.Contains(sitedns) || st.sslzsdz.Contains(newdns)))
                    {
                        return "true";
                    }
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("检测是否已开始SSL异常：" + ex.Message.ToString());
            }
            // Returns the strings "true" or "false", not a bool.
            return "false";
        }

        /// <summary>
        /// 获取WEB服务管理服务地址
        /// </summary>
        /// <returns></returns>
        public static string getUrl()
        {
            // This placeholder is returned when ServerHelper is available or when the
            // configuration record is missing, and in those cases nothing is opened.
            string result = "javascript:void(0);";
            //判断是否安装了ServerHelper
            bool isInstallSH = PublicClass.GetSiteEnavaible("ServerHelper");
            if (!isInstallSH)
            {
                T_SystemSet sys = BLLSystemSetClass.GetEntityByID("sys1001");
                if (sys != null)
                {
                    string dns = sys.sys_serdns;
                    string ip = sys.sys_serip;
                    string port = sys.sys_serport;
                    // The host is chosen in order: configured domain, then configured IP, then
                    // localhost. The configured port is appended in each case.
                    if (!string.IsNullOrEmpty(dns))
                    {
                        result = "http://" + dns + ":" + port;
                    }
                    else if (!string.IsNullOrEmpty(ip))
                    {
                        result = "http://" + ip + ":" + port;
                    }
                    else
                    {
                        result = "http://localhost:" + sys.sys_serport;
                    }
                    //直接访问服务中心页面
                    Process.Start("iexplore.exe", result);
                }
            }
            return result;
        }
        #endregion

        #region 对象存储

        /// <summary>
        /// 是否有已绑定账户，并验证该账号
        /// </summary>
        /// <returns></returns>
        public static string UserIsExists()
        {
            //读取系统配置文件
            T_SystemSet system = BLLSystemSetClass.GetEntityByID("sys1001");
            string result = "", ak = "", sk = "";
            if (system != null && !string.IsNullOrEmpty(system.sys_access) && !string.IsNullOrEmpty(system.sys_secret) && !string.IsNullOrEmpty(system.clouduname))
            {
                ak = system.sys_access;
                sk = system.sys_secret;
            }

            // When the binding is incomplete, the check still runs, using empty key strings.
            bool ExistFlag = CloudUtil.checkUser(ak, sk);
            if (ExistFlag)
            {
                result = "验证成功";
            }
            else
            {
                result = "验证失败";
            }
            return result;
        }
        #endregion

        #region 灾备申请

        //云灾备
        /// <summary>
        /// 备份网站并返回书档桶
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string getBkt(string db)
        {
            //获取绑定到本地的云账户
            string ak = null, sk = null, bindname = null;
            try
            {
                // With no bound account, readBindUser gives "", and splitting it yields one
                // element. Reading index 1 then throws, and the catch returns "".
                string[] bingUser = readBindUser().Split(';');
                if (bingUser == null)
                {
                    return "";
                }
                ak = bingUser[0];
                sk = bingUser[1];
                bindname = bingUser[2];
            }
            catch (Exception)
            {
                return "";
            }
            string result = UserIsExists();
            // Backup and file listing are attempted only after the stored keys pass the cloud
            // account check.
            if (result == "验证成功")
            {
                try
                {
                    string filenames = "";
                    //备份网站并返回书档桶
                    string bktstr = CloudUtil.webBackup(ak, sk,bindname);
                    if (string.IsNullOrEmpty(bktstr))
                    {
                        return "";
                    }
                    // Lists the files in the bucket folder named after the database plus the fixed
                    // backup suffix.
                    string json = CloudUtil.getAllFile(ak, sk, bktstr, db + "数据库备份");
                    if (json != null)
                    {
                        Common.ResultModel.AllFileResult rslt = Common.ResultModel.AllFileResult.DesAllFileResultJson(json);
                        if (rslt.code == 0)
                        {
                            List<Common.ResultModel.MessageItem> fileList = rslt.message;
                            for (int i = 0; i < fileList.Count; i++)
                            {
                                Common.ResultModel.Result r = CloudUtil.getfileUrlContent(ak, sk, fileList[i].bucketName, fileList[i].folderName + fileList[i].name);
                                // Each entry becomes "name,content;", where the content is the
                                // message returned by the per-file URL request.
                                filenames = filenames + fileList[i].name + "," + r.message + ";";
                            }
                            // Drops the trailing ';'. If the listing succeeds but holds no files,
                            // filenames is "" and Substring(0, -1) throws, so the catch below
                            // returns the "no database, back up first" message.
                            filenames = filenames.Substring(0, filenames.Length - 1);
                        }
                    }
                    // Result shape is "bucket#name1,url1;name2,url2". When the listing JSON is
                    // null or its code is non-zero, only "bucket#" is returned.
                    return bktstr + "#" + filenames;
                }
                catch (Exception)
                {
                    return "当前没有数据库，请先备份";
                }
            }
            else if (result == "验证失败")
            {
                return "请单击用户名重新登录";
            }
            else
            {
                return "请求云存储超时";
            }
        }
        #endregion
    }
}
