/*
 * Finds an IIS site's physical folder from its metabase directory entry by scanning that entry's
 * children for the virtual directory named root and reading its Path.
 */
using System.DirectoryServices;

namespace Common
{
    /// <summary>
    /// FTP/站点操作类
    /// </summary>
    public class FtpClass
    {
        /// <summary>
        /// 获取Web网站的物理路径（子项 IIsWebVirtualDir "root" 的 Path）
        /// </summary>
        public string GetWebsitePhysicalPath(DirectoryEntry rootEntry)
        {
            string sitepath = "";
            // If several children match, the last one wins. If none match, or Path is unset, the
            // result stays an empty string.
            foreach (DirectoryEntry child in rootEntry.Children)
            {
                if (child.SchemaClassName == "IIsWebVirtualDir" && child.Name.ToLower() == "root")
                {
                    sitepath = child.Properties["Path"].Value != null ? child.Properties["Path"].Value.ToString() : "";
                }
            }
            return sitepath;
        }
    }
}
