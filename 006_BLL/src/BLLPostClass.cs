using System.Collections.Generic;
using DAL;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace BLL
{
    public class BLLPostClass
    {
        /// <summary>
        /// 返回岗位数据库字段
        /// </summary>
        /// <returns></returns>

        public static DataTable GetListAll()
        {
            return DalPostClass.GetListAll();
        }

        /// <summary>
        /// 新建岗位
        /// </summary>
        /// <param name="pname"></param>
        /// <param name="memo"></param>
        /// <returns></returns>
        public static int AddPost(string pname, string memo)
        {
            return DalPostClass.AddPost(pname, memo);
        }

        /// <summary>
        /// 编辑岗位
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pname"></param>
        /// <param name="memo"></param>
        /// <returns></returns>
        public static int AddPost(string id, string pname, string memo)
        {
            return DalPostClass.AddPost(id, pname, memo);
        }
        /// <summary>
        /// 删除岗位
        /// </summary>
        /// <param name="postid"></param>
        /// <returns></returns>
        public static bool DeletePostByID(string postid)
        { 
            return DalPostClass.DeletePostByID(postid);
        }
        /// <summary>
        /// 删除岗位
        /// </summary>
        /// <returns></returns>
        public static bool DeletePost()
        {
            return DalPostClass.DeletePost();
        }
        /// <summary>
        /// 获取岗位实体
        /// </summary>
        /// <param name="postid"></param>
        /// <returns></returns>
        public static T_Post GetPostByID(string postid)
        { 
            return DalPostClass.GetPostByID(postid);
        }
        /// <summary>
        /// 修改岗位
        /// </summary>
        /// <returns></returns>
        public static bool ModifyPost(T_Post post)
        {
            return DalPostClass.ModifyPost(post);
        }
        /// <summary>
        /// 获取mysql岗位列表
        /// </summary>
        /// <returns></returns>
        public static List<T_Post> GetMySQLPostList()
        {
            return DalPostClass.GetMySQLPostList();
        }
    }
}
