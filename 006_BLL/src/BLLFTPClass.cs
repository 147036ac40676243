/*
 * Business layer for FTP account records, which are grouped by a type string such as "fz" or "ms".
 * Most methods forward to DalFTPClass unchanged. FTPEdit and AddFTP add the current local date as
 * a yyyy-MM-dd string, and FTPEdit updates or inserts depending on whether a record with that user
 * name and type already exists. SyncFTP reconciles the stored records with the accounts read from
 * the FTP server side: it inserts accounts that have no record and deletes records that have no
 * account. Nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using System.Data;
using System.Data.SqlClient;
using Model;
using System.IO;
using Common;
using Microsoft.Win32;

namespace BLL
{
    public class BLLFTPClass
    {
        /// <summary>
        /// 获取FTP列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DalFTPClass.GetListAll();
        }
        /// <summary>
        /// 获取FTP列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_FTP> GetDataList(string type)
        {
            return DalFTPClass.GetDataList(type);
        }
        /// <summary>
        /// 获取mysql的FTP列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_FTP> GetMySQLFTPList(string type)
        {
            return DalFTPClass.GetMySQLFTPList(type);
        }
        /// <summary>
        /// 获取FTP列表
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uname"></param>
        /// <returns></returns>
        public static List<T_FTP> GetDataList(string type,string uname)
        {
            return DalFTPClass.GetDataList(type, uname);
        }
        /// <summary>
        /// 编辑FTP
        /// </summary>
        /// <param name="uname"></param>
        /// <param name="upwd"></param>
        /// <param name="upath"></param>
        /// <param name="uqx"></param>
        /// <param name="ftype"></param>
        /// <param name="loginuser"></param>
        /// <returns></returns>
        public static int FTPEdit(string uname, string upwd, string upath, string uqx, string ftype, string loginuser)
        {
            // The existence check by user name and type comes first, so repeating FTPEdit for the
            // same account updates its record instead of adding a second one.
            bool isftp = DalFTPClass.GetFtpByUser(uname, ftype);
            if (isftp == true)
            {
                // The date is stamped as a ten-character yyyy-MM-dd string from the local clock;
                // the time of day is not kept.
                return DalFTPClass.ModifyFTP(uname, upwd, upath, uqx, ftype, loginuser, DateTime.Now.ToString("yyyy-MM-dd"));
            }
            else
            {
                return DalFTPClass.AddFTP(uname, upwd, upath, uqx, ftype, loginuser, DateTime.Now.ToString("yyyy-MM-dd"));
            }
        }
        /// <summary>
        /// 新增FTP
        /// </summary>
        /// <param name="uname"></param>
        /// <param name="upwd"></param>
        /// <param name="upath"></param>
        /// <param name="uqx"></param>
        /// <param name="ftype"></param>
        /// <param name="loginuser"></param>
        /// <returns></returns>
        public static int AddFTP(string uname, string upwd, string upath, string uqx, string ftype, string loginuser)
        {
            // Unlike FTPEdit, this inserts without any existence check; SyncFTP calls it only
            // after its own scan finds no stored record with that user name.
            return DalFTPClass.AddFTP(uname, upwd, upath, uqx, ftype, loginuser, DateTime.Now.ToString("yyyy-MM-dd"));
        }
        /// <summary>
        /// 修改FTP
        /// </summary>
        /// <param name="ftp"></param>
        /// <returns></returns>
        public static bool ModifyFTP(T_FTP ftp)
        {
             return DalFTPClass.ModifyFTP(ftp);
        }
        /// <summary>
        /// 获取FTP实体
        /// </summary>
        /// <param name="uname"></param>
        /// <param name="ftype"></param>
        /// <returns></returns>
        public static T_FTP GetFTPByUser(string uname, string ftype)
        {
            return DalFTPClass.GetFTPByUser(uname, ftype);
        }
        /// <summary>
        /// 删除FTP
        /// </summary>
        /// <param name="uname"></param>
        /// <param name="ftype"></param>
        /// <returns></returns>
        public static bool DeleteByFtpName(string uname, string ftype)
        {
             return DalFTPClass.DeleteByFtpName(uname, ftype);
        }
        /// <summary>
        /// 删除FTP
        /// </summary>
        /// <param name="ftype"></param>
        /// <returns></returns>
        public static bool DeleteDBByType(string ftype)
        {
            return DalFTPClass.DeleteDBByType(ftype);
        }
        /// <summary>
        /// 获取行
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetNumRow(string type)
        {
            return DalFTPClass.GetNumRow(type);
        }
        /// <summary>
        /// 取得数据库行
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetNumDataRow(string type)
        {
             return DalFTPClass.GetNumDataRow(type);
        }
        /// <summary>
        /// 取得数据库行
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetNumDataRow(string uname, string type)
        {
             return DalFTPClass.GetNumDataRow(uname, type);
        }
        /// <summary>
        /// 同步 ftp 账号
        /// </summary>
        /// <returns></returns>
        /// <param name="type">1:FileZilla Server 2:Microsoft FTP</param>
        public static string SyncFTP(int type)
        {
            // Any exception in either branch, including registry or file access, is turned into
            // its message string, so callers can tell success from failure only by comparing the
            // returned text with the success message.
            try
            {
                // System user names are read for both branches but are used only in the branch for
                // type values other than 1, where they filter the virtual directories.
                List<string> userlist = PublicClass.GetSysUserNames();
                if (type == 1)
                {
                    //filezilla家目录
                    //注册表查找FileZilla的安装目录
                    RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\FileZilla Server", false);
                    // ImagePath holds the service executable path, possibly quoted, so cutting at
                    // the last backslash keeps its directory and the config file name is appended
                    // with a trailing quote. For example, "C:\Srv\svc.exe" becomes "C:\Srv plus
                    // the appended name and quote, and the next line strips both quotes to give a
                    // plain path.
                    string aa = regKey.GetValue("ImagePath").ToString().Substring(0, regKey.GetValue("ImagePath").ToString().LastIndexOf("\\")) + "\\FileZilla Server.xml\"";
                    regKey.Close();
                    string readPath = aa.Replace("\"", "");
                    // If the config file is missing, nothing is added or deleted, yet the method
                    // still returns the success text.
                    if (System.IO.File.Exists(readPath))
                    {
                        // Each entry is a comma-separated string with the user name as the first
                        // field and the home path as the second, as the splits below assume.
                        List<string> lv = PublicClass.ReadFileZillaXml(readPath);

                        List<T_FTP> dblist = GetDataList("fz");
                        List<string> dburlist = new List<string>();
                        // If the file lists no accounts, this block is skipped, but the deletion
                        // pass below still runs with an empty dburlist, so every stored "fz"
                        // record is removed.
                        if (lv.Count > 0)
                        {
                            foreach (string a in lv)
                            {
                                // Every user name from the file is recorded, whether or not it is
                                // already stored, so the deletion pass keeps its record.
                                dburlist.Add(a.Split(',')[0]);
                                bool flag = false;
                                // This is a linear scan of the stored records for the same user
                                // name; string equality here is exact and case-sensitive.
                                for (int i = 0; i < dblist.Count; i++)
                                {
                                    if (a.Split(',')[0] == dblist[i].ftpuser)
                                    {
                                        flag = true;
                                        break;
                                    }
                                }
                                if (flag == false)
                                {
                                    string uname = a.Split(',')[0];
                                    string upwd = "";
                                    string upath = a.Split(',')[1];
                                    string uqx = "";
                                    string ftype = "fz";
                                    int i = AddFTP(uname, upwd, upath, uqx, ftype, "");
                                }
                            }
                        }
                        // dblist was read before any inserts, so accounts added in this call are
                        // not checked again; stored records whose user name is not in the file are
                        // deleted.
                        foreach (T_FTP f in dblist)
                        {
                            if (!dburlist.Contains(f.ftpuser))
                            {
                                DeleteByFtpName(f.ftpuser, "fz");
                            }
                        }
                    }
                    return "同步成功";
                }
                else
                {
                    //ms家目录
                    List<string> vlist = PublicClass.VirtualDirectoryList();
                    // For any type other than 1, the accounts come from the virtual directory
                    // list, and only entries whose first field equals a system user name are kept.
                    List<T_FTP> dblist = GetDataList("ms");
                    List<string> dburlist = new List<string>();
                    // Unlike the first branch, the deletion pass sits inside this check, so an
                    // empty directory list leaves every stored "ms" record untouched.
                    if (vlist.Count > 0)
                    {
                        foreach (string u in userlist)
                        {
                            foreach (string a in vlist)
                            {
                                // A user matching several entries is added to dburlist once per
                                // entry, which affects only the Contains test in the deletion
                                // pass.
                                if (u == a.Split(',')[0])
                                {
                                    dburlist.Add(a.Split(',')[0]);
                                    bool flag = false;
                                    for (int i = 0; i < dblist.Count; i++)
                                    {
                                        if (a.Split(',')[0] == dblist[i].ftpuser)
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                    if (flag == false)
                                    {
                                        string uname = a.Split(',')[0];
                                        string upwd = "";
                                        string upath = a.Split(',')[1];
                                        string uqx = "";
                                        string ftype = "ms";
                                        int i = AddFTP(uname, upwd, upath, uqx, ftype, "");
                                    }
                                }
                            }
                        }
                        foreach (T_FTP f in dblist)
                        {
                            if (!dburlist.Contains(f.ftpuser))
                            {
                                DeleteByFtpName(f.ftpuser, "ms");
                            }
                        }
                    }
                    return "同步成功";
                }
            }
            catch (Exception a)
            {
                // The exception message is returned in place of the success text; any inserts or
                // deletions made before the exception remain.
                return a.Message;
            }
        }
    }
}
