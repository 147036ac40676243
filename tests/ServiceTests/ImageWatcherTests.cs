using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Common;
using ImageCloudService;
using Xunit;

// Sync, folder and rename jobs of the image-acceleration watcher on a site whose watched folder is "img",
// against the cloud stand-in.
public class ImageWatcherTests : IClassFixture<StubServer>, IDisposable
{
    readonly StubServer stub;
    readonly string site = Path.Combine(Path.GetTempPath(), "imgsite-" + Guid.NewGuid().ToString("N"));
    readonly ConfEnty conf;
    FileWatcher watcher;

    public ImageWatcherTests(StubServer stub)
    {
        this.stub = stub;
        Default.ACCESSKEY = StubServer.AK;
        Default.SECRETKEY = StubServer.SK;
        conf = new ConfEnty { ImagePath = site, wPath = "img", BucketName = "b" + Guid.NewGuid().ToString("N").Substring(0, 12) };
        Directory.CreateDirectory(Path.Combine(site, "img", "s", "a"));
        Directory.CreateDirectory(Path.Combine(site, "img", "t"));
    }

    public void Dispose()
    {
        if (watcher != null)
        {
            watcher.stop();
            watcher.Dispose();
        }
        Directory.Delete(site, true);
    }

    string Cloud(string key)
    {
        return Path.Combine(stub.DataDir, "buckets", conf.BucketName, key);
    }

    static bool Appears(string path)
    {
        for (int i = 0; i < 50 && !File.Exists(path) && !Directory.Exists(path); i++) Thread.Sleep(100);
        return File.Exists(path) || Directory.Exists(path);
    }

    // Events are on when start() returns; the full sync (nothing to upload) ends with the redirect file.
    void StartWatching()
    {
        watcher = new FileWatcher(conf);
        watcher.start();
        Assert.True(Appears(Path.Combine(site, "img", ".htaccess")));
    }

    // The full sync (what start() runs, here with events off) uploads the images of every folder and
    // records them in the folder's .imgacc; a second sync finds them recorded and in the cloud.
    [Fact]
    public void FullSyncUploadsEachImageOnceAndRecordsIt()
    {
        File.WriteAllText(Path.Combine(site, "img", "a.png"), "a");
        File.WriteAllText(Path.Combine(site, "img", "s", "b.JPG"), "b");
        File.WriteAllText(Path.Combine(site, "img", "s", "c.txt"), "c");
        Assert.True(CloudUtil.createBucket(StubServer.AK, StubServer.SK, conf.BucketName));
        string redirect = Path.Combine(site, "img", ".htaccess");
        FileWatcher sync = new FileWatcher(conf);
        sync.begin_sync();
        Assert.True(Appears(redirect));
        Assert.Equal("a", File.ReadAllText(Cloud("img/a.png")));
        Assert.Equal("b", File.ReadAllText(Cloud("img/s/b.JPG")));
        Assert.False(File.Exists(Cloud("img/s/c.txt")));
        Assert.Equal("a.png", Util.getfolderInfo(Path.Combine(site, "img", ".imgacc"), conf.BucketName)[0]);
        Assert.Equal("b.JPG", Util.getfolderInfo(Path.Combine(site, "img", "s", ".imgacc"), conf.BucketName)[0]);

        File.WriteAllText(Cloud("img/a.png"), "cloud");
        File.Delete(redirect);
        sync.begin_sync();
        Assert.True(Appears(redirect));
        Assert.Equal("cloud", File.ReadAllText(Cloud("img/a.png")));
    }

    // An image in a subfolder that doesn't fit the bucket ends the sync with the site left local.
    [Fact]
    public void FullSync_WhenASubfolderFillsTheBucket_SetsNoRedirect()
    {
        File.WriteAllText(Path.Combine(site, "img", "a.png"), "a");
        File.WriteAllBytes(Path.Combine(site, "img", "s", "big.png"), new byte[StubServer.Quota + 1]);
        Assert.True(CloudUtil.createBucket(StubServer.AK, StubServer.SK, conf.BucketName));
        new FswProc { conf = conf, sync_info = new object(), compiled = new FileWatcher(conf).compiled }.initupload(null);
        Assert.Equal("a", File.ReadAllText(Cloud("img/a.png")));
        Assert.False(File.Exists(Path.Combine(site, "img", ".htaccess")));
    }

    [Fact]
    public void NewImageInTheWatchedFolderIsUploaded()
    {
        StartWatching();
        File.WriteAllText(Path.Combine(site, "img", "s", "n.png"), "n");
        Assert.True(Appears(Cloud("img/s/n.png")));
        // Uploaded once: the upload's own read of the file raises no further upload.
        Thread.Sleep(1000);
        File.WriteAllText(Cloud("img/s/n.png"), "cloud");
        Thread.Sleep(2000);
        Assert.Equal("cloud", File.ReadAllText(Cloud("img/s/n.png")));
    }

    [Fact]
    public void RenamedFolderIsRenamedInTheCloudUnderTheWatchedFolder()
    {
        StartWatching();
        CloudUtil.createFolder(StubServer.AK, StubServer.SK, conf.BucketName, "img/s/a", "img/s");
        CloudUtil.createFolder(StubServer.AK, StubServer.SK, conf.BucketName, "img/t", "img");
        Directory.Move(Path.Combine(site, "img", "s", "a"), Path.Combine(site, "img", "s", "b"));
        Directory.Move(Path.Combine(site, "img", "t"), Path.Combine(site, "img", "u"));
        Assert.True(Appears(Cloud("img/s/b")) && Appears(Cloud("img/u")));
        Assert.False(Directory.Exists(Cloud("img/s/a")) || Directory.Exists(Cloud("img/t")));
    }

    [Fact]
    public void NewFolderIsCreatedInTheCloudUnderTheWatchedFolder()
    {
        StartWatching();
        Directory.CreateDirectory(Path.Combine(site, "img", "n"));
        Directory.CreateDirectory(Path.Combine(site, "img", "s", "m"));
        Assert.True(Appears(Cloud("img/n")) && Appears(Cloud("img/s/m")));
    }

    // Driven through FswProc with the event Windows raises: Mono reports a file rename as Created
    // and Deleted.
    [Fact]
    public void RenamedFileIsRenamedInItsCloudFolder()
    {
        string res;
        Assert.True(CloudUtil.createBucket(StubServer.AK, StubServer.SK, conf.BucketName));
        foreach (string name in new[] { "y.png", Path.Combine("s", "y.png") })
        {
            string local = Path.Combine(site, "img", name);
            File.WriteAllText(local, "y");
            string folder = Path.GetDirectoryName(Path.Combine("img", name)).Replace("\\", "/");
            Assert.Equal(0, CloudUtil.uploadFile(StubServer.AK, StubServer.SK, conf.BucketName, local, "y.png", folder, out res));
            File.Move(local, local.Replace("y.png", "z.png"));
            FswProc pr = new FswProc { conf = conf, sync_info = new object(), folderInfo = new List<string>() };
            pr.e = new RenamedEventArgs(WatcherChangeTypes.Renamed, Path.Combine(site, "img"), name.Replace("y.png", "z.png"), name);
            pr.onrename(null);
            Assert.True(File.Exists(Cloud(folder + "/z.png")) && !File.Exists(Cloud(folder + "/y.png")));
        }
    }
}
