using DAL;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace BLL
{
    public class BLLGroupClass
    {
        /// <summary>
        /// 获取分组列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DalGroupClass.GetListAll();
        }
        /// <summary>
        /// 通过名称获取分组
        /// </summary>
        /// <param name="groupname"></param>
        /// <returns></returns>
        public static bool GetGroupByName(string groupname)
        {
            return DalGroupClass.GetGroupByName(groupname);
        }
        /// <summary>
        /// 新增分组
        /// </summary>
        /// <param name="groupname"></param>
        /// <returns></returns>
        public static int AddGroup(string groupname)
        {
            return DalGroupClass.AddGroup(groupname);
        }
        /// <summary>
        /// 修改分组
        /// </summary>
        /// <param name="groupid"></param>
        /// <param name="groupname"></param>
        /// <returns></returns>
        public static int ModifyGroup(string groupid, string groupname)
        {
            return DalGroupClass.ModifyGroup(groupid, groupname);
        }
        /// <summary>
        /// 删除分组
        /// </summary>
        /// <param name="groupname"></param>
        /// <returns></returns>
        public static bool DeleteByGroupName(string groupname)
        {
            return DalGroupClass.DeleteByGroupName(groupname);
        }
        /// <summary>
        /// 删除分组
        /// </summary>
        /// <param name="groupid"></param>
        /// <returns></returns>
        public static bool DeleteByGroupID(string groupid)
        {
            return DalGroupClass.DeleteByGroupID(groupid);
        }
    }
}
