/*
 * Tests PublicClass's host helpers against files beside the test assembly: the daily log, the
 * MySQL port lookup, default documents and FTP virtual directories kept in an
 * applicationHost.config there, and zipping a directory. ResetIisConfig deletes that config and
 * may write new content, so each IIS test starts from a known file. The log and zip tests use
 * their own paths under the same base directory. BaseDir is the only state the tests share.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Common;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace CommonTests
{
    // PublicClass's host helpers: log, MySQL port, IIS configuration (through the stand-in), zip.
    public class PublicClassTests
    {
        /// <summary>
        /// The helpers read and write applicationHost.config in this folder, and the log test
        /// expects its log folder here too.
        /// </summary>
        static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        static string ResetIisConfig(string content = null)
        {
            string path = Path.Combine(BaseDir, "applicationHost.config");
            // File.Delete does not throw when the file is absent. With null content no file is
            // left, so the code under test has to create one.
            File.Delete(path);
            if (content != null) File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void Log_AppendsTimedLines_FromManyThreads()
        {
            // The daily log the helper is expected to append to: log/<yyyy-MM-dd>.log under the
            // base directory.
            string file = Path.Combine(BaseDir, "log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            // A fresh marker for each run keeps lines from earlier runs on the same day, which
            // share this file, out of the count.
            string marker = Guid.NewGuid().ToString("N");
            // Forty concurrent calls check that overlapping writes lose or merge no line.
            Parallel.For(0, 40, i => PublicClass.log(marker + " " + i));
            string[] lines = File.ReadAllLines(file).Where(l => l.Contains(marker)).ToArray();
            Assert.Equal(40, lines.Length);
            // Each line is the message after a [HH:mm:ss] stamp; only the first matching line is
            // checked for this shape.
            Assert.Matches(@"^\[\d\d:\d\d:\d\d\] " + marker + @" \d+$", lines[0]);
        }

        [Fact]
        public void GetMySQLPort_FallsBackTo3306_WhenTheServicePathIsUnknown()
        {
            // The my.ini beside the service's bin folder is found through WMI, which throws under Mono.
            Assert.Equal("", PublicClass.GetServicePathStatic("mysql"));
            // An empty service path leaves no my.ini to read, so the MySQL default port comes
            // back.
            Assert.Equal("3306", PublicClass.GetMySQLPort());
        }

        [Fact]
        public void DefaultDocuments_WrittenForASite_ReadBack()
        {
            // No config exists yet, so addDefaultDocument must create the file itself.
            string config = ResetIisConfig();
            PublicClass.addDefaultDocument("site1", "index.php, default.html");
            PublicClass.addDefaultDocument("site1", "default.html,index.asp");
            // The lists are trimmed and merged without duplicates, in first-seen order:
            // "index.php, default.html" then "default.html,index.asp" gives
            // index.php,default.html,index.asp.
            Assert.Equal("index.php,default.html,index.asp", PublicClass.getsitedefaultpage("site1"));
            // A site with no entry reads back as an empty string, not null.
            Assert.Equal("", PublicClass.getsitedefaultpage("site2"));
            // The documents are kept under a location element named after the site.
            Assert.Contains("<location path=\"site1\">", File.ReadAllText(config));
        }

        [Fact]
        public void FtpUserHome_IsWrittenAsVirtualDirectory_AndListed()
        {
            // One http site and one ftp site, so the FTP lookups can be checked by site name.
            ResetIisConfig("<configuration><system.applicationHost><sites>" +
                "<site name=\"web\"><application path=\"/\"><virtualDirectory path=\"/\" physicalPath=\"D:\\web\" /></application>" +
                "<bindings><binding protocol=\"http\" bindingInformation=\"*:80:\" /></bindings></site>" +
                "<site name=\"ftp\"><application path=\"/\"><virtualDirectory path=\"/\" physicalPath=\"D:\\ftp\" /></application>" +
                "<bindings><binding protocol=\"ftp\" bindingInformation=\"*:21:\" /></bindings></site>" +
                "</sites></system.applicationHost></configuration>");
            // A password goes to the Windows account first; here that provider fails, and nothing is written.
            Assert.ThrowsAny<Exception>(() => PublicClass.ModFTPPath("bob", "pw", @"D:\bob0"));
            // The failed call leaves no virtual directory.
            Assert.Empty(PublicClass.VirtualDirectoryList());
            // An empty password and a null password both skip the account step.
            PublicClass.ModFTPPath("bob", "", @"D:\bob1");
            PublicClass.ModFTPPath("bob", null, @"D:\bob2");
            // Entries list as "user,path". The second call replaced the path rather than adding an
            // entry, so only D:\bob2 remains.
            Assert.Equal(new[] { "bob,D:\\bob2" }, PublicClass.VirtualDirectoryList());
            // Under the ftp site the user's folder appears as /LocalUser/<user>.
            Assert.Equal(new[] { "/LocalUser/bob" }, PublicClass.getIIS7FtpVirtualDirectory("ftp"));
            Assert.Empty(PublicClass.getIIS7FtpVirtualDirectory("web"));
            // A site with no FTP directories gives an empty list, while a site name that does not
            // exist gives null.
            Assert.Null(PublicClass.getIIS7FtpVirtualDirectory("none"));
        }

        [Fact]
        public void CompressDirectory_ZipsSubfoldersWithRelativeNames()
        {
            string dir = Path.Combine(BaseDir, "ziptest");
            // Leftovers from an earlier run are removed so only the two files below get zipped.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(Path.Combine(dir, "a"));
            File.WriteAllText(Path.Combine(dir, "c.txt"), "c");
            File.WriteAllText(Path.Combine(dir, "a", "b.txt"), "b");
            string zip = Path.Combine(BaseDir, "ziptest.zip");
            PublicClass.CompressDirectory(dir, zip, 6, 4096);
            using (ZipFile z = new ZipFile(zip))
            {
                // Names are relative to the zipped folder and use forward slashes, and no entry is
                // made for folder a itself. They are sorted so write order does not matter.
                Assert.Equal(new[] { "a/b.txt", "c.txt" }, z.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            }
        }
    }
}
