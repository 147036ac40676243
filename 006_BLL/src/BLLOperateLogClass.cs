using DAL;
using System.Data;
using System.Data.SqlClient;

namespace BLL
{
    public class BLLOperateLogClass
    {
        /// <summary>
        /// 获取操作日志记录
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DalOperateLogClass.GetListAll();
        }

        /// <summary>
        /// 新增操作日志
        /// </summary>
        /// <param name="operateuser"></param>
        /// <param name="operateip"></param>
        /// <param name="operatetype"></param>
        /// <param name="operatedetail"></param>
        /// <returns></returns>
        public static int AddOperateLog(string operateuser, string operateip, string operatetype, string operatedetail)
        {
            return DalOperateLogClass.AddOperateLog(operateuser, operateip, operatetype, operatedetail);
        }

        /// <summary>
        /// 删除操作日志记录
        /// </summary>
        /// <param name="rzid"></param>
        /// <returns></returns>
        public static bool DelOperateLog(string rzid)
        {
            return DalOperateLogClass.DelOperateLog(rzid);
        }
    }
}
