/*
 * Manages post records. Adding, deleting, looking up and updating go to the SQLite table t_post
 * through Common.SQLiteHelperClass, and a separate method reads a MySQL t_post table over its own
 * connection. AddPost either generates an ID from "post", today's date as yyyyMMdd and a random
 * four-digit number, drawn again while taken, or stores a caller-supplied ID as given. Rows become
 * T_Post objects through strict casts in GetPostByID or through ToString in PostToList, which the
 * MySQL read reuses. Errors become 0, false or null, except in ModifyPost, which logs to the
 * console and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SQLite;
using MySql.Data.MySqlClient;
using Model;

namespace DAL
{
    public class DalPostClass
    {
        /// <summary>
        /// Returns every post row as a raw DataTable, with no mapping or ordering.
        /// </summary>
        public static DataTable GetListAll()
        {
            string sqlstr = "select * from t_post";
            return Common.SQLiteHelperClass.ExecuteQuery(sqlstr);
        }

        /// <summary>
        /// Generates a unique ID as described above and stamps creattime with the current culture's
        /// text form of the current time. It returns the helper's insert result, or 0 on any
        /// exception.
        /// </summary>
        public static int AddPost(string pname, string memo)
        {
            Random rd = Common.PublicClass.rnd;
            int num = rd.Next(1000, 9999);
            try
            {
                while (Common.SQLiteHelperClass.Exists("select * from t_post where id = @id", new SQLiteParameter("@id", "post" + DateTime.Now.Date.ToString("yyyyMMdd") + num)))
                    num = rd.Next(1000, 9999);
                string sql = "INSERT INTO t_post (id, postname, postmemo, creattime)VALUES (@id, @postname, @postmemo, @creattime)";
                SQLiteParameter[] parameters = new SQLiteParameter[] {
            new SQLiteParameter("@id" ,"post" + DateTime.Now.Date.ToString("yyyyMMdd") + num),
            new SQLiteParameter("@postname", pname),
            new SQLiteParameter("@postmemo", memo),
            new SQLiteParameter("@creattime", DateTime.Now.ToString())};

                return Common.SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Inserts with the caller's ID unchecked, so whether a duplicate ID is accepted depends on
        /// the database; if anything throws, the method returns 0.
        /// </summary>
        public static int AddPost(string id,string pname, string memo)
        {
            Random rd = Common.PublicClass.rnd;
            int num = rd.Next(1000, 9999);
            try
            {
                string sql = "INSERT INTO t_post (id, postname, postmemo, creattime)VALUES (@id, @postname, @postmemo, @creattime)";
                SQLiteParameter[] parameters = new SQLiteParameter[] {
            new SQLiteParameter("@id" ,id),
            new SQLiteParameter("@postname", pname),
            new SQLiteParameter("@postmemo", memo),
            new SQLiteParameter("@creattime", DateTime.Now.ToString())};

                return Common.SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
            }
            catch
            {
                return 0;
            }
        }




        /// <summary>
        /// Returns true whenever the delete runs without throwing, even if no row had that ID,
        /// because the affected-row count is ignored.
        /// </summary>
        public static bool DeletePostByID(string postid)
        {
            try
            {
                string sqlDel = "delete from t_post WHERE id=@postid";
                SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@postid", postid) };

                Common.SQLiteHelperClass.ExecuteNonQuery(sqlDel, parameters);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Empties t_post and, like DeletePostByID, reports true whenever the delete does not
        /// throw.
        /// </summary>
        public static bool DeletePost()
        {
            try
            {
                string sqlDel = "delete from t_post";
                Common.SQLiteHelperClass.ExecuteNonQuery(sqlDel);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The direct casts make a NULL id or postname throw, so the method returns null, while a
        /// NULL postmemo becomes null through the as operator; creattime is not read.
        /// </summary>
        public static T_Post GetPostByID(string postid)
        {
            string sql = "select * from t_post where id = @postid";
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@postid", postid) };
            List<T_Post> postlist = new List<T_Post>();
            try
            {
                DataTable dt = Common.SQLiteHelperClass.ExecuteQuery(sql, parameters);
                foreach (DataRow row in dt.Rows)
                {
                    T_Post post = new T_Post();
                    post.id = (string)row["id"];
                    post.postname = (string)row["postname"];
                    post.postmemo = row["postmemo"] as string;
                    postlist.Add(post);
                }
                return postlist.Count > 0 ? postlist[0] : null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 修改基本信息
        /// </summary>
        /// <param name="post"></param>
        public static bool ModifyPost(T_Post post)
        {
            // Changes only postname and postmemo. True means at least one row matched, and an
            // exception is written to the console and then thrown on to the caller.
            string sql = "update t_post set postname=@postname,postmemo=@postmemo where id = @postid";
            try
            {
                SQLiteParameter[] parameters = new SQLiteParameter[] {
                               new SQLiteParameter("@postid",post.id),
                               new SQLiteParameter("@postname", post.postname),
                               new SQLiteParameter("@postmemo", post.postmemo)};
                int a = Common.SQLiteHelperClass.ExecuteNonQuery(sql, parameters);
                if (a > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {

                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Reads all rows of helpdb.t_post from a local MySQL server into a DataSet and maps its
        /// first table with PostToList. If anything fails, it logs the message and returns null.
        /// </summary>
        public static List<T_Post> GetMySQLPostList()
        {
            MySqlConnection conn = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            try
            {
                string mycon = "server = localhost; user id = 'helpdb'; password = 'YOUR_DB_PASSWORD';"
                    + "Persist Security Info=True;character set=utf8;";
                conn = new MySqlConnection(mycon);
                string select = "select * from helpdb.t_post";
                conn.Open();
                using (MySqlCommand cmd = new MySqlCommand(select, conn))
                {
                    cmd.Connection = conn;
                    using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                    {
                        da.Fill(ds);
                        dt = ds.Tables[0];
                    }
                }

                return PostToList(dt);
            }
            catch (System.Exception ex)
            {
                Common.PublicClass.log(ex.Message);
                return null;
            }
            finally
            {
                // The finally block closes the connection on both success and failure, but only if
                // the constructor had already assigned it.
                if (conn!=null)
                {
                    conn.Close();
                }                
            }
          
        }
        /// <summary>
        /// Maps id, postname, postmemo and creattime with ToString, so NULLs become empty strings;
        /// a table that lacks any of these columns throws, which GetMySQLPostList catches.
        /// </summary>
        public static List<Model.T_Post> PostToList(DataTable dt)
        {
            List<Model.T_Post> list = new List<T_Post>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    T_Post post = new T_Post();
                    post.id = dt.Rows[i]["id"].ToString();
                    post.postname = dt.Rows[i]["postname"].ToString();
                    post.postmemo = dt.Rows[i]["postmemo"].ToString();
                    post.creattime = dt.Rows[i]["creattime"].ToString();
                    list.Add(post);
                }
            }

            return list;
        }
    }
}
