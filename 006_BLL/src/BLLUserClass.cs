using System.Collections.Generic;
using System.Data;
using DAL;
using Model;
using System.Windows.Forms;
using Common;
using System.Web;
using System.Net.Sockets;

namespace BLL
{
    public class BLLUserClass
    {
        /// <summary>
        /// 获取单个用户信息
        /// </summary>
        /// <param name="loginKey"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        public static Model.T_User GetEntity(string loginKey, string passWord)
        {
            return DAL.DalUserClass.GetEntity(loginKey, passWord);
        }

        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DAL.DalUserClass.GetListAll();
        }
        /// <summary>
        /// 获取配置文件的数据库用户列表
        /// </summary>
        /// <returns></returns>
        public static List<Model.T_User> GetMySQLUserList()
        {
            return DAL.DalUserClass.GetMySQLUserList();
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <returns></returns>
        public static int AddUser(string uname, string upwd, string username, string upost, string slxz, string sitenum, string dbnum, string ftpnum)
        {
            return DAL.DalUserClass.AddUser(uname, upwd, username, upost, slxz, sitenum, dbnum, ftpnum);
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="id"></param>
        /// <param name="uname"></param>
        /// <param name="upwd"></param>
        /// <param name="username"></param>
        /// <param name="upost"></param>
        /// <param name="slxz"></param>
        /// <param name="sitenum"></param>
        /// <param name="dbnum"></param>
        /// <param name="ftpnum"></param>
        /// <returns></returns>
        public static int AddUser(string id, string uname, string upwd, string username, string upost, string slxz, string sitenum, string dbnum, string ftpnum)
        {
            return DAL.DalUserClass.AddUser(id, uname, upwd, username, upost, slxz, sitenum, dbnum, ftpnum);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static bool DeleteUserByID(string userid)
        {
            return DAL.DalUserClass.DeleteUserByID(userid);
        }
        /// <summary>
        /// 删除所有用户
        /// </summary>
        /// <returns></returns>
        public static bool DeleteUser()
        {
            return DAL.DalUserClass.DeleteUser();
        }

        public static bool DeleteUserBypostID(string postid)
        {
            return DAL.DalUserClass.DeleteUserBypostID(postid);
        }

        /// <summary>
        /// 根据ID获取详细信息
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static T_User GetUserByID(string userid)
        {
            return DAL.DalUserClass.GetUserByID(userid);
        }

        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static bool ModifyUser(T_User user)
        {
            return DAL.DalUserClass.ModifyUser(user);
        }

        /// <summary>
        /// 根据用户名获取用户信息
        /// </summary>
        /// <param name="uname"></param>
        /// <returns></returns>
        public static bool GetUserByUName(string uname)
        {
            return DAL.DalUserClass.GetUserByUName(uname);
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        public static Model.T_User GetUser(string userid, string passWord)
        {
            string md5 = DESEncrypt.Encrypt(passWord);

            return DAL.DalUserClass.GetUser(userid, md5);
        }

        public static bool updateuser(string siteupwd)
        {
            
            return DAL.DalUserClass.updateuser(siteupwd);
        }
    }
}
