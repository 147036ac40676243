/*
 * Mirrors image files from a watched folder (ImagePath combined with wPath) to a cloud bucket
 * through CloudUtil. FileWatcher configures a FileSystemWatcher in its constructor with events
 * off. start confirms or creates the bucket, and only then enables events, queues a full-tree sync
 * on the thread pool and starts a five-minute flush timer. Each event hands its work to a new
 * FswProc that runs on the thread pool. The FswProc shares the sync_info lock object, the
 * per-folder list cached in infodict and, for uploads, the creatting table of paths. Uploads that
 * fail are appended as comma-separated lines to waitUpload.txt under the base directory.
 */
using System;
using System.IO;
using System.Timers;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Common;
using System.Data;
using BLL;
using Model;
using System.Text;
using Microsoft.Web.Administration;
using Microsoft.Win32;

namespace ImageCloudService
{
    public class FileWatcher : IDisposable
    {
        /// <summary>
        /// Created in start, raises fulshtimer every five minutes, and is disposed in stop.
        /// </summary>
        private System.Timers.Timer timer = null;//保存同步目录信息
        FileSystemWatcher _watcher;
        /// <summary>
        /// Cache keyed by a folder path ending in ".imgacc", holding the list returned by
        /// Util.getfolderInfo for that folder. Guarded by sync_info. The same list instance is
        /// handed to FswProc workers, so their Util.add and Util.remove calls change the cached
        /// entry until the timer clears the dictionary.
        /// </summary>
        private Dictionary<string,List<string>> infodict = new Dictionary<string,List<string>>();
        public ConfEnty conf;
        /// <summary>
        /// File paths seen by the Created handler. Access goes through SyncRoot because upload
        /// workers on pool threads remove entries.
        /// </summary>
        private Hashtable creatting;
        /// <summary>
        /// Built in the constructor from Default.ETCS as ".*\.(?:bmp|jpeg|png|gif|jpg)$" with
        /// IgnoreCase, so "D:\img\a.JPG" matches and "a.jpg.tmp" does not.
        /// </summary>
        Regex regex;
        public bool IsStart
        {
            get
            {
                return _watcher.EnableRaisingEvents;
            }
        }
        /// <summary>
        /// The one lock object shared by this watcher, fulshtimer, getinfo and every FswProc it
        /// creates.
        /// </summary>
        private Object sync_info = new Object();
        /// <summary>
        /// Read once per instance from the registry by getVersion; -1 when the value is absent or
        /// reading fails.
        /// </summary>
        private int iisversion = getVersion();
        /// <summary>
        /// True when the path ends in one of the configured image extensions; begin_sync hands this
        /// method to FswProc as its filter delegate.
        /// </summary>
        public bool compiled(string fullPath)
        {
            return regex.Match(fullPath).Success;
        }
        int num = 1;      
        string code = null;
        #region 定时刷新信息
        /// <summary>
        /// 定时刷新目录信息
        /// </summary>
        public void fulshtimer(Object sender, ElapsedEventArgs e)
        {
            // Runs on a timer thread. While holding sync_info it passes each cached list and its
            // path to Util.fulshInfo. It then empties the cache so the next event for a folder
            // reloads that folder's list through getinfo.
            lock (sync_info)
            {
                Object obj = new Object();
                foreach (string folderpath in infodict.Keys)
                {
                    Util.fulshInfo(infodict[folderpath], folderpath, conf.BucketName, obj);
                }
                infodict.Clear();
            }
            GC.Collect();
        }

        #endregion

