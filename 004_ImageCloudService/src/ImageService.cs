/*
 * Runs as a Windows service that keeps one FileWatcher per accelerated site directory. Refresh
 * compares the sites marked isicc in the database with the running watchers. It stops the watchers
 * whose site is gone and starts watchers for new sites. Refresh runs at start and on custom
 * commands 130 and 140, and OnStop tears everything down. All access to the watcher map goes
 * through its own lock, so a command arriving during start-up or stop waits its turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using BLL;
using Model;

namespace ImageCloudService
{
    /// <summary>
    /// 图片云加速服务：为isicc=="true"的站点监控图片目录并同步到云存储。
    /// 面板开启加速后发送自定义命令130、停止加速后发送140，两者都按站点设置重新加载监控。
    /// </summary>
    public class ImageService : ServiceBase
    {
        /// <summary>
        /// Keyed by site path exactly as stored in t_site.
        /// </summary>
        readonly Dictionary<string, FileWatcher> watchers = new Dictionary<string, FileWatcher>();

        public ImageService()
        {
            this.ServiceName = "PriletoImageService";
        }

        protected override void OnStart(string[] args)
        {
            Util.log("图片云加速服务启动");
            Refresh();
        }

        protected override void OnStop()
        {
            lock (watchers)
            {
                foreach (FileWatcher w in watchers.Values)
                {
                    w.stop();
                    w.Dispose();
                }
                watchers.Clear();
            }
            Util.log("图片云加速服务停止");
        }

        protected override void OnCustomCommand(int command)
        {
            // Any other custom command code is ignored.
            if (command == 130 || command == 140)
            {
                Refresh();
            }
        }

        /// <summary>
        /// 读取绑定账号和开启加速的站点：停止已关闭站点的监控，启动新开启站点的监控
        /// </summary>
        public void Refresh()
        {
            lock (watchers)
            {
                string[] bind = ImageCloudClass.readBind();
                List<T_Site> sites = new List<T_Site>();
                // At least three parts must be read. With fewer, the site list stays empty, so the
                // loop below stops every running watcher.
                if (bind.Length > 2)
                {
                    // The keys are set globally on Default before any new watcher starts.
                    Default.ACCESSKEY = bind[0];
                    Default.SECRETKEY = bind[1];
                    sites = (BLLSiteClass.GetDataList() ?? sites).Where(s => s.isicc == "true" && !string.IsNullOrEmpty(s.sitepath)).ToList();
                }
                else
                {
                    Util.log("未绑定云账号，不开启加速");
                }
                // ToList lets watchers be removed while looping.
                foreach (string path in watchers.Keys.Where(p => !sites.Any(s => s.sitepath == p)).ToList())
                {
                    watchers[path].stop();
                    watchers[path].Dispose();
                    watchers.Remove(path);
                }
                // A site already watched keeps its existing watcher, even if its bucket or
                // subdirectory changed. Two sites with the same path get one watcher, because the
                // first one added makes ContainsKey true for the second.
                foreach (T_Site site in sites.Where(s => !watchers.ContainsKey(s.sitepath)))
                {
                    // 站点目录去掉末尾分隔符、子目录去掉开头分隔符，Path.Combine和相对路径替换才正确
                    ConfEnty conf = new ConfEnty
                    {
                        ImagePath = site.sitepath.TrimEnd('\\', '/'),
                        wPath = (site.htapath ?? "").Trim('\\', '/'),
                        BucketName = site.bucekt
                    };
                    FileWatcher w = new FileWatcher(conf);
                    w.start();
                    watchers[site.sitepath] = w;
                }
            }
        }
    }
}
