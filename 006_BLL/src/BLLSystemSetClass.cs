/*
 * Passes calls for the system configuration record through to DalSystemSetClass with no extra
 * logic, so results, nulls and exceptions reach the caller unchanged.
 */
using DAL;
using Model;

namespace BLL
{
  public  class BLLSystemSetClass
    {
      /// <summary>
      /// 根据ID获取配置信息
      /// </summary>
      /// <param name="sysid"></param>
      /// <returns></returns>
      public static  Model.T_SystemSet GetEntityByID(string sysid) {
          return DAL.DalSystemSetClass.GetEntityByID(sysid);
      }

      /// <summary>
      /// Same lookup by ID as GetEntityByID, but served by the DAL's MySQL-named reader.
      /// </summary>
      public static Model.T_SystemSet GetMySQLSYSList(string sysid) {
          return DAL.DalSystemSetClass.GetMySQLSYSList(sysid);
      }

      /// <summary>
      /// 修改配置文件中的数据
      /// </summary>
      /// <param name="sys"></param>
      /// <returns></returns>
      public static bool ModifySystemSet(Model.T_SystemSet sys)
      {
         return DAL.DalSystemSetClass.ModifySystemSet(sys);
      }
    }
}
