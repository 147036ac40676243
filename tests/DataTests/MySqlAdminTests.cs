using System;
using System.Diagnostics;
using System.Linq;
using BLL;
using Model;
using Xunit;

namespace DataTests
{
    // MySQL administration as root through BLLDBClass, against MariaDB on 127.0.0.1 (started by
    // .ci/run). The root password is t_systemset.sys_root (BLLDBClass.getRoot); root is given that
    // password next to its unix_socket login by running the mysql client as the OS root user.
    // Not run here: ModDBUser, modrootpwd/Resetrootpwd (PASSWORD() and UPDATE of mysql.user),
    // SetPower and the remote-access refusal of CreateMysqlDataBase (UPDATE mysql.user),
    // DelMySQLUser (DELETE FROM mysql.user): mysql.user is a view on MariaDB 10.4+.
    public class MySqlAdminTests
    {
        const string RootPwd = "Root-pw1";

        static void Mysql(string sql)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mysql", "-uroot") { UseShellExecute = false, RedirectStandardInput = true };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.WriteLine(sql);
                p.StandardInput.Close();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        static void Setup()
        {
            DataJobTests.ResetDb();
            Mysql("ALTER USER root@localhost IDENTIFIED VIA mysql_native_password USING PASSWORD('" + RootPwd + "') OR unix_socket;"
                + "DROP DATABASE IF EXISTS dt_shop; DROP DATABASE IF EXISTS dt_blog; DROP DATABASE IF EXISTS dt_wiki; DROP USER IF EXISTS dt_user@'%';");
            T_SystemSet set = BLLSystemSetClass.GetEntityByID("sys1001");
            set.sys_root = RootPwd;
            BLLSystemSetClass.ModifySystemSet(set);
        }

        [Fact]
        public void CreateDatabaseAndUser_Grant_ListUsers_Drop()
        {
            Setup();
            Assert.True(BLLDBClass.RootIsTrue("root", RootPwd));
            Assert.Equal("恭喜,数据库创建成功", BLLDBClass.CreateMysqlDataBase("dt_user", "Pw-123456", "utf8", "dt_shop", true, "admin"));
            Assert.Equal("该数据库和数据库用户已存在", BLLDBClass.CreateMysqlDataBase("dt_user", "Pw-123456", "utf8", "dt_shop", true, "admin"));
            Assert.True(BLLDBClass.DBIsExist("dt_shop"));
            Assert.True(BLLDBClass.DBUserIsExist("dt_user"));
            Assert.Contains("dt_shop", BLLDBClass.DBListItem().Split(','));
            Assert.Contains("dt_user@%", BLLDBClass.DBUserList().Split(','));
            Assert.Equal("dt_user", BLLDBClass.DBManaUser("dt_shop"));
            Assert.True(BLLDBClass.LongRange("dt_user"));
            Assert.Equal("允许", BLLDBClass.GetDBUserByDBUser("dt_user", "mysql").LRange);
            Assert.NotNull(BLLDBClass.GetDBByName("dt_shop", "mysql"));

            // a further database for the same user, granted by CreateMysqlDB and by AddUserDB
            Assert.Equal("恭喜,数据库创建成功", BLLDBClass.CreateMysqlDB("dt_user", "utf8", "dt_blog", "admin"));
            Assert.Equal(new[] { "dt_blog", "dt_shop" }, BLLDBClass.GetUserDB("dt_user").Split(',').OrderBy(d => d));
            Assert.Equal(1, BLLDBClass.CreateDB("dt_wiki", "utf8"));
            Assert.True(BLLDBClass.AddUserDB("dt_user", "dt_wiki", "允许"));
            Assert.Equal("dt_wiki", BLLDBClass.GetUserDB("dt_user"));

            BLLDBClass.DelDB("dt_blog");
            Assert.False(BLLDBClass.DBIsExist("dt_blog"));
            Assert.DoesNotContain("dt_blog", BLLDBClass.DBListItem().Split(','));
        }

        // CreateMysqlDataBaseB for a user that exists: remote access allowed grants the new database to user@'%'.
        [Fact]
        public void CreateDatabaseForExistingUser_GrantsToTheAllowedHost()
        {
            Setup();
            BLLDBClass.CreateDBUser("dt_shop", "dt_user", "Pw-123456");
            Assert.True(BLLDBClass.DBUserIsExist("dt_user"));
            Assert.Equal("恭喜,数据库创建成功", BLLDBClass.CreateMysqlDataBaseB("dt_user", "Pw-123456", "utf8", "dt_blog", true, "admin"));
            Assert.Contains("dt_blog", BLLDBClass.GetUserDB("dt_user").Split(','));
        }
    }
}
