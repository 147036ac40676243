/*
 * Holds one site's backup rule as plain string properties, with no parsing or checks of its own.
 */
namespace Common
{
    /// <summary>
    /// 站点备份规则（backrule.xml）
    /// </summary>
    public class SiteRuleList
    {
        public string siteName { get; set; }
        public string backType { get; set; }
        public string backTo { get; set; }
        public string backDb { get; set; }
        public string backData { get; set; }
        public string backTime { get; set; }
    }
}
