using System.Collections.Generic;
using DAL;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace BLL
{
    public class BLLGroupConfClass
    {
        /// <summary>
        /// 获取分组列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DalGroupConfClass.GetListAll();
        }
        /// <summary>
        /// 获取站点分组
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSiteGroup()
        {
            return DalGroupConfClass.GetSiteGroup();
        }
        /// <summary>
        /// 获取配置列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_GroupConf> GetDataList(string type)
        {
             return DalGroupConfClass.GetDataList(type);
        }
        /// <summary>
        /// 通过PROID判断配置是否存在
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public static bool GetGroupConfByProID(string proid)
        {
            return DalGroupConfClass.GetGroupConfByProID(proid);
        }
        /// <summary>
        /// 新增分配
        /// </summary>
        /// <param name="groupid"></param>
        /// <param name="proid"></param>
        /// <param name="protype"></param>
        /// <returns></returns>
        public static int AddGroupConf(string groupid, string proid, string protype)
        {
            return DalGroupConfClass.AddGroupConf(groupid, proid, protype);
        }
        /// <summary>
        /// 修改配置
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        public static bool ModifyGroupConf(T_GroupConf conf)
        {
            return DalGroupConfClass.ModifyGroupConf(conf);
        }
        /// <summary>
        /// 修改分组配置
        /// </summary>
        /// <param name="siteid"></param>
        /// <param name="groupid"></param>
        /// <returns></returns>
        public static bool ModifyGroupConf(string siteid,string groupid)
        {
            return DalGroupConfClass.ModifyGroupConf(siteid, groupid);
        }
        /// <summary>
        /// 删除配置
        /// </summary>
        /// <param name="confid"></param>
        /// <returns></returns>
        public static bool DeleteByconfid(string confid)
        {
            return DalGroupConfClass.DeleteByconfid(confid);
        }
        /// <summary>
        /// 删除配置
        /// </summary>
        /// <param name="groupid"></param>
        /// <returns></returns>
        public static bool DeleteByGroupID(string groupid)
        {
            return DalGroupConfClass.DeleteByGroupID(groupid);
        }
        /// <summary>
        /// 获取配置实体
        /// </summary>
        /// <param name="protype"></param>
        /// <param name="proid"></param>
        /// <returns></returns>
        public static T_GroupConf GetDataGroup(string protype, string proid)
        {
            return DalGroupConfClass.GetDataGroup(protype, proid);
        }
    }
}
