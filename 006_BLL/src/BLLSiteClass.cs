using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using DAL;
using Model;
using System.Windows.Forms;
using Common;
using System.Web;
using System.Net.Sockets;

namespace BLL
{
    /// <summary>
    /// 站点方法
    /// </summary>
   public class BLLSiteClass
    {
        /// <summary>
        /// 获取站点列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DAL.DalSiteClass.GetListAll();
        }

       /// <summary>
       /// 根据站点名获取站点列表
       /// </summary>
       /// <param name="sitename"></param>
       /// <returns></returns>
       public static DataTable GetListBySName(string sitename)
       {
           return DAL.DalSiteClass.GetListBySName(sitename);
       }

       /// <summary>
       /// 根据域名获取站点列表
       /// </summary>
       /// <param name="sitedns"></param>
       /// <returns></returns>
       public static DataTable GetListByBySiteDns(string sitedns)
       {
           return DAL.DalSiteClass.GetListByBySiteDns(sitedns);
       }

       /// <summary>
       /// 根据站点名和用户名得到站点
       /// </summary>
       /// <param name="sitename"></param>
       /// <param name="uname"></param>
       /// <returns></returns>
       public static DataTable GetListBySName(string sitename,string uname)
       {
           return DAL.DalSiteClass.GetListBySName(sitename,uname);
       }

       /// <summary>
       /// 根据站点名获取站点实体
       /// </summary>
       /// <param name="sitename"></param>
       /// <returns></returns>
       public static Model.T_Site GetSiteBySName(string sitename)
       {
           return DAL.DalSiteClass.GetSiteBySName(sitename);
       }
        /// <summary>
        /// 返回总行数
        /// </summary>
        /// <returns></returns>
       public static int GetNumRow()
       {
           return DAL.DalSiteClass.GetNumRow();
       }
        /// <summary>
        /// 获取站点列表总数
        /// </summary>
        /// <returns></returns>
       public static string GetNumDataRow()
       {
           return DAL.DalSiteClass.GetNumDataRow();
       }
        /// <summary>
        /// 用户权限
        /// </summary>
        /// <param name="uname"></param>
        /// <returns></returns>
       public static string GetNumDataRow(string uname)
       {
           return DAL.DalSiteClass.GetNumDataRow(uname);
       }
        /// <summary>
        /// 获取站点列表
        /// </summary>
        /// <returns></returns>
       public static List<Model.T_Site> GetDataList()
       {
           return DAL.DalSiteClass.GetDataList();
       }

       /// <summary>
       /// 获取配置文件数据站点数据
       /// </summary>
       /// <returns></returns>
       public static List<Model.T_Site> GetMySQLSiteDataList()
       {
           return DAL.DalSiteClass.GetMySQLSiteDataList();
       }

       /// <summary>
       /// 获取站点列表
       /// </summary>
       /// <param name="uname"></param>
       /// <returns></returns>
       public static List<Model.T_Site> GetDataList(string uname)
       {
           return DAL.DalSiteClass.GetDataList(uname);
       }
       /// <summary>
       /// 按分组获取站点列表
       /// </summary>
       /// <param name="groupid"></param>
       /// <returns></returns>
       public static DataTable GetDataListByGroupID(string groupid,string querymsg)
       {
           return DAL.DalSiteClass.GetDataListByGroupID(groupid, querymsg);
       }
       /// <summary>
       /// 按权限分组获取站点列表
       /// </summary>
       /// <param name="uname"></param>
       /// <param name="groupid"></param>
       /// <returns></returns>
       public static DataTable GetDataListByGroupID(string uname, string groupid,string querymsg)
       {
           return DAL.DalSiteClass.GetDataListByGroupID(uname, groupid, querymsg);
       }

