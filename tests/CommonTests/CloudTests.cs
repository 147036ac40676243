/*
 * Tests Common's cloud client, its file download and Cmd against one StubServer fixture that all
 * these tests share. The fixture supplies the access keys, a data folder, an upload quota, the
 * served mirror files and a log of the lines that cmd.exe received.
 */
using System.IO;
using System.Linq;
using System.Net;
using Common;
using Xunit;

/// <summary>
/// Common's cloud client, downloads and Cmd against the stand-in server and cmd.exe.
/// </summary>
public class CloudTests : IClassFixture<StubServer>
{
    private const string AK = StubServer.AK, SK = StubServer.SK;
    private readonly StubServer stub;

    public CloudTests(StubServer stub)
    {
        this.stub = stub;
    }

    /// <summary>
    /// Writes size bytes of 'x' into the fixture's data folder, so a 5-byte file downloads back as
    /// "xxxxx"; the name depends only on size, so equal sizes rewrite the same file.
    /// </summary>
    private string TempFile(int size)
    {
        string file = Path.Combine(stub.DataDir, "upload-" + size);
        File.WriteAllBytes(file, Enumerable.Repeat((byte)'x', size).ToArray());
        return file;
    }

    [Fact]
    public void CloudUtil_CreatesBucket_UploadsListsAndLinksFile()
    {
        Assert.True(CloudUtil.createBucket(AK, SK, "site-imgs"));
        string res;
        Assert.Equal(0, CloudUtil.uploadFile(AK, SK, "site-imgs", TempFile(5), "a.png", "img/sub", out res));

        ResultModel.AllFileResult list = ResultModel.AllFileResult.DesAllFileResultJson(CloudUtil.getAllFile(AK, SK, "site-imgs", "img/sub"));
        Assert.Equal(0, list.code);
        ResultModel.MessageItem item = Assert.Single(list.message);
        // The object key is rebuilt by joining folderName and name, which must give back the
        // upload folder and file name.
        Assert.Equal("img/sub/a.png", item.folderName + item.name);

        string url = CloudUtil.getfileUrlContent(AK, SK, item.bucketName, item.folderName + item.name).message;
        Assert.Equal("xxxxx", new WebClient().DownloadString(url));
        Assert.Contains("刷新成功", CloudUtil.refreshUrl(url));
    }

    [Fact]
    public void CloudUtil_UnknownBucketGetsResultOne_FullQuotaGives999()
    {
        string res;
        Assert.Equal(1, CloudUtil.uploadFile(AK, SK, "no-such-bucket", TempFile(5), "a.png", "", out res));
        // For an unknown bucket the call returns 1 and the raw response carries the same result
        // code.
        Assert.Contains("\"result\":1", res);
        Assert.False(CloudUtil.checkBucket(AK, SK, "no-such-bucket"));

        Assert.True(CloudUtil.createBucket(AK, SK, "full-bucket"));
        // A file one byte larger than StubServer.Quota makes the upload return 999 instead of a
        // server result code.
        Assert.Equal(999, CloudUtil.uploadFile(AK, SK, "full-bucket", TempFile(StubServer.Quota + 1), "big.zip", "", out res));
    }

    [Fact]
    public void NetDownloadFile_FetchesMirrorFile_FalseWhenMissing()
    {
        string dir = Path.Combine(stub.DataDir, "download");
        Assert.True(PublicClass.NetDownloadFile("http://mirror.example/most/cleanup.bat", dir + "\\cleanup.bat"));
        Assert.Equal(File.ReadAllText(Path.Combine(stub.Root, "stubs/server/files/mirror.example/most/cleanup.bat")), File.ReadAllText(dir + "\\cleanup.bat"));
        // A file the mirror does not serve makes the download return false.
        Assert.False(PublicClass.NetDownloadFile("http://mirror.example/most/missing.bat", dir + "\\missing.bat"));
    }

    [Fact]
    public void Cmd_HandsLinesToCmdInOrder()
    {
        string[] lines = { "net stop \"autostartservices\"", "sc config x binPath= y", "net start \"autostartservices\"" };
        // The old log is deleted so that only lines from this call can match. Where keeps, in log
        // order, the logged lines that are among those sent, so the assertion checks both that
        // each line arrived and their order, and ignores any other output.
        File.Delete(stub.CmdLog);
        PublicClass.Cmd(lines);
        Assert.Equal(lines, File.ReadAllLines(stub.CmdLog).Where(lines.Contains));
    }
}
