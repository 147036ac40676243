/*
 * Checks the in-memory sync list and its record file. The list holds flat name, value pairs,
 * adding a name again replaces its value, and a file written for one bucket reads back only for
 * that bucket.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ImageCloudService;
using Xunit;

// The per-folder sync record (.imgacc) the image service keeps through ImageCloudService.Util.
public class ImageCloudUtilTests
{
    [Fact]
    public void RecordKeepsOneEntryPerFileAndBelongsToItsBucket()
    {
        object sync = new object();
        List<string> info = new List<string>();
        Util.add(info, "a.png", "1", sync);
        Util.add(info, "b.jpg", "2", sync);
        Util.add(info, "a.png", "3", sync);
        Assert.True(Util.ishavesync(info, "a.png", "3"));
        Assert.False(Util.ishavesync(info, "a.png", "1"));
        Util.remove(info, "a.png", sync);
        Assert.Equal(new[] { "b.jpg", "2" }, info);

        string record = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".imgacc");
        Util.fulshInfo(info, record, "bucket1", sync);
        // The second write must not append, because the read-back below has to equal the list.
        Util.fulshInfo(info, record, "bucket1", sync);
        Assert.Equal(info, Util.getfolderInfo(record, "bucket1"));
        Assert.Empty(Util.getfolderInfo(record, "bucket2"));
        // Resets the attributes, so that a read-only record file does not make File.Delete fail.
        File.SetAttributes(record, FileAttributes.Normal);
        File.Delete(record);
    }
}