        /// <summary>
        /// 站点修改
        /// </summary>
        /// <param name="sitename"></param>
        /// <param name="siteport"></param>
        /// <param name="sitedns"></param>
        /// <param name="sitepath"></param>
        /// <param name="sitestate"></param>
        /// <param name="isicc"></param>
        /// <param name="iccs"></param>
        /// <param name="bucekt"></param>
        /// <param name="htapath"></param>
        /// <param name="closet"></param>
        /// <param name="ftptype"></param>
        /// <param name="ftppwd"></param>
        /// <param name="phpver"></param>
        /// <param name="uname"></param>
        /// <param name="ftpname"></param>
        /// <param name="txemail"></param>
        /// <param name="siteremarks"></param>
        /// <param name="isopentx"></param>
        /// <param name="duedate"></param>
        /// <param name="defaultpage"></param>
        /// <param name="aspchk"></param>
        /// <param name="nfspath"></param>
        /// <returns></returns>
       public static int SiteEdit(string siteid,string sitename, string siteport, string sitedns, string sitednslist, string sitepath, string sitestate, string isicc, string iccs, string bucekt, string htapath, string closet, string ftptype, string ftppwd, string phpver, string uname, string ftpname, string txemail, string siteremarks, string isopentx, string duedate, string defaultpage, string aspchk, string nfspath)
       {
           try
           {
               bool b = DAL.DalSiteClass.GetSiteBySiteName(sitename);
               int r;
               if (b)
               {
                   r = DAL.DalSiteClass.ModifySite(siteid,sitename, siteport, sitedns, sitednslist, sitepath, sitestate, isicc, iccs, bucekt, htapath, closet, ftptype, ftppwd, phpver , uname, ftpname, txemail, siteremarks, isopentx, duedate, defaultpage, aspchk, nfspath);
               }
               else
               {
                   r = DAL.DalSiteClass.AddSite(siteid,sitename, siteport, sitedns, sitednslist, sitepath, sitestate, isicc, iccs, bucekt, htapath, closet, ftptype, ftppwd, phpver, uname, ftpname, txemail, siteremarks, isopentx, duedate, defaultpage, aspchk, nfspath);
               }
               return r;
           }
           catch (Exception ex)
           {
               PublicClass.log(ex.Message);
               return 0;
           }
       }
       public static int AddSite(string siteid, string sitename, string siteport, string sitedns, string sitednslist, string sitepath, string sitestate, string isicc, string iccs, string bucekt, string htapath, string closet, string ftptype, string ftppwd, string phpver, string uname, string ftpname, string txemail, string siteremarks, string isopentx, string duedate, string defaultpage, string aspchk, string nfspath = null)
       {
           return DAL.DalSiteClass.AddSite(siteid,sitename, siteport, sitedns, sitednslist, sitepath, sitestate, isicc, iccs, bucekt, htapath, closet, ftptype, ftppwd, phpver, uname, ftpname, txemail, siteremarks, isopentx, duedate, defaultpage, aspchk, nfspath);
       }
        /// <summary>
        /// /根据ID修改站点
        /// </summary>
        /// <param name="site"></param>
        /// <returns></returns>
       public static bool ModifySite(T_Site site){
           return DAL.DalSiteClass.ModifySite(site);
       }
        /// <summary>
        /// 根据站点修改站点
        /// </summary>
        /// <param name="site"></param>
        /// <returns></returns>
       public static bool ModifySiteBySName(T_Site site){
           return DAL.DalSiteClass.ModifySiteBySName(site);
       }

       /// <summary>
       /// 根据FTP修改站点
       /// </summary>
       /// <param name="fname"></param>
       /// <param name="fpwd"></param>
       /// <param name="fpath"></param>
       /// <returns></returns>
       public static bool ModifySiteByFtp(string fname, string fpwd, string fpath,string nfspath)
       {
           return DAL.DalSiteClass.ModifySiteByFtp(fname,fpwd,fpath,nfspath);
       }

       /// <summary>
       /// 根据站点ID获取站点信息
       /// </summary>
       /// <param name="siteid"></param>
       /// <returns></returns>
       public static Model.T_Site GetSiteBySID(string siteid)
       {
           return DAL.DalSiteClass.GetSiteBySID(siteid);
       }

       /// <summary>
       /// 根据站点ID删除站点信息
       /// </summary>
       /// <param name="siteid"></param>
       /// <returns></returns>
       public static bool DeleteSiteBySID(string siteid){
            return DAL.DalSiteClass.DeleteSiteBySID(siteid);
        }

       /// <summary>
       /// 根据站点名删除站点信息
       /// </summary>
       /// <param name="sitename"></param>
       /// <returns></returns>
       public static bool DeleteSiteByName(string sitename){
           return DAL.DalSiteClass.DeleteSiteByName(sitename);
       }

        /// <summary>
        /// 删除所有站点
        /// </summary>
        /// <returns></returns>
        public static bool DeleteAllSite()
        {
            return DAL.DalSiteClass.DeleteAllSite();
        }

        /// <summary>
        /// 获取站点列表
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_Site> getsiteList()
        {
            return DAL.DalSiteClass.getsiteList();
        }

        /// <summary>
        /// 根据站点路径修改网站是否启用
        /// </summary>
        /// <param name="sitePath"></param>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        public static bool ModifySiteBySitePath(string sitePath, string isOpen)
        {
            return DAL.DalSiteClass.ModifySiteBySitePath(sitePath, isOpen);
        }

        /// <summary>
        /// 根据站点路径获取站点列表信息
        /// </summary>
        /// <param name="sitepath"></param>
        /// <returns></returns>
        public static List<Model.T_Site> GetSiteBySitePath(string sitepath)
        {
            return DAL.DalSiteClass.GetSiteBySitePath(sitepath);
        }
    }
}
