using System.Collections.Generic;
using DAL;
using Model;

namespace BLL
{
    public class BLLNewBackRuleClass
    {
        /// <summary>
        /// 新增备份规则
        /// </summary>
        /// <param name="rulevalue"></param>
        /// <param name="ruletype"></param>
        /// <param name="backfre"></param>
        /// <param name="backtype"></param>
        /// <param name="backto"></param>
        /// <param name="backdate"></param>
        /// <param name="backtime"></param>
        /// <param name="nfspath"></param>
        /// <returns></returns>
        public static int AddNewBackRule(string rulevalue, string ruletype, string backfre, string backtype, string backto, string backdate, string backtime, string nfspath = null)
        {
            return DalNewBackRuleClass.AddNewBackRule(rulevalue, ruletype, backfre, backtype, backto, backdate, backtime, nfspath);
        }
        /// <summary>
        /// 修改规则
        /// </summary>
        /// <param name="ruleid"></param>
        /// <param name="rulevalue"></param>
        /// <param name="backtype"></param>
        /// <param name="backfre"></param>
        /// <param name="backto"></param>
        /// <param name="backdate"></param>
        /// <param name="backtime"></param>
        /// <param name="nfspath"></param>
        /// <returns></returns>
        public static int ModifyNewBackRule(string ruleid, string rulevalue, string backtype, string backfre, string backto, string backdate, string backtime, string nfspath = null)
        {
            return DalNewBackRuleClass.ModifyNewBackRule(ruleid, rulevalue, backtype, backfre, backto, backdate, backtime, nfspath);
        }
        /// <summary>
        /// 修改规则
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static bool ModifyNewBackRule(T_NewBackRule rule)
        {
            return DalNewBackRuleClass.ModifyNewBackRule(rule);
        }
        /// <summary>
        /// 通过ID删除备份规则
        /// </summary>
        /// <param name="ruleid"></param>
        /// <returns></returns>
        public static bool DeleteRuleByID(string ruleid)
        {
             return DalNewBackRuleClass.DeleteRuleByID(ruleid);
        }
        /// <summary>
        /// 删除所有备份规则
        /// </summary>
        /// <returns></returns>
        public static bool DeleteRuleAll()
        {
            return DalNewBackRuleClass.DeleteRuleAll();
        }
        /// <summary>
        /// 获取新的备份规则列表
        /// </summary>
        /// <param name="backfre"></param>
        /// <returns></returns>
        public static List<T_NewBackRule> GetNewBackRuleDataList(string backfre)
        {
            return DalNewBackRuleClass.GetNewBackRuleDataList(backfre);
        }
        /// <summary>
        /// 通过ID获取备份规则
        /// </summary>
        /// <param name="ruleid"></param>
        /// <returns></returns>
        public static T_NewBackRule GetNewBackRuleByID(string ruleid)
        {
            return DalNewBackRuleClass.GetNewBackRuleByID(ruleid);
        }
        /// <summary>
        /// 获取备份规则列表
        /// </summary>
        /// <returns></returns>
        public static List<T_NewBackRule> GetNewBackRuleList()
        {
            return DalNewBackRuleClass.GetNewBackRuleList();
        }
        /// <summary>
        /// 获取行
        /// </summary>
        /// <returns></returns>
        public static int GetNewBackRuleNumRow()
        {
            return DalNewBackRuleClass.GetNewBackRuleNumRow();
        }
    }
}
