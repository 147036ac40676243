/*
 * Checks that SSLOpen orders and deploys a certificate for site1 and that SSLOpt takes it down
 * again. The constructor clears panel.db, creates a unique temp folder used as the Apache root,
 * and inserts site1 (id 7, port 80, domains a.com). Dispose deletes the folder. The one test
 * depends on order: it applies without cloud keys, stores the StubServer keys in sys1001, applies
 * again, then closes SSL.
 */
using System;
using System.Data.SQLite;
using System.IO;
using BLL;
using Common;
using Model;
using NewSetup.websit;
using Xunit;

namespace UiTests
{
    // The Apache SSL dialogs against the certificate service stand-in, on a temporary Apache folder
    // with a site "site1" (domain a.com) in a fresh panel.db.
    public class SslTests : IClassFixture<StubServer>, IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "ssl-" + Guid.NewGuid().ToString("N"));

        public SslTests(StubServer stub)
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db"));
            Directory.CreateDirectory(dir);
            SQLiteHelperClass.ExecuteNonQuery("insert into t_site (siteid, sitename, sitepath, siteport, sitednslist) values ('7', 'site1', @p, '80', 'a.com')",
                new SQLiteParameter("@p", Path.Combine(dir, "www")));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SSLOpen_DeploysTheOrderedCertificate_AndSSLOptClosesIt()
        {
            // Paths are appended straight onto this root, so it needs the trailing backslash. The
            // SSLCertificateFile check below expects the result, root + "conf\\ssl\\a.com.crt".
            string apache = dir + "\\";
            // With no cloud keys stored, Apply stops at the login message and deploys nothing.
            Assert.Equal("请先登录快云会员", new SSLOpen("site1", apache).Apply("a.com"));
            T_SystemSet sys = BLLSystemSetClass.GetEntityByID("sys1001");
            sys.sys_access = StubServer.AK;
            sys.sys_secret = StubServer.SK;
            sys.clouduname = StubServer.User;
            BLLSystemSetClass.ModifySystemSet(sys);
            Assert.Equal("SSL证书部署成功", new SSLOpen("site1", apache).Apply("a.com"));
            string ssl = Path.Combine(dir, "conf", "ssl");
            Assert.Contains("BEGIN CERTIFICATE", File.ReadAllText(Path.Combine(ssl, "a.com.crt")));
            Assert.True(File.Exists(Path.Combine(ssl, "a.com.key")) && File.Exists(Path.Combine(ssl, "a.com-ca-bundle.crt")));
            Assert.Contains("SSLCertificateFile \"" + apache + "conf\\ssl\\a.com.crt\"", File.ReadAllText(Path.Combine(dir, "conf", "sslvhost", "site1.conf")));
            T_Site site = BLLSiteClass.GetSiteBySName("site1");
            // The row records certificate type DV, and both domain fields equal the applied
            // domain.
            Assert.Equal(new[] { "DV", "a.com", "a.com" }, new[] { site.sslzstype, site.sslzsdz, site.sslzsgy });
            Assert.False(string.IsNullOrEmpty(site.sslddbh) || string.IsNullOrEmpty(site.sslendtime));

            Assert.Equal("SSL已关闭", new SSLOpt("site1", apache).CloseSSL());
            // Closing removes the certificate and the site's sslvhost file and empties sslddbh.
            Assert.False(File.Exists(Path.Combine(ssl, "a.com.crt")) || File.Exists(Path.Combine(dir, "conf", "sslvhost", "site1.conf")));
            Assert.Equal("", BLLSiteClass.GetSiteBySName("site1").sslddbh);
        }
    }
}
