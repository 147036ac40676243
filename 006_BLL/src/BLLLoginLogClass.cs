/*
 * Static forwarding layer for login log records: listing, adding and deleting each pass straight
 * through to DalLoginLogClass and return its result unchanged.
 */
using DAL;
using System.Data;
using System.Data.SqlClient;

namespace BLL
{
    public class BLLLoginLogClass
    {
        /// <summary>
        /// 获取登录日志记录
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DalLoginLogClass.GetListAll();
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static int AddLoginLog(string username, string userip, string loginstate)
        {
            // username, userip and loginstate reach the data layer exactly as given; this method
            // neither formats nor checks them.
            return DalLoginLogClass.AddLoginLog(username, userip, loginstate);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="rzid"></param>
        /// <returns></returns>
        public static bool DelLoginLog(string rzid)
        {
            return DalLoginLogClass.DelLoginLog(rzid);
        }
    }
}