        #region 获取同步信息
        /// <summary>
        /// 获取文件夹同步信息
        /// </summary>
        /// <param name="path">物理文件夹路径</param>
        /// <returns></returns>
        private List<string> getinfo(string path)
        {
            // Loads a folder's list on first request and returns the same instance on later calls
            // until fulshtimer clears the cache. Callers pass the folder path plus ".imgacc".
            lock (sync_info)
            {
                if (!infodict.ContainsKey(path))
                {
                    List<string> l = Util.getfolderInfo(path, conf.BucketName);
                    infodict.Add(path, l);
                }
                return infodict[path];
            }
        }
        #endregion
        #region 文件监听事件
        /// <summary>
        /// Any exception is logged and swallowed, so a failed construction returns an object whose
        /// watcher may lack a Path or handlers.
        /// </summary>
        public FileWatcher(ConfEnty conf)
        {
            try
            {
                try
                {
                    PublicClass.log("监控的路径:" + conf.ImagePath + "==>" + conf.wPath);
                }
                catch (Exception)
                {

                    PublicClass.log("获取监控路径异常！");
                }
                this.conf = conf;
                regex = new Regex(string.Format(".*\\.(?:{0})$", Default.ETCS), RegexOptions.IgnoreCase);
                creatting = new Hashtable();
                //实例化监听   
                _watcher = new FileSystemWatcher();
                // Events stay off until start has confirmed the bucket.
                _watcher.EnableRaisingEvents = false;
                PublicClass.log("conf.wPath==>" + conf.wPath);
                PublicClass.log("uncpath==>" + conf.ImagePath);
                //监听目录                     
                _watcher.Path = Path.Combine(conf.ImagePath, conf.wPath);
                // Lists the root of ImagePath only to log the first file. This throws when
                // ImagePath is unreachable, and the throw happens before any handler is registered
                // below.
                string[] rootFiles = Directory.GetFiles(conf.ImagePath);
                if (rootFiles.Length > 0)
                    PublicClass.log("获取网络路径文件：" + rootFiles[0]);
                // With subdirectories included, e.Name is relative to the watched folder, e.g.
                // "sub\a.jpg". The handlers and FswProc split it at the last separator.
                _watcher.IncludeSubdirectories = true;
                _watcher.NotifyFilter =
                    NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes
                    | NotifyFilters.Size | NotifyFilters.LastWrite
                    | NotifyFilters.CreationTime | NotifyFilters.Security;
                //注册创建、删除、修改事件                     
                _watcher.Changed += new FileSystemEventHandler(_watcher_Changed);
                _watcher.Created += new FileSystemEventHandler(_watcher_Created);
                _watcher.Renamed += new RenamedEventHandler(_watcher_Renamed);
            }
            catch (Exception ex)
            {
                PublicClass.log("初始化异常：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// The order matters. Events, the full sync and the timer begin only after the bucket check
        /// or creation succeeds. If both fail, nothing is enabled, and any exception is logged with
        /// its stack trace.
        /// </summary>
        public void start()
        {
            Util.log("云加速启动中...");
            try
            {
                Util.log(string.Format("初始化存储空间:{0}", conf.BucketName));
                bool _start = true;
                if (!CloudUtil.checkBucket(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName))
                {
                    Util.log("尝试创建存储空间");
                    if (!CloudUtil.createBucket(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName))
                    {
                        _start = false;
                        Util.log("创建存储空间失败,开启加速失败");
                    }
                }
                if (_start) {
                    _watcher.EnableRaisingEvents = true;

                    begin_sync();//开启全部同步
                    //定时刷新
                    timer = new System.Timers.Timer();
                    // 5 * 60 * 1000 = 300000 ms, i.e. five minutes.
                    timer.Interval = 5 * 60 * 1000;
                    timer.Elapsed += new ElapsedEventHandler(fulshtimer);
                    timer.Enabled = true;
                    timer.Start();
                }
            }
            catch (Exception ex)
            {
                Util.log("初始化出错:" + ex.Message.ToString());
                Util.log("初始化出错:" + ex.StackTrace);
            }
        }

        //停止监控
        public void stop()
        {
            // Timer is disposed but the field is not cleared; a later start assigns a new one.
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Close();
                timer.Dispose();
            }
            Util.log(string.Format("停止重定向{0}到http://cloudstore.example/{1}", Path.Combine(conf.ImagePath, conf.wPath), conf.BucketName));
            // Util.stopRedict is given the same combined folder path that the watcher monitors.
            Util.stopRedict(Path.Combine(conf.ImagePath, conf.wPath));
            Util.log(string.Format("停止监控 : {0}", _watcher.Path));            
            // Unlike fulshtimer, stop passes the cached lists back to Util.fulshInfo under the
            // lock but leaves infodict filled.
            _watcher.EnableRaisingEvents = false;
            //处置目录信息
            lock (sync_info)
            {
                Object obj = new Object();
                foreach (string folderpath in infodict.Keys)
                {
                    Util.fulshInfo(infodict[folderpath], folderpath, conf.BucketName, obj);
                }
            }
        }
        /// <summary>
        /// 开启同步
        /// </summary>
        public void begin_sync()
        {
            // Returns at once. The worker gets only the lock, conf and filter, with no event or
            // folder list, because initupload walks the whole folder tree itself.
            FswProc pr = new FswProc();
            pr.sync_info = sync_info;
            pr.conf = conf;
            pr.compiled = this.compiled;
            ThreadPool.QueueUserWorkItem(new WaitCallback(pr.initupload));

        }
        //创建(有中文路径乱码)
        private void _watcher_Changed(object sender, FileSystemEventArgs e)
        {
            PublicClass.log("文件change事件执行……");
            try
            {
                PublicClass.log("获取图片名称未过滤：" + e.FullPath + "\\" + e.Name);
                if (!compiled(e.FullPath)) return;
                PublicClass.log("获取图片名称：" + e.FullPath + "\\" + e.Name);
                string folderPath = getFolder(e.FullPath, e.Name);
                List<string> infolist = getinfo(folderPath + ".imgacc");
                // The creatting table goes to the worker, which removes this path from it once the
                // upload call returns.
                lock (creatting.SyncRoot)
                {
                    FswProc pr = new FswProc();
                    pr.sync_info = sync_info;
                    pr.folderInfo = infolist;
                    pr.e = e;
                    pr.conf = conf;
                    pr.creatting = creatting;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(pr.oncreate));
                    code = e.Name;
                    num = 0;
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("==>change:" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// For a new file this handler uploads nothing. It loads the folder list and records the
        /// path in creatting, skipping paths already present. The upload is queued by the Changed
        /// handler, and oncreate removes the entry.
        /// </summary>
        private void _watcher_Created(object sender, FileSystemEventArgs e)
        {
            PublicClass.log("文件创建事件执行……");
            try
            {
                if (System.IO.File.Exists(e.FullPath))//如果是文件则上传
                {
                    if (!compiled(e.FullPath)) return;
                    string folderPath = getFolder(e.FullPath, e.Name);
                    List<string> infolist = getinfo(folderPath + ".imgacc");
                    lock (creatting.SyncRoot)
                    {
                        if (creatting.ContainsKey(e.FullPath)) return;
                        creatting.Add(e.FullPath, 0);
                    }

                }
                else if (System.IO.Directory.Exists(e.FullPath))//创建目录
                {
                    // The cloud folder path is built from wPath plus the relative name with
                    // forward slashes. For example, wPath "up" and Name "sub\new" give
                    // "up/sub/new", with parent "up/sub". A name with no slash keeps an empty
                    // parent.
                    string fullname = Path.Combine(conf.wPath, e.Name).Replace("\\", "/");

                    string parentfolder = string.Empty;
                    if (fullname.Contains("/"))
                    {
                        int index = fullname.LastIndexOf('/');
                        parentfolder = fullname.Substring(0, index);
                    }
                    CloudUtil.createFolder(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName, fullname, parentfolder);
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("文件创建事件异常：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// This handler has no try/catch, unlike the other two.
        /// </summary>
        private void _watcher_Renamed(object sender, RenamedEventArgs e)
        {
            PublicClass.log("重命名事件执行……");
            // Renamed files queue onrename with the folder's cached list. A file renamed to a
            // non-matching extension causes no cloud change.
            if (System.IO.File.Exists(e.FullPath))//文件重名时
            {
                if (!compiled(e.FullPath)) return;
                string folderPath = getFolder(e.FullPath, e.Name);
                List<string> infolist = getinfo(folderPath + ".imgacc");
                FswProc pr = new FswProc();
                pr.sync_info = sync_info;
                pr.folderInfo = infolist;
                pr.e = e;
                pr.conf = conf;
                ThreadPool.QueueUserWorkItem(new WaitCallback(pr.onrename));
            }
            else if (System.IO.Directory.Exists(e.FullPath))//目录重命名
            {
                // Renamed directories get no folder list, because onfrename only renames the cloud
                // folder.
                FswProc pr = new FswProc();
                pr.sync_info = sync_info;
                pr.e = e;
                pr.conf = conf;
                ThreadPool.QueueUserWorkItem(new WaitCallback(pr.onfrename));
            }
        }
        /// <summary>
        /// Releases the watcher and drops references. The timer is left alone here; stop is what
        /// disposes it.
        /// </summary>
        public void Dispose()
        {
            _watcher.Dispose();
            conf = null;
            regex = null;
            sync_info = null;
        }
        #endregion
        #region 获取物理文件夹
        /// <summary>
        /// 获取文件的物理路径
        /// </summary>
        /// <param name="fullpath">文件的绝对路径</param>
        /// <param name="name">文件的名称</param>
        /// <returns></returns>
        private string getFolder(string fullpath, string name)
        {
            string Phisical = string.Empty;
            if (name.Contains("\\"))
            {
                int index = name.LastIndexOf('\\');
                name = name.Substring(index + 1);
            }
            return fullpath.Replace(name, "");
        }
        #endregion
        #region 取得IIS的主版本号
        /// <summary>
        /// /取得IIS的主版本号
        /// </summary>
        /// <returns></returns>
        private static int getVersion()
        {
            int version = -1;
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey("software\\microsoft\\inetstp");
                if (rk != null)
                {
                    version = Convert.ToInt32(rk.GetValue("majorversion", -1));
                }
            }
            catch (Exception ee)
            {
                Util.log(ee.Message);
            }
            return version;
        }
        #endregion
    }
    /// <summary>
    /// 单操作处理
    /// </summary>
    public class FswProc
    {
        /// <summary>
        /// Lock object passed through to each Util.add, Util.remove and Util.fulshInfo call.
        /// </summary>
        public object sync_info = null;
        /// <summary>
        /// Cast to FileSystemEventArgs by the create and save methods and to RenamedEventArgs by
        /// the rename methods.
        /// </summary>
        public object e = null;
        public ConfEnty conf = null;
        /// <summary>
        /// Set only for Changed-event uploads. When it is null, the removal step is skipped.
        /// </summary>
        public Hashtable creatting = null;
        /// <summary>
        /// The cached folder list from FileWatcher.infodict; changes here are written out on the
        /// next flush.
        /// </summary>
        public List<string> folderInfo = null;
        public Compiled compiled;

        #region 文件创建
        /// <summary>
        /// 文件创建
        /// </summary>
        /// <param name="o"></param>
        public void oncreate(object o)
        {
            // Example: wPath "up" and Name "sub\a.jpg" give fullname "a.jpg" and parentfolder
            // "up/sub". A top-level "a.jpg" keeps parentfolder as wPath, "up". With an empty
            // wPath, "sub\a.jpg" gives parent "sub".
            try
            {
                if (e == null) return;
                if (folderInfo == null) return;
                FileSystemEventArgs new_e = (FileSystemEventArgs)e;
                string fullname = new_e.Name.Replace("\\", "/");
                string parentfolder = conf.wPath.Replace("\\", "/");
                if (fullname.Contains("/"))
                {
                    int index = fullname.LastIndexOf('/');
                    parentfolder = (string.IsNullOrEmpty(conf.wPath) ? "" : conf.wPath.Replace("\\", "/") + "/") + fullname.Substring(0, index);
                    fullname = fullname.Substring(index + 1);
                }
                string res = null;
                int err = CloudUtil.uploadFile(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName, new_e.FullPath, fullname, parentfolder, out res);
                Util.log(err + "..." + res);
                if (creatting != null)
                {
                    // The path is removed whether or not the upload succeeded, so a later Created
                    // event for it is recorded again.
                    lock (creatting.SyncRoot)
                    {
                        Util.log("creatting移除：" + new_e.FullPath);
                        creatting.Remove(new_e.FullPath);
                    }
                }
                // A result of 0 means success. The name and its last-write time (DateTime.ToBinary
                // as a string) are stored in the folder list so ansy_all_to_cloud can later treat
                // the file as synced.
                if (err == 0)
                {
                    try
                    {
                        long lastWriteTimeBinary = new FileInfo(new_e.FullPath).LastWriteTime.ToBinary();
                        Util.add(folderInfo, fullname, lastWriteTimeBinary.ToString(), sync_info);

                        string bandomain = CloudUtil.getBandDomain(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName);
                        string cloudUrl = null;
                        if (bandomain != null)
                        {
                            if (string.IsNullOrEmpty(parentfolder))
                            {
                                cloudUrl = string.Format("http://{0}/{1}", bandomain, fullname);
                            }
                            else
                            {
                                cloudUrl = string.Format("http://{0}/{1}/{2}", bandomain, parentfolder, fullname);
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(parentfolder))
                            {
                                cloudUrl = string.Format("http://{0}.cloudstore.example/{0}/{1}", conf.BucketName, fullname);
                            }
                            else
                            {
                                cloudUrl = string.Format("http://{0}.cloudstore.example/{0}/{1}/{2}", conf.BucketName, parentfolder, fullname);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        //上传成功，删除失败
                        Util.log(ex.Message + ", 等待手动刷新");
                        string saveres = conf.BucketName + "," + new_e.FullPath + "," + fullname + "," + parentfolder;
                        saveUpload(saveres);
                        return;
                    }
                }
                else
                {
                    string saveres = conf.BucketName + "," + new_e.FullPath + "," + fullname + "," + parentfolder;
                    saveUpload(saveres);
                    Util.log(string.Format("上传失败，记录下等待手动刷新:{0}", new_e.FullPath));
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("===>异常：" + ex.Message.ToString());
            }
        }
        #endregion
        #region 文件上传
        /// <summary>
        /// Does the same upload and bookkeeping as oncreate, except parentfolder is the relative
        /// directory alone without wPath: "sub\a.jpg" gives "sub", and a top-level file gives "".
        /// </summary>
        public void onsavedata(object o)
        {
            try
            {
                Util.log("进入刷新保存方法");
                if (e == null) return;
                if (folderInfo == null) return;
                FileSystemEventArgs new_e = (FileSystemEventArgs)e;
                string fullname = new_e.Name.Replace("\\", "/");
                string parentfolder = string.Empty;
                if (fullname.Contains("/"))
                {
                    int index = fullname.LastIndexOf('/');
                    parentfolder = fullname.Substring(0, index);
                    fullname = fullname.Substring(index + 1);
                }
                string res = null;
                int err = CloudUtil.uploadFile(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName, new_e.FullPath, fullname, parentfolder, out res);
                //删除change的队列;
                if (creatting != null)
                {
                    lock (creatting.SyncRoot)
                    {
                        // Removes the path before logging, with the same lock discipline as
                        // oncreate.
                        creatting.Remove(new_e.FullPath);
                    }
                }
                Util.log(err + "..." + res);
                if (err == 0)
                {
                    try
                    {
                        long lastWriteTimeBinary = new FileInfo(new_e.FullPath).LastWriteTime.ToBinary();
                        Util.add(folderInfo, fullname, lastWriteTimeBinary.ToString(), sync_info);
                        string bandomain = CloudUtil.getBandDomain(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName);
                        string cloudUrl = null;
                        if (bandomain != null)
                        {
                            if (string.IsNullOrEmpty(parentfolder))
                            {
                                cloudUrl = string.Format("http://{0}/{1}", bandomain, fullname);
                            }
                            else
                            {
                                cloudUrl = string.Format("http://{0}/{1}/{2}", bandomain, parentfolder, fullname);
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(parentfolder))
                            {
                                cloudUrl = string.Format("http://{0}.cloudstore.example/{0}/{1}", conf.BucketName, fullname);
                            }
                            else
                            {
                                cloudUrl = string.Format("http://{0}.cloudstore.example/{0}/{1}/{2}", conf.BucketName, parentfolder, fullname);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        //上传成功，删除失败
                        Util.log(ex.Message + ", 等待手动刷新");
                        string saveres = conf.BucketName + "," + new_e.FullPath + "," + fullname + "," + parentfolder;
                        saveUpload(saveres);
                        return;
                    }
                }
                else
                {
                    string saveres = conf.BucketName + "," + new_e.FullPath + "," + fullname + "," + parentfolder;
                    saveUpload(saveres);
                    Util.log(string.Format("上传失败，记录下等待手动刷新:{0}", new_e.FullPath));
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("刷新异常：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Appends the line to waitUpload.txt unless the file's whole text already contains it as a
        /// substring, so repeats are not written twice.
        /// </summary>
        private void saveUpload(string saveres)
        {
            PublicClass.log("图片上传异常后等待手动刷新配置信息地址：" + Default.BASEPATH + "\\waitUpload.txt");
            try
            {
                #region MyRegion
                string content = null;
                try
                {
                    using (StreamReader rs = new StreamReader(Default.BASEPATH + "\\waitUpload.txt"))
                    {
                        content = rs.ReadToEnd();
                    }
                    if (content.Contains(saveres))
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A failed read, such as a missing file on first use, is only logged. The
                    // append below still runs, and FileMode.Append creates the file when it is
                    // absent.
                    Util.log("读取手动刷新内容失败： " + ex.Message);
                }
                #endregion

                using (FileStream files = new FileStream(Default.BASEPATH + "\\waitUpload.txt", FileMode.Append))
                {
                    string Rcontent = saveres + "\r\n";
                    // The line ends in CRLF and is encoded with the system default code page.
                    byte[] mybyte = System.Text.Encoding.Default.GetBytes(Rcontent);
                    files.Write(mybyte, 0, mybyte.Length);
                    files.Flush();
                    files.Close();
                }

            }
            catch (Exception ex)
            {
                Util.log("保存手动刷新内容失败： " + ex.Message);
            }

        }
        #endregion

        #region 重命名
        /// <summary>
        /// 文件重命名
        /// </summary>
        /// <param name="o"></param>
        public void onrename(object o)
        {
            // Example: wPath "up", OldName "sub\a.jpg" and Name "sub\b.jpg" ask the cloud to
            // rename "a.jpg" to "b.jpg" in folder "up/sub".
            try
            {
                if (e == null) return;
                if (folderInfo == null) return;
                RenamedEventArgs new_e = (RenamedEventArgs)e;
                string old_Name = new_e.OldName.Replace("\\", "/");
                string fullname = new_e.Name.Replace("\\", "/");
                string parentfolder = string.Empty;
                if (fullname.Contains("/"))
                {
                    int index = fullname.LastIndexOf('/');
                    parentfolder = fullname.Substring(0, index);
                    fullname = fullname.Substring(index + 1);
                }
                if (old_Name.Contains("/"))
                {
                    int index = old_Name.LastIndexOf('/');
                    old_Name = old_Name.Substring(index + 1);
                }
                bool err = CloudUtil.fileRename(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName, Path.Combine(conf.wPath, parentfolder).Replace("\\", "/"), old_Name, fullname);
                // CloudUtil.fileRename returns true on success. In that case the old name is
                // dropped from the folder list and the new name is added with its current
                // last-write time.
                if (err)
                {
                    long lastWriteTimeBinary = new FileInfo(new_e.FullPath).LastWriteTime.ToBinary();
                    Util.remove(folderInfo, old_Name, sync_info);
                    Util.add(folderInfo, fullname, lastWriteTimeBinary.ToString(), sync_info);
                }
                else
                {
                    Util.log(string.Format("云端重命名失败:{0}", new_e.FullPath));
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("云端重命名异常：" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 处理重命名文件夹
        /// </summary>
        /// <param name="o"></param>
        public void onfrename(object o)
        {
            // Splits names exactly like onrename but changes only the cloud side, because
            // directories have no entries in the per-folder lists.
            try
            {
                if (e == null) return;
                RenamedEventArgs new_e = (RenamedEventArgs)e;
                string old_Name = new_e.OldName.Replace("\\", "/");
                string fullname = new_e.Name.Replace("\\", "/");
                string parentfolder = string.Empty;
                if (fullname.Contains("/"))
                {
                    int index = fullname.LastIndexOf('/');
                    parentfolder = fullname.Substring(0, index);
                    fullname = fullname.Substring(index + 1);
                }
                if (old_Name.Contains("/"))
                {
                    int index = old_Name.LastIndexOf('/');
                    old_Name = old_Name.Substring(index + 1);
                }
                bool err = CloudUtil.fileRename(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName, Path.Combine(conf.wPath, parentfolder).Replace("\\", "/"), old_Name, fullname);
                if (!err)
                {
                    Util.log(string.Format("云端重命名失败:{0}", new_e.FullPath));
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("云端重命名异常：" + ex.Message.ToString());
            }
        }
        #endregion
        /// <summary>
        /// 通过文件夹路径获取相对文件夹路径
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        private string getParentFolder(string folderPath)
        {
            if (folderPath.EndsWith("\\"))
                folderPath = folderPath.Substring(0, folderPath.Length - 1);
            folderPath = folderPath.Replace(conf.ImagePath, string.Empty);
            folderPath = folderPath.Replace("\\", "/");
            if (folderPath.StartsWith("/"))
                folderPath = folderPath.Substring(1);
            return folderPath;
        }
        /// <summary>
        /// 初始化上传
        /// </summary>
        public void initupload(object o)//同步图片
        {
            // Records a status string for the site before the walk and another after it. Only a
            // zero result sets the redirect, which points to the bound domain if CloudUtil returns
            // one and otherwise to a host built from the bucket name.
            try
            {
                BLL.BLLSiteClass.ModifySiteBySitePath(conf.ImagePath, "同步中");
                DirectoryInfo fdir = new DirectoryInfo(Path.Combine(conf.ImagePath, conf.wPath));
                int res = ansy_all_to_cloud(fdir);
                if (res == 0)
                {
                    string bandomain = CloudUtil.getBandDomain(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName);
                    Util.log(string.Format("设置重定向http://{0}", bandomain));
                    if (bandomain == null)
                    {
                        Util.setRedict(conf, conf.BucketName + ".cloudstore.example/" + conf.BucketName);
                    }
                    else
                    {
                        Util.setRedict(conf, bandomain);
                    }
                    BLL.BLLSiteClass.ModifySiteBySitePath(conf.ImagePath, "已开启");
                }
                else
                {
                    BLL.BLLSiteClass.ModifySiteBySitePath(conf.ImagePath, "未成功");
                }
            }
            catch (Exception ex)
            {
                Util.log("同步文件夹异常：" + ex.ToString());
            }
            Util.log("同步图片结束!");
            // Forces a collection after the full walk, whether it succeeded or not.
            GC.Collect();
        }
        /// <summary>
        /// 同步文件
        /// </summary>
        /// <param name="fdir"></param>
        /// <returns></returns>
        private int ansy_all_to_cloud(DirectoryInfo fdir)//同步单个文件夹
        {
            // Holds the result of the last failed upload in this folder or its subfolders, 0 when
            // all of them succeeded.
            int err = 0;
            try
            {
                FileInfo[] files = fdir.GetFiles();//当前目录的图片
                if (files != null && files.Length > 0)
                {
                    // The per-folder list path matches the getinfo key used by the event handlers,
                    // i.e. the folder plus "\.imgacc".
                    string infofile = fdir.FullName + "\\.imgacc";
                    List<string> infolist = Util.getfolderInfo(infofile, conf.BucketName);
                    // existlist gathers the names of matching files found in this pass; the prune
                    // step below compares the list against it.
                    List<string> existlist = new List<string>();
                    List<string> toremovelist = new List<string>();
                    foreach (FileInfo file in files)
                    {
                        if (!compiled(file.FullName)) continue;
                        //判断网站文件夹里文件是否存在
                        existlist.Add(file.Name);
                        long lastWriteTimeBinary = file.LastWriteTime.ToBinary();
                        // A file counts as synced only when the list records this name with this
                        // exact last-write value, so editing a file causes a new upload.
                        if (!Util.ishavesync(infolist, file.Name, lastWriteTimeBinary.ToString()))
                        {
                            string res = null;
                            string fileParentPath = getParentFolder(file.DirectoryName);
                            string saveres = conf.BucketName + "," + file.FullName + "," + file.Name + "," + fileParentPath;
                            int up = CloudUtil.uploadFile(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName, file.FullName, file.Name, fileParentPath, out res);
                            if (up == 0)
                            {
                                PublicClass.log(file.FullName + "上传成功");
                                Util.add(infolist, file.Name, lastWriteTimeBinary.ToString(), sync_info);
                            }
                            else
                            {
                                err = up;
                                // Result 999 stops the whole sync at once and skips the retry
                                // file. Other failures are recorded in err and saved for manual
                                // retry, and the walk continues.
                                if (err == 999)
                                {
                                    Util.log("存储空间已满，同步结束，请清除多余文件或购买存储空间！");
                                    return err;
                                }
                                Util.log(string.Format("上传失败：{0}", file.FullName));
                                //失败上传
                                saveUpload(saveres);
                            }
                        }
                        else
                        {
                            //检查原图是否在
                            string res = null;
                            string fileParentPath = getParentFolder(file.DirectoryName);
                            string saveres = conf.BucketName + "," + file.FullName + "," + file.Name + "," + fileParentPath;
                            string cloudUrl = string.Empty;
                            // The URL is built as in oncreate: bound domain first, otherwise a
                            // host derived from the bucket name, with fileParentPath inserted when
                            // it is non-empty.
                            string bandomain = CloudUtil.getBandDomain(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName);

                            if (fileParentPath == "")
                            {
                                if (bandomain != null)
                                {
                                    cloudUrl = string.Format("http://{0}/{1}", bandomain, file.Name);
                                }
                                else
                                {
                                    cloudUrl = string.Format("http://{0}.cloudstore.example/{1}/{2}", conf.BucketName, conf.BucketName, file.Name);
                                }
                            }
                            else
                            {
                                if (bandomain != null)
                                {
                                    cloudUrl = string.Format("http://{0}/{1}/{2}", bandomain, fileParentPath, file.Name);
                                }
                                else
                                {
                                    cloudUrl = string.Format("http://{0}.cloudstore.example/{1}/{2}/{3}", conf.BucketName, conf.BucketName, fileParentPath, file.Name);                                   
                                }
                            }

                            // A recorded file whose cloud URL does not respond is uploaded again;
                            // success here needs no list change.
                            if (!HttpUtil.testUrl(cloudUrl)) {
                                int up = CloudUtil.uploadFile(Default.ACCESSKEY, Default.SECRETKEY, conf.BucketName, file.FullName, file.Name, fileParentPath, out res);
                                if (up != 0)
                                {
                                    err = up;
                                    Util.log(string.Format("上传失败：{0}", file.FullName));

                                    if (err == 999)
                                    {
                                        Util.log("存储空间已满，同步结束，请清除多余文件或购买存储空间！");
                                        return err;
                                    }
                                    Util.log(string.Format("上传失败：{0}", file.FullName));
                                    //失败上传
                                    saveUpload(saveres);
                                }
                            }
                        }
                    }
                    //clear
                    foreach (string info in infolist)
                    {
                        if (compiled(info))
                            if (!existlist.Contains(info))
                                toremovelist.Add(info);
                    }
                    foreach (string rfile in toremovelist)
                    {
                        //网站文件夹不存在文件
                        if (compiled(rfile))
                        {
                            Util.remove(infolist, rfile, sync_info);
                        }
                    }
                    // Writes this folder's updated list using the shared sync_info lock.
                    Util.fulshInfo(infolist, infofile, conf.BucketName, sync_info);
                }
                DirectoryInfo[] subdir = fdir.GetDirectories();
                if (subdir != null && subdir.Length > 0)
                {
                    foreach (DirectoryInfo dir in fdir.GetDirectories())
                    {
                        // A failed subfolder fails the whole sync; a full bucket ends it.
                        int suberr = ansy_all_to_cloud(dir);
                        if (suberr != 0) err = suberr;
                        if (err == 999) return err;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.log(string.Format("目录检索错误:{0}", ex.ToString()));
                // Any exception in this folder or below is logged and reported as 1, which makes
                // initupload mark the site as not synced.
                return 1;
            }
            return err;
        }
    }
}
