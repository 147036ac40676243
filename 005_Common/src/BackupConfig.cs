/*
 * A plain data holder for one scheduled backup rule: the weekdays and time it runs, its type and
 * target settings, and the names of the sites or databases to back up.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 定时备份规则
    /// </summary>
    public class BackupConfig
    {
        public List<string> weekdays { get; set; }
        public string time { get; set; }
        public string baktype { get; set; }
        public string bakto { get; set; }
        public string backdb { get; set; }
        /// <summary>
        /// 备份的站点（或数据库）名称
        /// </summary>
        public List<string> sites { get; set; }
    }
}
