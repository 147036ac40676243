/*
 * Carries one site's settings as string properties only. Nothing here parses or checks them, so
 * port, dates and flags keep whatever text the caller sets.
 */
namespace Common
{
    /// <summary>
    /// 站点信息（BackupXml 的 WebSiteList 中的 WebSite 节点）
    /// </summary>
    public class WebSiteInfo
    {
        /// <summary>
        /// A plain string like the rest, and nothing here makes it unique or non-empty.
        /// </summary>
        public string sid { get; set; }
        public string siteName { get; set; }
        public string path { get; set; }
        public string status { get; set; }
        public string port { get; set; }
        public string dns { get; set; }
        public string dnslist { get; set; }
        public string isicc { get; set; }
        public string iccs { get; set; }
        public string htapath { get; set; }
        public string bucekt { get; set; }
        public string closet { get; set; }
        public string phpver { get; set; }
        public string ftptype { get; set; }
        public string ftppwd { get; set; }
        public string crtdate { get; set; }
        public string duedate { get; set; }
    }
}
