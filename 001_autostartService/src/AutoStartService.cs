/*
 * Runs as a Windows service that performs scheduled backups. OnStart loads every daily, weekly and
 * monthly rule once, then starts a one-minute timer whose ticks call CheckRules with the local
 * time. CheckRules uses IsDue to test each rule's hour and day. It uses the lastRun map to make
 * sure a rule runs at most once per clock hour, then hands it to RunRule. RunRule picks a site,
 * MySQL or MSSQL backup helper and a local or cloud target, and logs one success or failure line
 * per run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using BLL;
using Common;
using Model;

namespace autostartService
{
    /// <summary>
    /// 定时备份服务：启动时读取备份规则（t_newbackrule），每分钟检查一次，规则到点后在该小时内执行一次
    /// </summary>
    public class AutoStartService : ServiceBase
    {
        /// <summary>
        /// Created in OnStart, so it is null until then; OnStop checks for that.
        /// </summary>
        System.Timers.Timer timer;
        /// <summary>
        /// Filled only by LoadRules, which OnStart calls once; rules added or edited later are not
        /// seen until the service restarts.
        /// </summary>
        List<T_NewBackRule> rules = new List<T_NewBackRule>();
        /// <summary>
        /// 规则ID => 最近执行的小时(yyyyMMddHH)
        /// </summary>
        readonly Dictionary<string, string> lastRun = new Dictionary<string, string>();
        /// <summary>
        /// Lock object taken with Monitor.TryEnter in CheckRules. The lastRun map is only read and
        /// written while it is held. That map lives in memory only, so after a service restart a
        /// rule due in the current hour can run again.
        /// </summary>
        readonly object running = new object();

        public AutoStartService()
        {
            // Must equal the ServiceName that ProjectInstaller registers ("autostartservices"), or
            // the service control manager cannot match this process to the installed service.
            this.ServiceName = "autostartservices";
        }

        protected override void OnStart(string[] args)
        {
            // Rules are loaded before the timer starts, so the first tick already sees them.
            LoadRules();
            // 60 * 1000 ms is one minute. The first check happens one minute after start, and each
            // hour is checked about 60 times, which is why CheckRules needs the per-hour guard.
            timer = new System.Timers.Timer(60 * 1000);
            // Elapsed is raised on thread-pool threads. If a backup takes longer than a minute,
            // ticks can overlap; CheckRules deals with that by skipping.
            timer.Elapsed += (s, e) => CheckRules(DateTime.Now);
            timer.Start();
        }

        protected override void OnStop()
        {
            // Null if OnStart never got as far as creating the timer.
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
            Util.log("定时备份服务已停止");
        }

        /// <summary>
        /// 读取每天、每周、每月的备份规则
        /// </summary>
        public void LoadRules()
        {
            // Frequencies "0", "1" and "2" are the daily, weekly and monthly cases handled in
            // IsDue.
            rules = new List<T_NewBackRule>();
            foreach (string backfre in new[] { "0", "1", "2" })
            {
                // A null list from the BLL is treated as no rules for that frequency.
                rules.AddRange(BLLNewBackRuleClass.GetNewBackRuleDataList(backfre) ?? new List<T_NewBackRule>());
            }
            Util.log("定时备份服务已启动，备份规则" + rules.Count + "条");
        }

        /// <summary>
        /// 规则是否到点：backtime为小时（"0"点存为""），每周backdate为"周一".."周日"，每月为"1日".."28日"
        /// </summary>
        public static bool IsDue(T_NewBackRule rule, DateTime now)
        {
            // If backtime does not parse (for example the "" stored for hour 0), TryParse leaves
            // hour at 0. So a "" rule is due when now.Hour is 0.
            int hour;
            int.TryParse(rule.backtime, out hour);
            if (hour != now.Hour)
            {
                return false;
            }
            // The hour already matches at this point; the switch only decides the day.
            switch (rule.backfre)
            {
                case "0":
                    return true;
                case "1":
                    // now.DayOfWeek.ToString() gives English names such as "Monday". The rule is
                    // due only when BackupXml.Week's result for that name equals backdate exactly.
                    return rule.backdate == new BackupXml().Week(now.DayOfWeek.ToString());
                case "2":
                    // On the 15th of a month this compares backdate with "15日".
                    return rule.backdate == now.Day + "日";
            }
            // Any other backfre value is never due.
            return false;
        }

        /// <summary>
        /// 执行到点且本小时内还未执行的规则
        /// </summary>
        public void CheckRules(DateTime now)
        {
            // If an earlier tick is still running backups, this tick returns at once. The next
            // minute checks again, and lastRun stops a rule from running twice in that hour.
            if (!Monitor.TryEnter(running))
            {
                return;
            }
            try
            {
                // Example: any tick between 03:00 and 03:59 gives a stamp ending in "03". A rule
                // that runs at 03:00 records that stamp, and every later tick in the same hour
                // finds it and skips the rule.
                string stamp = now.ToString("yyyyMMddHH");
                foreach (T_NewBackRule rule in rules)
                {
                    string last;
                    // The rule runs only if it is due and its last recorded stamp is missing or
                    // from another hour.
                    if (IsDue(rule, now) && !(lastRun.TryGetValue(rule.id, out last) && last == stamp))
                    {
                        // The stamp is recorded before running. A failed backup is therefore not
                        // retried until the rule's next due hour.
                        lastRun[rule.id] = stamp;
                        // Runs synchronously. Rules due in the same hour are backed up one after
                        // another, and a slow backup delays the rest.
                        RunRule(rule);
                    }
                }
            }
            finally
            {
                Monitor.Exit(running);
            }
        }

        /// <summary>
        /// 按规则类型备份：0站点，1 MySQL数据库，2站点及同名MySQL数据库，3 MSSQL数据库；baklocal到backto目录，bakcloud到绑定的云账号
        /// </summary>
        public static void RunRule(T_NewBackRule rule)
        {
            // An empty result is reported as failure in the final log line, which covers every
            // path that never assigns it.
            string name = rule.rulevalue, result = "";
            // Any backtype other than "baklocal" takes the cloud branch.
            bool local = rule.backtype == "baklocal";
            try
            {
                // The bound cloud account is read only for cloud backups. The ';'-split parts go
                // unchanged to the cloud helpers.
                string[] bind = local ? null : GetSysClass.readBindUser().Split(';');
                switch (rule.ruletype)
                {
                    case "1":
                        string pwd = BackupUtils.getDBRoot();
                        // A successful local MySQL dump reports the backto directory as its
                        // result, because BakMySQLLocal returns only a bool.
                        result = local ? (BackupUtils.BakMySQLLocal("root", pwd, name, rule.backto) ? rule.backto : "")
                            : BackupUtils.backupMysql("root", pwd, name, bind);
                        break;
                    case "3":
                        if (local)
                        {
                            // The .bak name is the database name plus a second-resolution
                            // timestamp, so runs in different seconds write separate files in
                            // backto.
                            string bakFile = Path.Combine(rule.backto, name + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
                            result = BackSiteAndDBClass.BakMSSQLLocal(name, bakFile) ? bakFile : "";
                        }
                        else
                        {
                            // The cloud MSSQL backup logs in with the database's own user from the
                            // database table, not with root.
                            T_DBUser user = BLLDBClass.GetDBUserByDBName(name, "mssql");
                            result = BackupUtils.backupMssql(user.dbuser, user.dbupwd, name, bind);
                        }
                        break;
                    default:
                        // Handles ruletype "0", "2" and any unlisted value as a site backup. Only
                        // "2" also asks for the same-named database (backdb "true").
                        T_Site site = BLLSiteClass.GetSiteBySName(name);
                        string backdb = rule.ruletype == "2" ? "true" : "false";
                        // An unknown site leaves result empty, so the run is logged as a failure.
                        if (site == null)
                        {
                            break;
                        }
                        if (local)
                        {
                            result = BackupUtils.backupWebsiteToLocal(name, site.sitepath, rule.backto, backdb);
                        }
                        else
                        {
                            // Cloud site backups go through backupWebsite when the database is
                            // included, and through backupSiteToCloud otherwise.
                            result = rule.ruletype == "2" ? BackupUtils.backupWebsite(name, site.sitepath, bind, backdb)
                                : BackupUtils.backupSiteToCloud(name, site.sitepath, bind);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged here, and the summary line below is still written.
                // Unless result was set before the throw, it reports failure.
                Util.log("定时备份" + name + "异常：" + ex.Message);
            }
            Util.log(string.Format("定时备份{0}（类型{1}，{2}）{3}", name, rule.ruletype, local ? "本地" : "云存储",
                string.IsNullOrEmpty(result) ? "失败" : "成功：" + result));
        }
    }
}
