using System.Collections.Generic;
using DAL;
using Model;
using System.Data.SqlClient;
using System.Data.Common;
using Common;

namespace BLL
{
    /// <summary>
    /// 用户权限
    /// </summary>
    public class BLLUserOperteClass
    {
        /// <summary>
        /// 获取权限数据
        /// </summary>
        /// <param name="postid"></param>
        /// <returns></returns>
        public static List<Model.T_UserOperte> GetDataByPostID(string postid)
        {
            return DAL.DalUserOperteClass.GetDataByPostID(postid);
        }
        /// <summary>
        /// 保存权限信息
        /// </summary>
        /// <param name="postid">角色ID</param>
        /// <param name="operteList">权限列表</param>
        /// <returns></returns>
        public static bool SaveOperte(string postid, List<Model.T_UserOperte> operteList)
        {
            return DAL.DalUserOperteClass.SaveOperte(postid, operteList);
        }
        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="postid"></param>
        /// <returns></returns>
        public static bool DelOperteByPid(string postid)
        {
            return DAL.DalUserOperteClass.DelOperteByPid(postid);
        }

        /// <summary>
        /// 根据栏目号删除对应的权限
        /// </summary>
        /// <param name="cloumnid"></param>
        /// <returns></returns>
        public static bool DelOperteByCid(string cloumnid)
        {
            return DAL.DalUserOperteClass.DelOperteByCid(cloumnid);
        }
    }
}
