using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BLL;
using Common;
using ImageCloudService;
using Model;
using NewSetup;
using Xunit;

namespace UiTests
{
    // An image upload of the acceleration service that fails is queued in waitUpload.txt, and the
    // panel's "refresh cache" (RefreshCloud.refresh1) uploads it again and refreshes its public URL.
    public class RefreshCloudTests : IClassFixture<StubServer>, IDisposable
    {
        readonly StubServer stub;
        readonly string site = Path.Combine(Path.GetTempPath(), "refreshsite-" + Guid.NewGuid().ToString("N"));
        // The service writes the queue beside its exe, the panel reads it beside its own: one folder
        // when installed, two here (the test host's folder is the panel's startup path).
        readonly string queued = Path.Combine(Default.BASEPATH, "waitUpload.txt"), queue = Path.Combine(Application.StartupPath, "waitUpload.txt");

        public RefreshCloudTests(StubServer stub)
        {
            this.stub = stub;
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db"));
            File.Delete(queued);
            File.Delete(queue);
            Directory.CreateDirectory(Path.Combine(site, "img", "s"));
        }

        public void Dispose()
        {
            File.Delete(queued);
            File.Delete(queue);
            Directory.Delete(site, true);
        }

        [Fact]
        public void FailedUploadIsQueued_AndRefreshUploadsItUnderTheWatchedFolder()
        {
            Default.ACCESSKEY = StubServer.AK;
            Default.SECRETKEY = StubServer.SK;
            ConfEnty conf = new ConfEnty { ImagePath = site, wPath = "img", BucketName = "r" + Guid.NewGuid().ToString("N").Substring(0, 12) };
            foreach (string name in new[] { "r.png", Path.Combine("s", "y.png") })
            {
                File.WriteAllText(Path.Combine(site, "img", name), name);
                // The bucket doesn't exist yet, so the upload fails.
                FswProc pr = new FswProc { conf = conf, sync_info = new object(), folderInfo = new List<string>() };
                pr.e = new FileSystemEventArgs(WatcherChangeTypes.Created, Path.Combine(site, "img"), name);
                pr.oncreate(null);
            }
            Assert.Equal(2, File.ReadAllLines(queued).Length);
            File.Move(queued, queue);

            Assert.True(CloudUtil.createBucket(StubServer.AK, StubServer.SK, conf.BucketName));
            T_SystemSet sys = BLLSystemSetClass.GetEntityByID("sys1001");
            sys.sys_access = StubServer.AK;
            sys.sys_secret = StubServer.SK;
            sys.clouduname = StubServer.User;
            BLLSystemSetClass.ModifySystemSet(sys);
            Assert.Equal("云加速图片缓存同步刷新完成，请刷新您的网站查看。", new RefreshCloud().refresh1());
            string bucket = Path.Combine(stub.DataDir, "buckets", conf.BucketName);
            Assert.True(File.Exists(Path.Combine(bucket, "img", "r.png")) && File.Exists(Path.Combine(bucket, "img", "s", "y.png")));
            // Every refresh succeeded, so nothing is left to retry.
            Assert.False(File.Exists(queue));
        }
    }
}
