/*
 * Tests the SQLite store, the DES helper and the zip helpers. ResetDb deletes panel.db beside the
 * test assembly, and the next helper call recreates it with its seed rows, which the first test
 * queries right away. The zip test works in a temp folder with a unique name and removes it in
 * finally.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Common;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace CommonTests
{
    // The local database, DES and zip helpers, through DBRootOperat where it uses them.
    public class StoreTests
    {
        /// <summary>
        /// Each test gets a fresh database this way; nothing else clears rows between tests.
        /// </summary>
        static void ResetDb()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db"));
        }

        [Fact]
        public void Database_IsCreatedWithSeedRows_AndParameterisedRowsRoundTrip()
        {
            ResetDb();
            // GetScalar yields the count of matching rows: the one seeded sys1001 row gives 1.
            Assert.Equal(1, SQLiteHelperClass.GetScalar("select * from t_systemset where id='sys1001'"));
            // The seeded user10010 must have a post for the join to find it.
            Assert.True(SQLiteHelperClass.Exists("select * from t_user u join t_post p on u.upost=p.id where u.id=@id",
                new SQLiteParameter("@id", "user10010")));

            // The apostrophe in the name checks that values reach SQL as parameters; spliced text
            // would break the statement.
            Assert.Equal(1, DBRootOperat.AddDB("shop's", @"D:\data", "mssql", "admin"));
            Assert.True(DBRootOperat.GetDBByDBName("shop's", "mssql"));
            DataTable dt = SQLiteHelperClass.ExecuteQuery("select dbpath from t_db where dbname=@dbname",
                new SQLiteParameter("@dbname", "shop's"));
            // The path is stored exactly as given.
            Assert.Equal(@"D:\data", dt.Rows[0]["dbpath"]);
        }

        [Fact]
        public void GetScalar_CountsRows()
        {
            ResetDb();
            DBRootOperat.AddFTP("u1", "p", @"D:\a", "3", "fz", "");
            DBRootOperat.AddFTP("u2", "p", @"D:\b", "3", "fz", "");
            DBRootOperat.AddFTP("u3", "p", @"D:\c", "3", "ms", "");
            // Two of the three accounts have type fz, so the per-type count is 2.
            Assert.Equal(2, DBRootOperat.GetFTPNumRow("fz"));
            // GetDataNum returns the count as a string, here over all types: "3".
            Assert.Equal("3", SQLiteHelperClass.GetDataNum("select count(*) as cou from t_ftp"));
        }

        [Fact]
        public void DESEncrypt_RoundTripsAndIsDeterministic()
        {
            string c = DESEncrypt.Encrypt("root密码", "YOUR_DES_KEY");
            // Same plaintext and key give the same ciphertext, and non-ASCII text round-trips.
            Assert.Equal(c, DESEncrypt.Encrypt("root密码", "YOUR_DES_KEY"));
            Assert.Equal("root密码", DESEncrypt.Decrypt(c, "YOUR_DES_KEY"));
            // The one-argument overload is deterministic too.
            Assert.Equal(DESEncrypt.Encrypt("admin"), DESEncrypt.Encrypt("admin"));
        }

        [Fact]
        public void Zip_FolderIsRelative_FileByName_AndUnZipRestores()
        {
            // A unique name under the temp folder keeps runs from meeting each other's files.
            string root = Path.Combine(Path.GetTempPath(), "ziptest" + Guid.NewGuid().ToString("N"));
            string site = Path.Combine(root, "site");
            Directory.CreateDirectory(Path.Combine(site, "img"));
            File.WriteAllText(Path.Combine(site, "index.html"), "home");
            File.WriteAllText(Path.Combine(site, "img", "a.txt"), "a");
            File.WriteAllText(Path.Combine(root, "db.bak"), "dump");
            try
            {
                string siteZip = Path.Combine(site, "site.zip");   // inside the source: not zipped into itself
                ZipClass.Zip(site, siteZip);
                // A single file is zipped under its bare name, db.bak.
                ZipClass.Zip(Path.Combine(root, "db.bak"), Path.Combine(root, "db.zip"), 6);
                using (ZipFile z = new ZipFile(siteZip))
                {
                    // Ordinal sorting puts "img/" before "img/a.txt". Unlike CompressDirectory,
                    // this zip includes an entry for the folder.
                    Assert.Equal(new[] { "img/", "img/a.txt", "index.html" },
                        z.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n, StringComparer.Ordinal));
                }

                string outDir = Path.Combine(root, "out");
                // outDir does not exist yet, so UnZip has to create it.
                Assert.True(ZipClass.UnZip(Path.Combine(root, "db.zip"), outDir));
                // A stale index.html forces UnZip1 to overwrite: "home" must replace "old".
                File.WriteAllText(Path.Combine(outDir, "index.html"), "old");
                Assert.True(FileOperatClass.UnZip1(siteZip, outDir));
                // The first extraction's file survives the second extraction into the same folder.
                Assert.Equal("dump", File.ReadAllText(Path.Combine(outDir, "db.bak")));
                Assert.Equal("home", File.ReadAllText(Path.Combine(outDir, "index.html")));
                Assert.Equal("a", File.ReadAllText(Path.Combine(outDir, "img", "a.txt")));
                // A missing archive gives false rather than an exception.
                Assert.False(ZipClass.UnZip(Path.Combine(root, "missing.zip"), outDir));
            }
            finally
            {
                // The recursive delete also removes out and both zips.
                Directory.Delete(root, true);
            }
        }
    }
}
