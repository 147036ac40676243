/*
 * Tests the panel's local data jobs: sites, FTP accounts, database bookkeeping, backup rules,
 * users and login, posts, groups, menus and permissions, logs and system settings. Each test first
 * deletes panel.db, so the next call recreates it with the seed rows the tests rely on, such as
 * administrator user10010, post post1001 and setting sys1001. No rows pass between tests. ResetDb
 * and AddSite are internal so the other test classes in this assembly can reuse them.
 * RepeatingRandom is put into PublicClass.rnd for one test to force equal random draws, and is
 * replaced afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BLL;
using DAL;
using Model;
using Xunit;

namespace DataTests
{
    // The local data jobs through the BLL (and the DAL where the UI calls it directly), on a
    // database created from the shipped schema.
    public class DataJobTests
    {
        /// <summary>
        /// Deleting the file is the whole reset; the next BLL call rebuilds the database.
        /// </summary>
        internal static void ResetDb()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.db"));
        }

        // As SiteManage.cs:692 adds a site found in IIS.
        internal static void AddSite(string name, string path)
        {
            // The first argument is the name from its fifth character on, so "site1" gives "1",
            // which GetSiteBySID reads back later. Names shorter than four characters would throw
            // here. Each call must insert exactly one row.
            Assert.Equal(1, BLLSiteClass.AddSite(name.Substring(4), name, "80", name + ".com", name + ".com", path, "已启动", "false", "未开启", "", "", "", "ms", "pw1", "暂无", "", name, "", "", "0", "", "index.html", "false"));
        }

        [Fact]
        public void Sites_AddReadModifyDelete()
        {
            ResetDb();
            AddSite("site1", @"D:\web\site1");
            AddSite("site2", @"D:\web\shared");
            Assert.Equal(2, BLLSiteClass.GetNumRow());
            Assert.Equal("site1", BLLSiteClass.GetListByBySiteDns("site1.com").Rows[0]["sitename"]);
            // Only one row carries the name site1.
            Assert.Single(BLLSiteClass.GetListBySName("site1").Rows.Cast<DataRow>());

            T_Site s = BLLSiteClass.GetSiteBySName("site1");
            Assert.Equal(@"D:\web\site1", s.sitepath);
            s.sitestate = "已停止";
            s.isicc = "true";
            Assert.True(BLLSiteClass.ModifySite(s));
            // Changes made on the entity are saved by ModifySite and read back by id "1".
            Assert.Equal("已停止", BLLSiteClass.GetSiteBySID("1").sitestate);

            // Only site2 has the shared path, so it is the one row updated; GetSiteBySitePath
            // returns a list of every match.
            Assert.True(BLLSiteClass.ModifySiteBySitePath(@"D:\web\shared", "已开启"));
            Assert.Equal("已开启", BLLSiteClass.GetSiteBySitePath(@"D:\web\shared").Single().iccs);
            // A path no site has gives an empty list, not null.
            Assert.Empty(BLLSiteClass.GetSiteBySitePath(@"D:\web\none"));

            Assert.True(BLLSiteClass.DeleteSiteByName("site2"));
            Assert.Equal("site1", BLLSiteClass.GetDataList().Single().sitename);
        }

        [Fact]
        public void FtpAccounts_AddReadModifyDelete()
        {
            ResetDb();
            Assert.Equal(1, BLLFTPClass.FTPEdit("ftp1", "pw", @"D:\web\a", "3", "fz", "admin"));
            // FTPEdit updates the existing row for the same user and type instead of inserting, so
            // the count stays 1 and the second call's values win.
            Assert.Equal(1, BLLFTPClass.FTPEdit("ftp1", "pw2", @"D:\web\b", "1", "fz", "admin"));
            Assert.Equal(1, BLLFTPClass.GetNumRow("fz"));
            T_FTP f = BLLFTPClass.GetFTPByUser("ftp1", "fz");
            Assert.Equal(new[] { "pw2", @"D:\web\b", "1" }, new[] { f.ftppwd, f.ftppath, f.ftpqx });
            f.ftppwd = "pw3";
            Assert.True(BLLFTPClass.ModifyFTP(f));
            Assert.Equal("pw3", BLLFTPClass.GetFTPByUser("ftp1", "fz").ftppwd);
            // Lookups key on user and type: the same user under ms is not found.
            Assert.Null(BLLFTPClass.GetFTPByUser("ftp1", "ms"));
            Assert.True(BLLFTPClass.DeleteByFtpName("ftp1", "fz"));
            // The count comes back as a string, "0" once the row is deleted.
            Assert.Equal("0", BLLFTPClass.GetNumDataRow("fz"));
        }

        // The SQL Server bookkeeping as SQLServer.cs and UpdateSqlserver.cs keep it: t_dbuser.LRange holds the database name.
        [Fact]
        public void Databases_AndTheirUsers()
        {
            ResetDb();
            // The trailing backslash is kept as given, as the read-back after the modify shows.
            Assert.Equal(1, BLLDBClass.DBEdit("shop", @"D:\mssql\", "mssql", ""));
            Assert.Equal(1, BLLDBClass.GetDBNumRow("mssql"));
            T_DB db = BLLDBClass.GetDBByName("shop", "mssql");
            db.dbpath = @"E:\mssql\";
            Assert.True(BLLDBClass.ModifyDB(db));
            Assert.Equal(@"E:\mssql\", BLLDBClass.GetDataDBList("mssql").Single().dbpath);
            // dbcreatedate is set to the insert day in yyyy-MM-dd form.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), BLLDBClass.GetDataDBList("mssql").Single().dbcreatedate);

            Assert.False(BLLDBClass.GetDBUserByName("shopuser", "mssql", "shop"));
            Assert.Equal(1, BLLDBClass.AddDBUser("shopuser", "pw", "mssql", "shop", ""));
            Assert.True(BLLDBClass.GetDBUserByName("shopuser", "mssql", "shop"));
            Assert.Equal(1, BLLDBClass.ModifyMSSQLDBUser("shopuser", "pw2", "mssql"));
            // The user is found through the database name shop because LRange holds it.
            Assert.Equal("pw2", BLLDBClass.GetDBUserByDBName("shop", "mssql").dbupwd);
            Assert.Equal("shopuser", BLLDBClass.GetDataDBUserList("mssql").Single().dbuser);

            Assert.True(BLLDBClass.DeleteDBUser("shopuser", "mssql"));
            // After deletion, the lookup by user name gives null rather than an empty entity.
            Assert.Null(BLLDBClass.GetDBUserByDBUser("shopuser", "mssql"));
            Assert.True(BLLDBClass.DeleteDBByName("shop", "mssql"));
            Assert.Empty(BLLDBClass.GetDataDBList("mssql"));
        }

        // As QuickBack.cs:371-429 writes rules: backfre 0 daily / 1 weekly / 2 monthly, backtype baklocal/bakcloud.
        [Fact]
        public void NewBackupRules_AddWithQuickBackCodes_ListModifyDelete()
        {
            ResetDb();
            Assert.Equal(1, BLLNewBackRuleClass.AddNewBackRule("site1", "0", "0", "baklocal", @"D:\backroot", "", "3"));
            Assert.Equal(1, BLLNewBackRuleClass.AddNewBackRule("db1", "1", "1", "bakcloud", "", "星期一", "10"));
            Assert.Equal(1, BLLNewBackRuleClass.AddNewBackRule("site1", "2", "2", "baklocal", @"D:\backroot", "15", "20"));
            // One rule per frequency code, three in all.
            Assert.Equal(3, BLLNewBackRuleClass.GetNewBackRuleNumRow());
            Assert.Equal(new[] { "0", "1", "2" }, BLLNewBackRuleClass.GetNewBackRuleList().Select(r => r.backfre).OrderBy(x => x));

            T_NewBackRule weekly = BLLNewBackRuleClass.GetNewBackRuleDataList("1").Single();
            Assert.Equal(new[] { "db1", "1", "bakcloud", "星期一", "10" }, new[] { weekly.rulevalue, weekly.ruletype, weekly.backtype, weekly.backdate, weekly.backtime });
            Assert.Equal("baklocal", BLLNewBackRuleClass.GetNewBackRuleDataList("0").Single().backtype);

            // ModifyNewBackRule takes the backup type before the frequency (baklocal, then "1");
            // they read back as backtype and backfre.
            Assert.Equal(1, BLLNewBackRuleClass.ModifyNewBackRule(weekly.id, "db1", "baklocal", "1", @"D:\backroot", "星期二", "11"));
            T_NewBackRule r2 = BLLNewBackRuleClass.GetNewBackRuleByID(weekly.id);
            Assert.Equal(new[] { "baklocal", "1", "星期二", "11" }, new[] { r2.backtype, r2.backfre, r2.backdate, r2.backtime });

            Assert.True(DalNewBackRuleClass.DeleteRuleByID(weekly.id));
            // Deleting by id removes the only rule the "1" filter returned.
            Assert.Empty(BLLNewBackRuleClass.GetNewBackRuleDataList("1"));
        }

        [Fact]
        public void OldBackupRules_SiteAndDatabaseRules()
        {
            ResetDb();
            Assert.Equal(1, BLLBackRuleClass.AddBackRule("site1", "baklocal", "1", @"D:\backroot", "true", "星期一", "3"));
            T_BackRule rule = BLLBackRuleClass.GetBackRuleDataList("1").Single();
            rule.backtime = "4";
            // The time is changed on the entity and saved, then read back by id.
            Assert.True(BLLBackRuleClass.ModifyBackRule(rule));
            Assert.Equal("4", BLLBackRuleClass.GetBackRuleByID(rule.id).backtime);
            Assert.Equal(1, BLLBackRuleClass.GetBackRuleNumRow());
            Assert.True(BLLBackRuleClass.DeleteRuleByID(rule.id));
            // With no argument the list covers every site rule, and now there are none.
            Assert.Empty(BLLBackRuleClass.GetBackRuleDataList());

            Assert.Equal(1, BLLBackRuleClass.AddDBBackRule("db1", "mysql", "baklocal", "1,3", @"D:\backroot", "2"));
            // The rule is matched by name and type, so the weekdays are updated on the same row;
            // Single() below proves no second row was added.
            Assert.Equal(1, BLLBackRuleClass.ModifyDBBackRule("db1", "mysql", "baklocal", "1,3,5", @"D:\backroot", "2"));
            Assert.Equal("1,3,5", BLLBackRuleClass.GetDBBackRuleDataList("mysql").Single().weekdays);
            Assert.True(BLLBackRuleClass.GetRuleByType("mysql"));
            // Deleting by type removes every rule of that type, after which GetRuleByType reports
            // none.
            Assert.True(BLLBackRuleClass.DeleteRuleByType("mysql"));
            Assert.False(BLLBackRuleClass.GetRuleByType("mysql"));
        }

        [Fact]
        public void Users_AndLogin()
        {
            ResetDb();
            // The seeded administrator does not log in with "secret" until updateuser sets that
            // password.
            Assert.Null(BllLoginClass.GetLoginUser("administrator", "secret"));
            Assert.True(BLLUserClass.updateuser("secret"));
            Assert.Equal("user10010", BllLoginClass.GetLoginUser("administrator", "secret").id);
            // A wrong password gives null, not a user with empty fields.
            Assert.Null(BllLoginClass.GetLoginUser("administrator", "wrong"));
            Assert.NotNull(BLLUserClass.GetUser("user10010", "secret"));

            // The caller stores the DES form of the password. GetEntity later matches the same
            // form, which relies on Encrypt being deterministic.
            Assert.Equal(1, BLLUserClass.AddUser("op1", Common.DESEncrypt.Encrypt("pw"), "操作员", "post1001", "", "5", "5", "5"));
            Assert.True(BLLUserClass.GetUserByUName("op1"));
            // The new user's id is generated, so it is found by name. Its post post1001 joins to
            // the post name 系统管理员.
            DataRow row = BLLUserClass.GetListAll().Rows.Cast<DataRow>().Single(r => (string)r["uname"] == "op1");
            Assert.Equal("系统管理员", row["postname"]);
            T_User u = BLLUserClass.GetUserByID((string)row["id"]);
            u.sitenum = "9";
            Assert.True(BLLUserClass.ModifyUser(u));
            Assert.Equal("9", BLLUserClass.GetEntity("op1", Common.DESEncrypt.Encrypt("pw")).sitenum);
            Assert.True(BLLUserClass.DeleteUserByID(u.id));
            Assert.False(BLLUserClass.GetUserByUName("op1"));
        }

        [Fact]
        public void Posts_AddReadModifyDelete()
        {
            ResetDb();
            Assert.Equal(1, BLLPostClass.AddPost("运维", ""));
            // Post ids are generated too, so the row is found by name.
            string id = (string)BLLPostClass.GetListAll().Rows.Cast<DataRow>().Single(r => (string)r["postname"] == "运维")["id"];
            T_Post p = BLLPostClass.GetPostByID(id);
            p.postmemo = "站点维护";
            Assert.True(BLLPostClass.ModifyPost(p));
            Assert.Equal("站点维护", BLLPostClass.GetPostByID(id).postmemo);
            Assert.True(BLLPostClass.DeletePostByID(id));
            // A deleted id gives null.
            Assert.Null(BLLPostClass.GetPostByID(id));
        }

        // Groups, and the join that lists sites by group (t_groupconf.proid holds t_site.id).
        [Fact]
        public void Groups_AndTheGroupSiteJoin()
        {
            ResetDb();
            AddSite("site1", @"D:\web\site1");
            AddSite("site2", @"D:\web\site2");
            // Both groups draw the same random number on one day: the second still gets its own id.
            Common.PublicClass.rnd = new RepeatingRandom(1234);
            // finally puts back a plain Random so later tests are not fed the repeated number if
            // an assertion fails.
            try
            {
                Assert.Equal(1, BLLGroupClass.AddGroup("客户A"));
                Assert.Equal(1, BLLGroupClass.AddGroup("客户B"));
            }
            finally
            {
                Common.PublicClass.rnd = new Random();
            }
            Assert.True(BLLGroupClass.GetGroupByName("客户A"));
            // Sorting by name makes ids[0] group A and ids[1] group B.
            string[] ids = BLLGroupClass.GetListAll().Rows.Cast<DataRow>().OrderBy(r => (string)r["groupname"]).Select(r => (string)r["id"]).ToArray();
            string site1 = BLLSiteClass.GetSiteBySName("site1").id;
            // The conf row ties the group to site1's id with type "site".
            Assert.Equal(1, BLLGroupConfClass.AddGroupConf(ids[0], site1, "site"));

            Assert.Equal("site1", BLLSiteClass.GetDataListByGroupID(ids[0], "").Rows.Cast<DataRow>().Single()["sitename"]);
            // An empty group id lists the sites in no group, which is only site2.
            Assert.Equal("site2", BLLSiteClass.GetDataListByGroupID("", "").Rows.Cast<DataRow>().Single()["sitename"]);
            // The second argument filters by site name: "site2" is not in group A, while "site"
            // still matches site1 in the check below.
            Assert.Empty(BLLSiteClass.GetDataListByGroupID(ids[0], "site2").Rows);
            Assert.Equal("客户A", BLLGroupConfClass.GetSiteGroup().Rows.Cast<DataRow>().Single(r => (string)r["sitename"] == "site1")["groupname"]);

            // Moving site1 to group B rewrites its existing conf row.
            Assert.True(BLLGroupConfClass.ModifyGroupConf(site1, ids[1]));
            Assert.Equal(ids[1], BLLGroupConfClass.GetDataGroup("site", site1).groupid);
            Assert.Equal(1, BLLGroupClass.ModifyGroup(ids[1], "客户C"));
            // Renaming the group shows through the join at once.
            Assert.Equal("客户C", BLLSiteClass.GetDataListByGroupID(ids[1], "site").Rows[0]["groupname"]);

            // The conf rows are deleted before the group. Afterwards both sites are ungrouped, so
            // the empty-id listing gives 2.
            Assert.True(BLLGroupConfClass.DeleteByGroupID(ids[1]));
            Assert.True(BLLGroupClass.DeleteByGroupID(ids[1]));
            Assert.Equal(2, BLLSiteClass.GetDataListByGroupID("", "").Rows.Count);
        }

        [Fact]
        public void MenuColumns_AndPermissions()
        {
            ResetDb();
            // A top-level menu has an empty parent id. With only one such row, Rows[0] below is
            // this menu.
            Assert.Equal(1, BLLColumnClass.AddMenu("站点管理", "", "SiteManage", "site.png", 5));
            string top = (string)BLLColumnClass.GetListParentmenu().Rows[0]["id"];
            Assert.Equal(1, BLLColumnClass.AddMenu("站点列表", top, "SiteList", "", 1));
            T_Column child = BLLColumnClass.GetDataList().Single(c => c.parentid == top);
            child.menuorder = 9;
            Assert.True(BLLColumnClass.ModifyColumn(child));
            Assert.Equal(9, BLLColumnClass.GetColumnByID(child.id).menuorder);

            var grants = new List<T_UserOperte> { new T_UserOperte { usertype = "post1001", columnid = child.id, additem = 1, edititem = 0, delitem = 1 } };
            // SaveOperte stores the grants for the post; the delete flag 1 reads back.
            Assert.True(BLLUserOperteClass.SaveOperte("post1001", grants));
            Assert.Equal(1, BLLUserOperteClass.GetDataByPostID("post1001").Single().delitem);
            Assert.Equal("站点列表", BLLColumnClass.GetList("post1001", top).Rows[0]["menuname"]);
            // GetList returns only children of top granted to the given post, so an ungranted post
            // gets none.
            Assert.Empty(BLLColumnClass.GetList("post1002", top).Rows);

            // The grants for the column are removed before the column itself.
            Assert.True(BLLUserOperteClass.DelOperteByCid(child.id));
            Assert.Empty(BLLUserOperteClass.GetDataByPostID("post1001"));
            Assert.True(BLLColumnClass.DelColumnById(child.id));
            Assert.False(BLLColumnClass.SelectColumnById(child.id));
        }

        [Fact]
        public void LoginAndOperationLogs()
        {
            ResetDb();
            Assert.Equal(1, BLLLoginLogClass.AddLoginLog("administrator", "127.0.0.1", "成功"));
            DataRow login = BLLLoginLogClass.GetListAll().Rows[0];
            Assert.Equal("成功", login["loginstate"]);
            // The log id is a string, used as the key for deletion.
            Assert.True(BLLLoginLogClass.DelLoginLog((string)login["id"]));
            Assert.Empty(BLLLoginLogClass.GetListAll().Rows);

            Assert.Equal(1, BLLOperateLogClass.AddOperateLog("administrator", "127.0.0.1", "删除站点", "site1"));
            DataRow op = BLLOperateLogClass.GetListAll().Rows[0];
            Assert.Equal("site1", op["operatedetail"]);
            Assert.True(BLLOperateLogClass.DelOperateLog((string)op["id"]));
            Assert.Empty(BLLOperateLogClass.GetListAll().Rows);
        }

        // The shipped sys1001 row is read and modified the way MySQL.cs (root password) and the cloud binding do.
        [Fact]
        public void SystemSettings_Sys1001ReadAndModified()
        {
            ResetDb();
            T_SystemSet set = BLLSystemSetClass.GetEntityByID("sys1001");
            Assert.Equal("", set.sys_root);
            // readBindUser gives an empty string while the cloud fields are unset, and
            // "ak;sk;cloud" (access, secret, user name joined by ';') once they are set.
            Assert.Equal("", GetSysClass.readBindUser());
            set.sys_root = "rootpw";
            set.sys_access = "ak";
            set.sys_secret = "sk";
            set.clouduname = "cloud";
            Assert.True(BLLSystemSetClass.ModifySystemSet(set));
            // getRoot reads sys_root from the same sys1001 row.
            Assert.Equal("rootpw", BLLDBClass.getRoot());
            Assert.Equal("ak;sk;cloud", GetSysClass.readBindUser());
            Assert.Equal("rootpw", GetSysClass.GetSysData()[0].sys_root);
            // An id with no row gives null.
            Assert.Null(BLLSystemSetClass.GetEntityByID("sys1002"));
        }

        // Gives the same number the first two times, then random ones.
        class RepeatingRandom : Random
        {
            /// <summary>
            /// left counts the repeats still to give.
            /// </summary>
            int value, left = 2;
            public RepeatingRandom(int value) { this.value = value; }
            /// <summary>
            /// Only this overload is overridden. With left at 2, then 1, it returns value, and
            /// after that it defers to Random. Other Next overloads are unaffected.
            /// </summary>
            public override int Next(int minValue, int maxValue) { return left-- > 0 ? value : base.Next(minValue, maxValue); }
        }
    }
}
