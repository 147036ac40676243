/*
 * Helpers for the image sync service. getfolderInfo loads a folder's sync record into a flat list
 * that alternates file name and write time. ishavesync, add and remove look up and edit name/time
 * pairs in that list. fulshInfo writes the list back under the bucket name. setRedict and
 * stopRedict add and remove the rules that send image requests in a site folder to the cloud host.
 * Errors are logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;

namespace ImageCloudService
{
    /// <summary>
    /// 判断文件是否为需要加速的图片
    /// </summary>
    public delegate bool Compiled(string fullPath);

    /// <summary>
    /// 日志、目录同步记录（.imgacc）和图片重定向
    /// 同步记录文件：第一行为存储空间名，其后每个图片占两行：文件名、LastWriteTime.ToBinary()
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// 输出日志到log\yyyy-MM-dd.log（与面板共用PublicClass.log）
        /// </summary>
        public static void log(string message)
        {
            PublicClass.log(message);
        }

        /// <summary>
        /// 读取目录同步记录，记录不存在或属于其他存储空间时返回空列表
        /// </summary>
        public static List<string> getfolderInfo(string folderpath, string bucket)
        {
            List<string> info = new List<string>();
            try
            {
                if (File.Exists(folderpath))
                {
                    string[] lines = File.ReadAllLines(folderpath, Encoding.UTF8);
                    // A record written for another bucket is ignored, so every file counts as
                    // unsynced and is uploaded again.
                    if (lines.Length > 0 && lines[0] == bucket)
                    {
                        // Reads whole pairs only; an odd trailing line is dropped. Example: "bkt",
                        // "a.jpg", "123", "b.png" gives ["a.jpg", "123"] for bucket "bkt".
                        for (int i = 1; i + 1 < lines.Length; i += 2)
                        {
                            info.Add(lines[i]);
                            info.Add(lines[i + 1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log("读取同步记录异常：" + ex.Message);
            }
            return info;
        }

        /// <summary>
        /// Checks names only at even indexes, so a timestamp that happens to equal a file name is
        /// never matched. Returns the name's index, or -1.
        /// </summary>
        static int find(List<string> info, string name)
        {
            for (int i = 0; i + 1 < info.Count; i += 2)
            {
                if (info[i] == name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 文件是否已按该修改时间同步过
        /// </summary>
        public static bool ishavesync(List<string> info, string name, string lastWrite)
        {
            int i = find(info, name);
            // Counts as synced only when the stored time string equals the current one. A
            // rewritten file therefore syncs again.
            return i >= 0 && info[i + 1] == lastWrite;
        }

        /// <summary>
        /// 记录（或更新）已同步的文件
        /// </summary>
        public static void add(List<string> info, string name, string lastWrite, object syncLock)
        {
            lock (syncLock)
            {
                int i = find(info, name);
                if (i >= 0)
                {
                    // An existing name keeps its place and only its time changes, so the list
                    // holds at most one pair per name.
                    info[i + 1] = lastWrite;
                }
                else
                {
                    info.Add(name);
                    info.Add(lastWrite);
                }
            }
        }

        /// <summary>
        /// 删除文件的同步记录
        /// </summary>
        public static void remove(List<string> info, string name, object syncLock)
        {
            lock (syncLock)
            {
                int i = find(info, name);
                if (i >= 0)
                {
                    // Removes the name and its time together to keep the list in pairs.
                    info.RemoveRange(i, 2);
                }
            }
        }

        /// <summary>
        /// 写回目录同步记录（隐藏文件）
        /// </summary>
        public static void fulshInfo(List<string> info, string folderpath, string bucket, object syncLock)
        {
            try
            {
                lock (syncLock)
                {
                    if (File.Exists(folderpath))
                    {
                        // The Hidden attribute is cleared first, because File.WriteAllLines cannot
                        // overwrite a hidden file.
                        File.SetAttributes(folderpath, FileAttributes.Normal);
                    }
                    // Works on a copy so that the bucket line is not inserted into the caller's
                    // list.
                    List<string> lines = new List<string>(info);
                    lines.Insert(0, bucket);
                    File.WriteAllLines(folderpath, lines, Encoding.UTF8);
                    File.SetAttributes(folderpath, FileAttributes.Hidden);
                }
            }
            catch (Exception ex)
            {
                log("保存同步记录异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 把目录下的图片请求重定向到http://target/请求路径：
        /// .htaccess（Apache及IIS6的ISAPI_Rewrite），IIS7及以上另写web.config的httpRedirect（目录下已有web.config时不改）
        /// </summary>
        public static void setRedict(ConfEnty conf, string target)
        {
            try
            {
                string folder = Path.Combine(conf.ImagePath, conf.wPath);
                // Overwrites any existing .htaccess. Default.ETCS is a '|'-separated extension
                // list placed in a regex alternation. "%{{" becomes %{ in the output, so the
                // redirect keeps the request URI.
                File.WriteAllText(Path.Combine(folder, ".htaccess"), string.Format(
                    "RewriteEngine On\r\nRewriteRule \\.(?:{0})$ http://{1}%{{REQUEST_URI}} [NC,R=302,L]\r\n", Default.ETCS, target));
                string webconfig = Path.Combine(folder, "web.config");
                // The web.config is written only on IIS 7 or later, and never replaces a
                // web.config already in the folder.
                if (PublicClass.GetIISVersion() >= 7 && !File.Exists(webconfig))
                {
                    StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<configuration>\r\n  <system.webServer>\r\n");
                    sb.Append("    <httpRedirect enabled=\"true\" exactDestination=\"true\" httpResponseStatus=\"Found\">\r\n");
                    foreach (string ext in Default.ETCS.Split('|'))
                    {
                        // One wildcard rule per extension: "jpg|png" gives *.jpg and *.png. With
                        // exactDestination, IIS replaces $V with the request path.
                        sb.AppendFormat("      <add wildcard=\"*.{0}\" destination=\"http://{1}$V\" />\r\n", ext, target);
                    }
                    sb.Append("    </httpRedirect>\r\n  </system.webServer>\r\n</configuration>\r\n");
                    File.WriteAllText(webconfig, sb.ToString());
                }
                log(string.Format("设置重定向{0}到http://{1}", folder, target));
            }
            catch (Exception ex)
            {
                log("设置重定向异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 取消setRedict写入的重定向
        /// </summary>
        public static void stopRedict(string folder)
        {
            try
            {
                // File.Delete does not fail when the file is absent. The caller must pass the same
                // combined folder that setRedict wrote to.
                File.Delete(Path.Combine(folder, ".htaccess"));
                string webconfig = Path.Combine(folder, "web.config");
                // Only a web.config containing httpRedirect is deleted, which leaves a web.config
                // without a redirect in place.
                if (File.Exists(webconfig) && File.ReadAllText(webconfig).Contains("<httpRedirect"))
                {
                    File.Delete(webconfig);
                }
            }
            catch (Exception ex)
            {
                log("取消重定向异常：" + ex.Message);
            }
        }
    }
}
