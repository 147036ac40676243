using System.Collections.Generic;
using DAL;
using Model;

namespace BLL
{
    public class BLLBackRuleClass
    {
        /// <summary>
        /// 获取行
        /// </summary>
        /// <returns></returns>
        public static int GetBackRuleNumRow()
        {
            return DalBackRuleClass.GetBackRuleNumRow();
        }
        /// <summary>
        /// 获取规则列表
        /// </summary>
        /// <returns></returns>
        public static List<T_BackRule> GetBackRuleList()
        {
            return DalBackRuleClass.GetBackRuleList();
        }
        /// <summary>
        /// 获取mysql备份规则列表
        /// </summary>
        /// <returns></returns>
        public static List<T_BackRule> GetMySQLBackRuleList()
        {
            return DalBackRuleClass.GetMySQLBackRuleList();
        }
        /// <summary>
        /// 获取规则列表
        /// </summary>
        /// <returns></returns>
        public static List<T_BackRule> GetBackRuleDataList()
        {
            return DalBackRuleClass.GetBackRuleDataList();
        }
        /// <summary>
        /// 通过ID获取规则
        /// </summary>
        /// <param name="ruleid"></param>
        /// <returns></returns>
        public static T_BackRule GetBackRuleByID(string ruleid)
        {
            return DalBackRuleClass.GetBackRuleByID(ruleid);
        }
        /// <summary>
        /// 通过规则获取规则列表
        /// </summary>
        /// <param name="backfre"></param>
        /// <returns></returns>
        public static List<T_BackRule> GetBackRuleDataList(string backfre)
        {
            return DalBackRuleClass.GetBackRuleDataList(backfre);
        }
        /// <summary>
        /// 新增备份规则
        /// </summary>
        /// <returns></returns>
        public static int AddBackRule(string sitename,string backtype, string backfre, string backto, string backdb, string backdate, string backtime)
        {
            return DalBackRuleClass.AddBackRule(sitename,backtype, backfre, backto, backdb, backdate, backtime);
        }
        /// <summary>
        /// 修改备份规则
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static bool ModifyBackRule( T_BackRule rule)
        {
            return DalBackRuleClass.ModifyBackRule(rule);
        }
        /// <summary>
        /// 修改备份规则
        /// </summary>
        /// <param name="ruleid"></param>
        /// <param name="sitename"></param>
        /// <param name="backtype"></param>
        /// <param name="backfre"></param>
        /// <param name="backto"></param>
        /// <param name="backdb"></param>
        /// <param name="backdate"></param>
        /// <param name="backtime"></param>
        /// <returns></returns>
        public static int ModifyBackRule(string ruleid,string sitename, string backtype, string backfre, string backto, string backdb, string backdate, string backtime)
        {
            return DalBackRuleClass.ModifyBackRule(ruleid, sitename,backtype, backfre, backto, backdb, backdate, backtime);
        }
        /// <summary>
        /// 删除备份规则
        /// </summary>
        /// <param name="ruleid"></param>
        /// <returns></returns>
        public static bool DeleteRuleByID(string ruleid)
        {
            return DalBackRuleClass.DeleteRuleByID(ruleid);
        }
        /// <summary>
        /// 删除备份规则
        /// </summary>
        /// <returns></returns>
        public static bool DeleteRule()
        {
            return DalBackRuleClass.DeleteRule();
        }
        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <returns></returns>
        public static List<T_DBBackRule> GetDBBackRuleDataList()
        {
            return DalBackRuleClass.GetDBBackRuleDataList();
        }
        /// <summary>
        /// 获取mysql数据库备份列表
        /// </summary>
        /// <returns></returns>
        public static List<T_DBBackRule> GetMySQLDBBackRuleList()
        {
            return DalBackRuleClass.GetMySQLDBBackRuleList();
        }
        /// <summary>
        /// 删除备份设置
        /// </summary>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool DeleteRuleByType(string dbtype)
        {
            return DalBackRuleClass.DeleteRuleByType(dbtype);
        }
        /// <summary>
        /// 获取行
        /// </summary>
        /// <returns></returns>
        public static int GetDBBackRuleNumRow()
        {
            return DalBackRuleClass.GetDBBackRuleNumRow();
        }
        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static List<T_DBBackRule> GetDBBackRuleDataList(string dbtype)
        {
            return DalBackRuleClass.GetDBBackRuleDataList(dbtype);
        }
        /// <summary>
        /// 新增备份规则
        /// </summary>
        /// <returns></returns>
        public static int AddDBBackRule(string dbname,string dbtype, string backtype, string weekdays, string backto, string backtime)
        {
            return DalBackRuleClass.AddDBBackRule(dbname,dbtype, backtype, weekdays, backto, backtime);
        }
        /// <summary>
        /// 修改备份规则
        /// </summary>
        /// <returns></returns>
        public static int ModifyDBBackRule(string dbname,string dbtype, string backtype, string weekdays, string backto, string backtime)
        {
            return DalBackRuleClass.ModifyDBBackRule(dbname,dbtype, backtype, weekdays, backto, backtime);
        }
        /// <summary>
        /// 通过类型获取备份规则
        /// </summary>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool GetRuleByType(string dbtype)
        {
            return DalBackRuleClass.GetRuleByType(dbtype);
        }
    }
}
