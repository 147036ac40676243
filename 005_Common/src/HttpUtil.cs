/*
 * Checks whether a URL answers with a 2xx status within five seconds of waiting for the response.
 */
using System.Net;

namespace Common
{
    /// <summary>
    /// HTTP工具类
    /// </summary>
    public static class HttpUtil
    {
        /// <summary>
        /// 检测地址是否可访问（返回2xx）
        /// </summary>
        public static bool testUrl(string url)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Timeout = 5000;
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                {
                    return (int)resp.StatusCode >= 200 && (int)resp.StatusCode < 300;
                }
            }
            catch
            {
                // Timeouts, unreachable hosts and error statuses all land here as false, because
                // GetResponse throws for each of them.
                return false;
            }
        }
    }
}
