using System;
using System.Collections.Generic;
using DAL;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace BLL
{
    public class BLLDBClass
    {
        /// <summary>
        /// 获取数据行
        /// </summary>
        /// <returns></returns>
        public static int GetDBNumRow(string type)
        {
            return DalDBClass.GetDBNumRow(type);
        }
        /// <summary>
        /// 获取数据库行
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetNumDataRow(string type)
        {
            return DalDBClass.GetNumDataRow(type);
        }
        /// <summary>
        /// 获取行
        /// </summary>
        /// <param name="uname"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetNumDataRow(string uname, string type)
        {
            return DalDBClass.GetNumDataRow(uname, type);
        }
        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_DB> GetDataDBList(string type)
        {
            return DalDBClass.GetDataDBList(type);
        }
        /// <summary>
        /// 获取MySql数据库列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_DB> GetMySQLDBDataList(string type)
        {
            return DalDBClass.GetMySQLDBDataList(type);
        }
        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <param name="uname"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_DB> GetDataDBList(string uname, string type)
        {
            return DalDBClass.GetDataDBList(uname, type);
        }
        /// <summary>
        /// 修改或新增数据库
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbpath"></param>
        /// <param name="dbtype"></param>
        /// <param name="loginuser"></param>
        /// <returns></returns>
        public static int DBEdit(string dbname, string dbpath, string dbtype, string loginuser)
        {
            bool isdb = DalDBClass.GetDBByDBName(dbname, dbtype);

            if (isdb == true)
            {
                return DalDBClass.ModifyDB(dbname, dbpath, dbtype, loginuser, DateTime.Now.ToString("yyyy-MM-dd"));
            }
            else
            {
                return DalDBClass.AddDB(dbname, dbpath, dbtype, loginuser, DateTime.Now.ToString("yyyy-MM-dd"));
            }
        }
        /// <summary>
        /// 修改数据库信息
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool ModifyDB(T_DB db)
        {
            return DalDBClass.ModifyDB(db);
        }
        /// <summary>
        /// 通过名称获取数据库
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static T_DB GetDBByName(string dbname, string dbtype)
        {
            return DalDBClass.GetDBByName(dbname, dbtype);
        }
        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static bool DeleteDBByName(string dbname, string dbtype)
        {
            return DalDBClass.DeleteDBByName(dbname, dbtype);
        }
        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool DeleteDBByType(string dbtype)
        {
            return DalDBClass.DeleteDBByType(dbtype);
        }
        /// <summary>
        /// MySql数据库列表
        /// </summary>
        /// <returns></returns>
        public static List<T_DB> getdbList()
        {
            List<T_DB> list = new List<T_DB>();
            string str = DBListItem();
            if (!string.IsNullOrEmpty(str))
            {
                string[] arry = str.Split(',');
                if (arry.Length != 0)
                {
                    for (int i = 0; i < arry.Length; i++)
                    {
                        T_DB db = new T_DB();
                        db.dbname = arry[i];
                        db.dbpath = GetDBPath();
                        list.Add(db);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// 获取数据库列表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetListAll()
        {
            return DalDBClass.GetListAll();
        }
        /// <summary>
        /// 添加数据用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbupwd"></param>
        /// <param name="dbtype"></param>
        /// <param name="LRange"></param>
        /// <param name="uname"></param>
        /// <returns></returns>
        public static int AddDBUser(string dbuser, string dbupwd, string dbtype, string LRange, string uname)
        {
            return DalDBClass.AddDBUser(dbuser, dbupwd, dbtype, LRange, uname);
        }
        /// <summary>
        /// 修改数据用户
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool ModifyDBUser(T_DBUser db)
        {
            return DalDBClass.ModifyDBUser(db);
        }
        /// <summary>
        /// 修改数据用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbupwd"></param>
        /// <param name="dbtype"></param>
        /// <param name="LRange"></param>
        /// <param name="uname"></param>
        /// <returns></returns>
        public static int ModifyDBUser(string dbuser, string dbupwd, string dbtype, string LRange, string uname)
        {
            return DalDBClass.ModifyDBUser(dbuser, dbupwd, dbtype, LRange, uname);
        }
        /// <summary>
        /// 修改mssql用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbupwd"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static int ModifyMSSQLDBUser(string dbuser, string dbupwd, string dbtype)
        {
            return DalDBClass.ModifyMSSQLDBUser(dbuser, dbupwd, dbtype);
        }
        /// <summary>
        /// 通过用户名称和类型获取DB用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbtype"></param>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static T_DBUser GetByMSSQLDBUName(string dbuser, string dbtype, string dbname)
        {
            return DalDBClass.GetByMSSQLDBUName(dbuser, dbtype, dbname);
        }
        /// <summary>
        /// 删除mssql用户
        /// </summary>
        /// <returns></returns>
        public static bool DeleteByMSSQLDBUName(string dbuser, string dbtype, string dbname)
        {
            return DalDBClass.DeleteByMSSQLDBUName(dbuser, dbtype, dbname);
        }
        /// <summary>
        /// 判断DB用户是否存在
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbtype"></param>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static bool GetDBUserByName(string dbuser, string dbtype, string dbname = "")
        {
            return DalDBClass.GetDBUserByName(dbuser, dbtype, dbname);
        }
        /// <summary>
        /// 获取行
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetNumRow(string type)
        {
            return DalDBClass.GetNumRow(type);
        }
        /// <summary>
        /// 获取DB用户列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_DBUser> GetDataList(string type)
        {
            return DalDBClass.GetDataList(type);
        }
        /// <summary>
        /// 获取MySql用户列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_DBUser> GetMySQLDBUserList(string type)
        {
            return DalDBClass.GetMySQLDBUserList(type);
        }
        /// <summary>
        /// 获取DB用户列表
        /// </summary>
        /// <param name="uname"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<T_DBUser> GetDataUserList(string uname, string type)
        {
            return DalDBClass.GetDataUserList(uname, type);
        }
        /// <summary>
        /// 通过用户名称和类型获取DB用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static T_DBUser GetByDBUName(string dbuser, string dbtype)
        {
            return DalDBClass.GetByDBUName(dbuser, dbtype);
        }
        /// <summary>
        /// 获取DB用户密码
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static string GetDBUserPwd(string dbuser, string dbtype)
        {
            try
            {
                T_DBUser user = DalDBClass.GetByDBUName(dbuser, dbtype);
                return user.dbupwd;
            }
            catch 
            {
                return "";
            }
        }
        /// <summary>
        /// 删除DB用户
        /// </summary>
        /// <returns></returns>
        public static bool DeleteByDBUName(string dbuser, string dbtype)
        {
            return DalDBClass.DeleteByDBUName(dbuser, dbtype);
        }
        /// <summary>
        /// 通过ID删除DB用户记录
        /// </summary>
        /// <param name="dbid"></param>
        /// <returns></returns>
        public static bool DeleteByID(string dbid)
        {
            return DalDBClass.DeleteByID(dbid);
        }
        /// <summary>
        /// 删除DB用户
        /// </summary>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static bool DeleteByDBType(string dbtype)
        {
            return DalDBClass.DeleteByDBType(dbtype);
        }
        /// <summary>
        /// 判断DB是否存在
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static bool DBIsExist(string dbname)
        {
            string root = getRoot();
            return DalDBClass.DBIsExist(root, dbname);
        }
        /// <summary>
        /// 创建DB数据库
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static int CreateDB(string dbname,string charset)
        {
            string root = getRoot();
            return DalDBClass.CreateDB(root,dbname, charset);
        }
        /// <summary>
        /// 创建DB用户
        /// </summary>
        /// <param name="db"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static int CreateDBUser(string db,string user,string pwd)
        {
            string root = getRoot();
            return DalDBClass.CreateDBUser(root, db, user, pwd);
        }
        /// <summary>
        /// 修改用户密码和DB
        /// </summary>
        /// <param name="root"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static string ModDBUser(string root,string user,string pwd)
        {
            return DalDBClass.ModDBUser(root, user, pwd);
        }
        /// <summary>
        /// 获取数据库root密码
        /// </summary>
        /// <returns></returns>
        public static string getRoot()
        {
            try
            {
                T_SystemSet set = BLLSystemSetClass.GetEntityByID("sys1001");
                return set.sys_root;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// 判断root密码是否正确
        /// </summary>
        /// <param name="root"></param>
        /// <param name="rootpwd"></param>
        /// <returns></returns>
        public static bool RootIsTrue(string root, string rootpwd)
        {
            return DalDBClass.RootIsTrue(root, rootpwd);
        }
        /// <summary>
        /// 修改数据库root密码
        /// </summary>
        /// <param name="newpwd"></param>
        /// <returns></returns>
        public static bool modrootpwd(string newpwd)
        {
            string root = getRoot();
            return DalDBClass.modrootpwd(root, newpwd);
        }
        /// <summary>
        /// 重置数据库root密码
        /// </summary>
        /// <param name="oldpwd"></param>
        /// <param name="newpwd"></param>
        /// <returns></returns>
        public static bool Resetrootpwd(string oldpwd, string newpwd)
        {
            return DalDBClass.modrootpwd(oldpwd, newpwd);
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static string CreateMysqlDataBase(string user, string pwd, string charset,string db,bool chk,string uname)
        {
            string root = getRoot();
            if (string.IsNullOrEmpty(root))
            {
                return "root密码为空，请在系统设置中配置root密码";
            }
            return DalDBClass.CreateMysqlDataBase(root, user, pwd, charset,db,chk, uname);
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static string CreateMysqlDataBaseB(string user, string pwd, string charset, string db, bool chk, string uname)
        {
            string root = getRoot();
            if (string.IsNullOrEmpty(root))
            {
                return "root密码为空，请在系统设置中配置root密码";
            }
            return DalDBClass.CreateMysqlDataBaseB(root, user, pwd, charset, db, chk, uname);
        }
        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="user"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static string CreateMysqlDB(string user, string charset, string db,string uname)
        {
            string root = getRoot();
            if (string.IsNullOrEmpty(root))
            {
                return "root密码为空，请在系统设置中配置root密码";
            }
            return DalDBClass.CreateMysqlDB(root, user, charset, db,uname);
        }
        /// <summary>
        /// 获取所有数据库
        /// </summary>
        /// <returns></returns>
        public static string DBListItem()
        {
            string root = getRoot();
            return DalDBClass.DBListItem("root", root);
        }
        /// <summary>
        /// 获取数据库用户列表
        /// </summary>
        /// <returns></returns>
        public static string DBUserList()
        {
            string root = getRoot();
            return DalDBClass.DBUserList("root", root);
        }
        /// <summary>
        /// 获取数据库的授权用户列表
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static string DBManaUser(string dbname)
        {
            string root = getRoot();
            return DalDBClass.DBManaUser(dbname, "root", root);
        }
        /// <summary>
        /// 获取用户的数据库列表
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static string GetUserDB(string user)
        {
            string root = getRoot();
            return DalDBClass.GetUserDB(user, "root", root);
        }
        /// <summary>
        /// 获取数据库存储路径
        /// </summary>
        /// <returns></returns>
        public static string GetDBPath()
        {
            string root = getRoot();
            return DalDBClass.GetDBPath("root", root);
        }
        /// <summary>
        /// 授权数据库和用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="dbstr"></param>
        /// <returns></returns>
        public static bool AddUserDB(string dbuser, string dbstr,string yc)
        {
            string root = getRoot();
            if (yc == "允许")
            {
                yc = "%";
            }
            else
            {
                yc = "localhost";
            }
            return DalDBClass.AddUserDB(dbuser, dbstr, yc, "root", root);
        }
        /// <summary>
        /// 删除MYSQL的用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <returns></returns>
        public static bool DelMySQLUser(string dbuser)
        {
            string root = getRoot();
            return DalDBClass.DelMySQLUser(dbuser,"root", root);
        }
        /// <summary>
        /// 删除MYSQL的用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <returns></returns>
        public static bool DeleteDBUser(string dbuser,string dbtype)
        {
            return DalDBClass.DeleteByDBUName(dbuser, dbtype);
        }
        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public static bool DelDB(string dbname)
        {
            string root = getRoot();
            return DalDBClass.DelDB(dbname, root);
        }
        /// <summary>
        /// 授予MySql数据库权限
        /// </summary>
        /// <param name="dbuser"></param>
        /// <returns></returns>
        public static bool LongRange(string dbuser)
        {
            string root = getRoot();

            return DalDBClass.LongRange(dbuser, "root", root);

        }
        /// <summary>
        /// 设置MySql数据库连接权限
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="power"></param>
        /// <returns></returns>
        public static string SetPower(string dbuser, string power)
        {
            string root = getRoot();

            return DalDBClass.SetPower(dbuser, power, "root", root);

        }
        /// <summary>
        /// 创建突变用户
        /// </summary>
        /// <param name="dbuser"></param>
        /// <param name="upwd"></param>
        /// <param name="power"></param>
        /// <returns></returns>
        public static bool CreateMysqlUser(string dbuser, string upwd, string power)
        {
            string root = getRoot();
            if (power == "true")
            {
                power = "%";
            }
            else
            {
                power = "localhost";
            }
            return DalDBClass.CreateMysqlUser(dbuser, upwd, power,"root", root);
        }
        /// <summary>
        /// 判断数据库用户名是否存在
        /// </summary>
        /// <param name="dbuser"></param>
        /// <returns></returns>
        public static bool DBUserIsExist(string dbuser)
        {
            string root = getRoot();
            return DalDBClass.DBUserIsExist(root, dbuser);
        }
        /// <summary>
        /// 新增列
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static int AddColumn(string sql)
        {
            return DalDBClass.AddColumn(sql);
        }
        /// <summary>
        /// 通过数据库名和类型获取数据库记录
        /// </summary>
        /// <param name="dbname"></param>
        /// <param name="dbtype"></param>
        /// <returns></returns>
        public static T_DBUser GetDBUserByDBName(string dbname, string dbtype)
        {
            return DalDBClass.GetDBUserByDBName(dbname, dbtype);
        }

        public static T_DBUser GetDBUserByDBUser(string dbname, string dbtype)
        {
            return DalDBClass.GetDBUserByDBUser(dbname, dbtype);
        }

        public static List<T_DBUser> GetDataDBUserList(string type)
        {
             return DalDBClass.GetDataDBUserList(type);
        }
        public static bool DeleteMSSQLUser(string dbname, string dbtype)
        {
             return DalDBClass.DeleteMSSQLUser(dbname, dbtype);
        }
    }
}
