/*
 * Tests SiteClass.ModifySite against an applicationHost.config written beside the test assembly
 * and the site's t_site row. The first call must rewrite the site's bindings, application pool and
 * per-site location settings in the XML, and the matching columns in the database. Two more calls
 * check that choosing no PHP removes the handler, and that a site present only in the database
 * gets an error message back while its row stays as it was.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BLL;
using DAL;
using Model;
using Xunit;

namespace DataTests
{
    // Saving a site's settings as SiteUpdate.upsite does (SiteClass.ModifySite), against the IIS
    // configuration stand-in (applicationHost.config beside the test assembly) and t_site.
    public class SiteClassTests
    {
        /// <summary>
        /// SiteClass reads and writes the IIS configuration at this path.
        /// </summary>
        static readonly string Config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config");

        [Fact]
        public void ModifySite_ChangesIisSiteAndTheRowSiteUpdateBindsFrom()
        {
            // ModifySite also updates t_site, so a row for site1 must exist first.
            DataJobTests.ResetDb();
            DataJobTests.AddSite("site1", @"D:\web\site1");
            File.WriteAllText(Config, @"<configuration><system.applicationHost>
<applicationPools><add name=""DefaultAppPool"" /></applicationPools>
<sites><site name=""site1"" id=""1""><application path=""/"" applicationPool=""DefaultAppPool""><virtualDirectory path=""/"" physicalPath=""D:\web\site1"" /></application>
<bindings><binding protocol=""http"" bindingInformation=""*:80:site1.com"" /><binding protocol=""https"" bindingInformation=""*:443:site1.com"" /></bindings></site></sites>
</system.applicationHost></configuration>");

            // Host names come one per line with CRLF and a trailing empty line; the port changes
            // to 8080.
            string r = new SiteClass().ModifySite("site1", @"D:\web\site1", "8080", "a.com\r\nb.com\r\n", "localhost", "7.4", "pw1", "site1", "",
                "index.php,index.html", true, "2030-01-01", "1", "x@example.com", "pw1");

            // null means success; a failure returns a message instead, as the last call shows.
            Assert.Null(r);
            XElement root = XDocument.Load(Config).Root;
            XElement site = root.Descendants("site").Single();
            // The http binding is replaced by one binding per host on the new port, while the
            // https binding stays first.
            Assert.Equal(new[] { "https *:443:site1.com", "http *:8080:a.com", "http *:8080:b.com" },
                site.Descendants("binding").Select(b => b.Attribute("protocol").Value + " " + b.Attribute("bindingInformation").Value));
            // The application pool is set to the site's name in place of DefaultAppPool.
            Assert.Equal("site1", site.Element("application").Attribute("applicationPool").Value);
            XElement loc = root.Elements("location").Single(l => l.Attribute("path").Value == "site1");
            Assert.Equal("true", loc.Descendants("asp").Single().Attribute("enableParentPaths").Value);
            // The handler points at php\<version>\php-cgi.exe for the chosen version.
            Assert.EndsWith(@"\php\7.4\php-cgi.exe", loc.Descendants("handlers").Single().Element("add").Attribute("scriptProcessor").Value);
            // Default documents are kept in the given order.
            Assert.Equal(new[] { "index.php", "index.html" }, loc.Descendants("files").Single().Elements("add").Select(a => a.Attribute("value").Value));

            T_Site s = BLLSiteClass.GetSiteBySName("site1");
            // sitedns takes the first host, and sitednslist joins the hosts with commas, skipping
            // the empty trailing line.
            Assert.Equal(new[] { "8080", "a.com", "a.com,b.com", "7.4", "true", "2030-01-01", "1", "x@example.com" },
                new[] { s.siteport, s.sitedns, s.sitednslist, s.phpver, s.aspchk, s.duedate, s.isopentx, s.txemail });

            // no PHP any more: the handler goes; a site IIS does not have gives a message
            Assert.Null(new SiteClass().ModifySite("site1", @"D:\web\site1", "80", "", "localhost", "不使用PHP", "pw1", "site1", "", "index.html", false, "", "0", "", "pw1"));
            // With "不使用PHP" the handlers element is left with no children.
            Assert.Empty(XDocument.Load(Config).Descendants("handlers").Elements());
            // With no host names, sitedns becomes ":80".
            Assert.Equal(":80", BLLSiteClass.GetSiteBySName("site1").sitedns);
            DataJobTests.AddSite("site9", @"D:\web\site9");
            Assert.Equal("IIS中不存在站点site9", new SiteClass().ModifySite("site9", @"D:\web\site9", "81", "", "localhost", "", "pw1", "site9", "", "", false, "", "0", "", "pw1"));
            // The refused change leaves site9's row untouched, still on port 80.
            Assert.Equal("80", BLLSiteClass.GetSiteBySName("site9").siteport);
        }
    }
}
