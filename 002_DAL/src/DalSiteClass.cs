/*
 * Stores site records in the SQLite table t_site and returns them either as raw DataTable rows or
 * as T_Site objects. Every SQLite call goes through SQLiteHelperClass, and almost all of them use
 * named parameters. Rows become objects in DataTableToList, and the same mapping is written out
 * again in GetSiteBySID, GetSiteBySName and GetSiteBySitePath, so all four must list the same
 * columns. Updates find their rows by siteid, sitename, ftpname or sitepath, depending on the
 * method, and report success as rows affected greater than zero. Two other read paths build the
 * same record shape from a MySQL helpdb.t_site table and from the IIS metabase through
 * DirectoryServices, without touching SQLite.
 */
using System;
using System.Data;
using System.Linq;
using Common;
using System.Text;
using Model;
using System.Collections.Generic;
using System.Data.SQLite;
using System.DirectoryServices;
namespace DAL
{
    /// <summary>
    /// SQLite 数据访问代码
    /// </summary>
    public class DalSiteClass
    {
        /// <summary>
        /// Evaluated once, when the class is first used, so every later reader sees the same value.
        /// If PublicClass.getserverIP throws here, the failure surfaces as a
        /// TypeInitializationException on the first call to any member of this class, even members
        /// that never read serverip.
        /// </summary>
        public static string serverip = PublicClass.getserverIP();
        #region 基本方法

        //------------------------------------------------------------------------------------------
        public static DataTable GetListAll()
        {
            // Unfiltered read that returns every column of every row. No ORDER BY is given, so row
            // order is whatever SQLite yields, and callers should not depend on it.
            string strsql = "select * from t_site";
            return SQLiteHelperClass.ExecuteQuery(strsql);
        }
        //------------------------------------------------------------------------------------------
        public static DataTable GetListBySName(string sitename)
        {
            // Substring match: the value is wrapped in % on both sides, so "shop" matches "myshop"
            // and "shop2". An empty or null name becomes "%%" and matches every row with a
            // non-null sitename, and any % or _ the caller passes acts as a wildcard too.
            string strsql = "select * from t_site where sitename like @sitename ";
            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@sitename",  "%"+ sitename +"%"),
            };
            // Returns the helper's DataTable unchanged. Columns keep their database names, and
            // nothing is mapped to T_Site here.
            return SQLiteHelperClass.ExecuteQuery(strsql, para);
        }
        //------------------------------------------------------------------------------------------
        public static DataTable GetListByBySiteDns(string sitedns)
        {
            // Same substring search, applied to sitednslist. getsiteList fills that column with
            // host names joined by commas, so one host is found wherever it sits in the list. A
            // short fragment can also match parts of unrelated longer host names.
            string strsql = "select * from t_site where sitednslist like @sitednslist";
            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@sitednslist","%"+ sitedns +"%"),
            };
            return SQLiteHelperClass.ExecuteQuery(strsql, para);
        }
        //------------------------------------------------------------------------------------------
        public static DataTable GetListBySName(string sitename, string uname)
        {
            // Same name search as the one-argument overload, also restricted to rows whose uname
            // equals the given owner exactly. The owner is compared with =, not LIKE, so no
            // wildcard applies to it.
            string strsql = "select * from t_site where sitename like @sitename and uname=@uname";
            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@sitename","%"+ sitename +"%"),
               new SQLiteParameter("@uname",uname),
            };
            return SQLiteHelperClass.ExecuteQuery(strsql, para);
        }
        //------------------------------------------------------------------------------------------
        public static bool GetSiteBySiteName(string sitename)
        {
            // Existence check by exact name. Any exception is logged and passed on to the caller,
            // so a database failure is not read as "no site by that name".
            try
            {
                string strsql = "select * from t_site where sitename = @sitename";
                SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@sitename", sitename)
            };
                return SQLiteHelperClass.Exists(strsql, para);
            }
            catch (Exception ex)
            {
                PublicClass.log(ex.Message);
                throw;
            }
        }
        //------------------------------------------------------------------------------------------
        public static Int32 GetNumRow()
        {
            // Passes the full-table select to GetScalar and returns its Int32. GetNumDataRow below
            // is the count(*) form and returns its result as a string instead.
            string strsql = "select * from t_site";
            return SQLiteHelperClass.GetScalar(strsql);
        }
        //------------------------------------------------------------------------------------------
        public static string GetNumDataRow()
        {
            // count(*) always yields exactly one row, aliased as cou, even for an empty table.
            // GetDataNum turns that into the string returned here.
            string strsql = "select count(*) as cou from t_site";
            return SQLiteHelperClass.GetDataNum(strsql);
        }
        //------------------------------------------------------------------------------------------
        public static string GetNumDataRow(string uname)
        {
            // Builds the literal by hand instead of binding a parameter. A null uname becomes an
            // empty string, and each single quote is doubled, so a'b is sent as 'a''b' and stays
            // one SQL string literal.
            string strsql = "select count(*) as cou from t_site where uname='" + (uname ?? "").Replace("'", "''") + "'";
            return SQLiteHelperClass.GetDataNum(strsql);
        }
        //------------------------------------------------------------------------------------------
        public static List<T_Site> GetDataList()
        {
            // On error the message is logged and null is returned, while an empty table gives an
            // empty list, so callers must check for both.
            try
            {
                string strsql = "select * from t_site";
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql);
                return DataTableToList(dt);
            }
            catch (Exception ex)
            {
                PublicClass.log(ex.Message);
                return null;
            }
        }
        //------------------------------------------------------------------------------------------
        public static List<T_Site> GetMySQLSiteDataList()
        {
            // Declared outside the try so the finally block can reach it.
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            System.Data.DataSet objDataSet = new System.Data.DataSet();
            DataTable dt = new DataTable();
            try
            {
                // Connection string for a MySQL server on the same machine, using the helpdb
                // account with utf8 as the character set. It selects no default database, which is
                // why the query below names the table as helpdb.t_site.
                string sql = "server = localhost; user id = 'helpdb'; password = 'YOUR_PASSWORD';Persist Security Info=True;character set=utf8;";
                conn = new MySql.Data.MySqlClient.MySqlConnection(sql);
                string sqlString = "select * from helpdb.t_site";
                // Opened before Fill. A data adapter given an already open connection leaves it
                // open after filling, so closing it is the finally block's job.
                conn.Open();
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sqlString))
                {
                    cmd.Connection = conn;
                    using (MySql.Data.MySqlClient.MySqlDataAdapter dbAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                    {
                        // Fill with a single select adds one table to the DataSet, and that table
                        // holds all the returned rows.
                        dbAdapter.Fill(objDataSet);
                        // Index 0 is the table Fill just created.
                        dt = objDataSet.Tables[0];
                    }
                }

                // Reuses DataTableToList, so the MySQL table must carry every column that method
                // reads. A missing column raises ArgumentException, which the catch below logs and
                // turns into null.
                return DataTableToList(dt);

            }
            catch (Exception ex)
            {
                PublicClass.log(ex.Message);
                return null;
            }
            finally
            {
                // Runs after the return value has been computed, on the success path and the error
                // path alike, so the connection opened above is closed either way.
                conn.Close();
            }
        }
        //------------------------------------------------------------------------------------------
        public static List<T_Site> GetDataList(string uname)
        {
            // Unlike the parameterless GetDataList, this method has no try block, so a query
            // failure reaches the caller as an exception rather than as null.
            string strsql = "select * from t_site where uname = @uname";

            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@uname", uname)
            };

            DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql, para);
            return DataTableToList(dt);
        }
        //------------------------------------------------------------------------------------------
        public static List<T_Site> DataTableToList(DataTable dt)
        {
            // Always returns a list, empty when dt has no rows. A null dt throws
            // NullReferenceException at dt.Rows, before anything is built.
            List<T_Site> modelList = new List<T_Site>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                T_Site model;

                // One new T_Site per row, in the table's row order, so the list index matches the
                // row index.
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new T_Site();

                    // Every column is read by name, so the source table must contain all of them,
                    // or the DataRow indexer throws ArgumentException. Database NULLs arrive as
                    // empty strings, because DBNull.ToString() returns "".
                    model.id = dt.Rows[n]["id"].ToString();

                    model.siteid = dt.Rows[n]["siteid"].ToString();
                    model.sitename = dt.Rows[n]["sitename"].ToString();
                    model.siteport = dt.Rows[n]["siteport"].ToString();
                    model.sitedns = dt.Rows[n]["sitedns"].ToString();
                    model.sitednslist = dt.Rows[n]["sitednslist"].ToString();
                    model.sitepath = dt.Rows[n]["sitepath"].ToString();
                    model.sitestate = dt.Rows[n]["sitestate"].ToString();
                    model.isicc = dt.Rows[n]["isicc"].ToString();
                    model.iccs = dt.Rows[n]["iccs"].ToString();
                    model.bucekt = dt.Rows[n]["bucekt"].ToString();
                    model.htapath = dt.Rows[n]["htapath"].ToString();
                    model.closet = dt.Rows[n]["closet"].ToString();
                    model.ftptype = dt.Rows[n]["ftptype"].ToString();
                    model.ftppwd = dt.Rows[n]["ftppwd"].ToString();
                    model.phpver = dt.Rows[n]["phpver"].ToString();
                    model.uname = dt.Rows[n]["uname"].ToString();
                    model.ftpname = dt.Rows[n]["ftpname"].ToString();
                    // crtdate and duedate are kept as whatever text the table holds; nothing here
                    // parses them as dates.
                    model.crtdate = dt.Rows[n]["crtdate"].ToString();
                    model.duedate = dt.Rows[n]["duedate"].ToString();
                    model.txemail = dt.Rows[n]["txemail"].ToString();
                    model.siteremarks = dt.Rows[n]["siteremarks"].ToString();
                    model.isopentx = dt.Rows[n]["isopentx"].ToString();
                    model.defaultpage = dt.Rows[n]["defaultpage"].ToString();
                    model.aspchk = dt.Rows[n]["aspchk"].ToString();

                    // The SSL certificate fields and isrewrite are mapped as well. Keep this list
                    // in step with GetSiteBySID, GetSiteBySName and GetSiteBySitePath, which
                    // repeat the same mapping inline.
                    model.sslddbh = dt.Rows[n]["sslddbh"].ToString();
                    model.sslzstype = dt.Rows[n]["sslzstype"].ToString();
                    model.sslzsdz = dt.Rows[n]["sslzsdz"].ToString();
                    model.sslzsmm = dt.Rows[n]["sslzsmm"].ToString();
                    model.sslzsgy = dt.Rows[n]["sslzsgy"].ToString();
                    model.sslzssy = dt.Rows[n]["sslzssy"].ToString();
                    model.thumbprint = dt.Rows[n]["thumbprint"].ToString();
                    model.sslstarttime = dt.Rows[n]["sslstarttime"].ToString();
                    model.sslendtime = dt.Rows[n]["sslendtime"].ToString();

                    model.isrewrite = dt.Rows[n]["isrewrite"].ToString();

                    modelList.Add(model);
                }
            }

            // Callers get the list even when it is empty, never null, as long as dt was not null.
            return modelList;
        }
        //------------------------------------------------------------------------------------------
        public static DataTable GetDataListByGroupID(string groupid,string querymsg)
        {
            // Returns site rows joined to their group assignment, or null if anything throws. The
            // exception is not logged.
            try
            {
                StringBuilder sqlstr = new StringBuilder();
                // The subquery pairs each t_groupconf entry with its group's name, and proid holds
                // a site's id. The left join keeps sites that have no entry and gives them NULL
                // group columns. A site listed in two groups comes back as two rows, one per
                // group.
                sqlstr.Append(@"select site.*,conf.proid,conf.groupid,conf.groupname from t_site as site left join 
(select c.id,c.proid,g.id as groupid,g.groupname from t_groupconf c inner join t_group g on c.groupid=g.id ) 
as conf on site.id=conf.proid where ");

                // A non-empty groupid keeps only that group's rows, which drops the unmatched rows
                // the left join kept. An empty or null groupid instead keeps only the ungrouped
                // sites, those whose join found nothing.
                if (!string.IsNullOrEmpty(groupid))
                {
                    sqlstr.Append(@" conf.groupid=@groupid ");
                }
                else
                {
                    sqlstr.Append(@" conf.groupid is NULL ");
                }

                // The name filter is optional and is appended only when querymsg has text. Its
                // condition is joined with AND to the group condition above.
                if (!string.IsNullOrEmpty(querymsg))
                {
                    sqlstr.Append(@" and site.sitename like @querymsg");
                }

                // Both parameters are always built, whether or not the SQL text names them. For
                // example, querymsg "blog" binds as "%blog%".
                SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@groupid", groupid),
               new SQLiteParameter("@querymsg", "%" + querymsg + "%")
            };
                // The result keeps every t_site column plus proid, groupid and groupname, which is
                // why a DataTable is returned instead of T_Site objects.
                return SQLiteHelperClass.ExecuteQuery(sqlstr.ToString(), para);
            }
            catch
            {
                return null;
            }
        }
        //------------------------------------------------------------------------------------------
        public static DataTable GetDataListByGroupID(string uname,string groupid,string querymsg)
        {
            // Same join and group logic as the two-argument overload, with an added owner filter.
            // Errors are swallowed into null here as well.
            try
            {
                StringBuilder sqlstr = new StringBuilder();
                sqlstr.Append(@"select site.*,conf.proid,conf.groupid,conf.groupname from t_site as site left join 
(select c.id,c.proid,g.id as groupid,g.groupname from t_groupconf c inner join t_group g on c.groupid=g.id ) 
as conf on site.id=conf.proid where ");

                if (!string.IsNullOrEmpty(groupid))
                {
                    sqlstr.Append(@" conf.groupid=@groupid ");
                }
                else
                {
                    sqlstr.Append(@" conf.groupid is NULL ");
                }

                // The owner filter is appended in both branches. So with an empty groupid, this
                // lists only this user's sites that have no group.
                sqlstr.Append(@" and site.uname=@uname ");

                if (!string.IsNullOrEmpty(querymsg))
                {
                    sqlstr.Append(@" and site.sitename like @querymsg");
                }

                // All three parameters are always supplied, and @querymsg is "%%" when querymsg is
                // null or empty.
                SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@groupid", groupid),
               new SQLiteParameter("@uname", uname),
               new SQLiteParameter("@querymsg", "%" + querymsg + "%")
            };
                return SQLiteHelperClass.ExecuteQuery(sqlstr.ToString(), para);
            }
            catch
            {
                return null;
            }
        }
        //------------------------------------------------------------------------------------------
        public static int AddSite(string siteid, string sitename, string siteport, string sitedns, string sitednslist, string sitepath, string sitestate, string isicc,
        string iccs, string bucekt, string htapath, string closet, string ftptype, string ftppwd, string phpver, string uname, string ftpname, string txemail, string siteremarks,
        string isopentx, string duedate, string defaultpage, string aspchk, string nfspath = null)
        {
            // Uses the shared Random from PublicClass rather than a new instance. Next(1000, 9999)
            // excludes its upper bound, so mdnum ranges from 1000 to 9998.
            Random rnd = PublicClass.rnd;
            int mdnum = rnd.Next(1000, 9999);
            try
            {
                while (SQLiteHelperClass.Exists("select * from t_site where id = @id", new SQLiteParameter("@id", "site"+DateTime.Now.Date.ToString("yyyyMMdd")+mdnum)))
                    mdnum = rnd.Next(1000, 9999);
                string strsql = @"INSERT INTO t_site (id, siteid, sitename, siteport, sitedns, sitednslist, sitepath, sitestate, isicc, iccs, bucekt,htapath,closet, 
ftptype, ftppwd, phpver,uname,ftpname,txemail,siteremarks,crtdate,isopentx,
duedate,defaultpage,aspchk
)VALUES (@id, @siteid, @sitename, @siteport, @sitedns, @sitednslist, @sitepath, @sitestate, @isicc, @iccs, @bucekt,@htapath,@closet, 
@ftptype,@ftppwd, @phpver,@uname,@ftpname,@txemail,@siteremarks,@crtdate,@isopentx,
@duedate,@defaultpage,@aspchk)";

                // The row id is "site", then today's date as yyyyMMdd, then mdnum: with mdnum 4321
                // it is "site", eight date digits, and 4321. crtdate is DateTime.Now.ToString(),
                // so its text follows the current culture's format. The SSL columns and isrewrite
                // are not set by this insert.
                SQLiteParameter[] para = new SQLiteParameter[]{                       
                     new SQLiteParameter("@id", "site"+DateTime.Now.Date.ToString("yyyyMMdd")+mdnum),
                     new SQLiteParameter("@siteid",siteid),
                     new SQLiteParameter("@sitename",sitename),
                     new SQLiteParameter("@siteport",siteport),
                     new SQLiteParameter("@sitedns",sitedns),
                     new SQLiteParameter("@sitednslist",sitednslist),
                     new SQLiteParameter("@sitepath",sitepath),
                     new SQLiteParameter("@sitestate",sitestate),
                     new SQLiteParameter("@isicc",isicc),
                     new SQLiteParameter("@iccs",iccs),
                     new SQLiteParameter("@bucekt",bucekt),
                     new SQLiteParameter("@htapath",htapath),
                     new SQLiteParameter("@closet",closet),
                     new SQLiteParameter("@ftptype",ftptype),
                     new SQLiteParameter("@ftppwd",ftppwd),
                     new SQLiteParameter("@phpver",phpver),
                     new SQLiteParameter("@uname",uname),
                     new SQLiteParameter("@ftpname",ftpname),
                     new SQLiteParameter("@txemail",txemail),
                     new SQLiteParameter("@siteremarks",siteremarks),
                     new SQLiteParameter("@crtdate",DateTime.Now.ToString()),
                     new SQLiteParameter("@isopentx",isopentx),
                     new SQLiteParameter("@duedate",duedate),
                     new SQLiteParameter("@defaultpage",defaultpage),
                     new SQLiteParameter("@aspchk",aspchk),
                    };
                // Returns the number of rows inserted, 1 on success. Any exception is logged and
                // reported as 0.
                return SQLiteHelperClass.ExecuteNonQuery(strsql, para);
            }
            catch (Exception ex)
            {
                PublicClass.log(ex.Message);
                return 0;
            }
        }
        //------------------------------------------------------------------------------------------
        public static int ModifySite(string siteid, string sitename, string siteport, string sitedns, string sitednslist, string sitepath, string sitestate, string isicc,
        string iccs, string bucekt, string htapath, string closet, string ftptype, string ftppwd, string phpver, string uname, string ftpname, string txemail, string siteremarks,
        string isopentx, string duedate, string defaultpage, string aspchk, string nfspath = null)
        {
           

            // The row is found by sitename, and sitename is also assigned from that same
            // parameter, so this overload cannot rename a site. It leaves id, crtdate, the SSL
            // columns and isrewrite as stored, and it updates every row that shares the name.
            string strsql = @"update t_site set siteid=@siteid,sitename=@sitename,siteport=@siteport,sitedns=@sitedns,
sitednslist=@sitednslist,sitepath=@sitepath,sitestate=@sitestate,isicc=@isicc,iccs=@iccs,bucekt=@bucekt,htapath=@htapath,
closet=@closet,ftptype=@ftptype,ftppwd=@ftppwd,phpver=@phpver,uname=@uname,ftpname=@ftpname,txemail=@txemail,siteremarks=@siteremarks,
isopentx=@isopentx,duedate=@duedate,defaultpage=@defaultpage,aspchk=@aspchk  where sitename = @sitename";

            try
            {
                SQLiteParameter[] para = new SQLiteParameter[]{
                     new SQLiteParameter("@siteid",siteid),
                     new SQLiteParameter("@sitename",sitename),
                     new SQLiteParameter("@siteport",siteport),
                     new SQLiteParameter("@sitedns",sitedns),
                     new SQLiteParameter("@sitednslist",sitednslist),
                     new SQLiteParameter("@sitepath",sitepath),
                     new SQLiteParameter("@sitestate",sitestate),
                     new SQLiteParameter("@isicc",isicc),
                     new SQLiteParameter("@iccs",iccs),
                     new SQLiteParameter("@bucekt",bucekt),
                     new SQLiteParameter("@htapath",htapath),
                     new SQLiteParameter("@closet",closet),
                     new SQLiteParameter("@ftptype",ftptype),
                     new SQLiteParameter("@ftppwd",ftppwd),
                     new SQLiteParameter("@phpver",phpver),
                     new SQLiteParameter("@uname",uname),
                     new SQLiteParameter("@ftpname",ftpname),
                     new SQLiteParameter("@txemail",txemail),
                     new SQLiteParameter("@siteremarks",siteremarks),
                     new SQLiteParameter("@isopentx",isopentx),
                     new SQLiteParameter("@duedate",duedate),
                     new SQLiteParameter("@defaultpage",defaultpage),
                     new SQLiteParameter("@aspchk",aspchk),  
                    };
                // Returns the number of rows updated: 0 when no row has that name, and possibly
                // more than 1 when names repeat.
                return SQLiteHelperClass.ExecuteNonQuery(strsql, para);
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as 0, the same value as
                // "no row matched".
                PublicClass.log(ex.Message);
                return 0;
            }
        }
        //------------------------------------------------------------------------------------------
        public static bool ModifySite(T_Site site)
        {
            // Keyed on siteid, so here sitename may change while siteid stays fixed. Unlike the
            // string overload, this also writes the SSL fields and isrewrite, but never id or
            // crtdate. Every property of site is written, so load the full record first, for
            // example with GetSiteBySID, or unset properties will overwrite stored values.
            string strsql = @"update t_site set siteid=@siteid,sitename=@sitename,siteport=@siteport,sitedns=@sitedns,sitednslist=@sitednslist,sitepath=@sitepath,sitestate=@sitestate,
isicc=@isicc,iccs=@iccs,bucekt=@bucekt,htapath=@htapath,closet=@closet,ftptype=@ftptype,ftppwd=@ftppwd,phpver=@phpver,
uname=@uname,ftpname=@ftpname,isopentx=@isopentx,txemail=@txemail,siteremarks=@siteremarks,duedate=@duedate,defaultpage=@defaultpage,aspchk=@aspchk
,sslddbh=@sslddbh,sslzstype=@sslzstype,sslzsdz=@sslzsdz,sslzsmm=@sslzsmm,sslzsgy=@sslzsgy,sslzssy=@sslzssy,thumbprint=@thumbprint,
sslstarttime=@sslstarttime,sslendtime=@sslendtime ,isrewrite=@isrewrite
where siteid = @siteid";
            try
            {
                // The parameter list follows the SQL text above, so a column added to one must be
                // added to the other.
                SQLiteParameter[] para = new SQLiteParameter[]{
                     new SQLiteParameter("@id", site.id),
                     new SQLiteParameter("@siteid",site.siteid),
                     new SQLiteParameter("@sitename",site.sitename),
                     new SQLiteParameter("@siteport",site.siteport),
                     new SQLiteParameter("@sitedns",site.sitedns),
                     new SQLiteParameter("@sitednslist",site.sitednslist),
                     new SQLiteParameter("@sitepath",site.sitepath),
                     new SQLiteParameter("@sitestate",site.sitestate),
                     new SQLiteParameter("@isicc",site.isicc),
                     new SQLiteParameter("@iccs",site.iccs),
                     new SQLiteParameter("@bucekt",site.bucekt),
                     new SQLiteParameter("@htapath",site.htapath),
                     new SQLiteParameter("@closet",site.closet),
                     new SQLiteParameter("@ftptype",site.ftptype),
                     new SQLiteParameter("@ftppwd",site.ftppwd),
                     new SQLiteParameter("@phpver",site.phpver),
                     new SQLiteParameter("@uname",site.uname),
                     new SQLiteParameter("@ftpname",site.ftpname),
                     new SQLiteParameter("@txemail",site.txemail),
                     new SQLiteParameter("@siteremarks",site.siteremarks),
                     new SQLiteParameter("@isopentx",site.isopentx),
                     new SQLiteParameter("@duedate",site.duedate),
                     new SQLiteParameter("@defaultpage",site.defaultpage),
                     new SQLiteParameter("@aspchk",site.aspchk),
                     new SQLiteParameter("@sslddbh",site.sslddbh),
                     new SQLiteParameter("@sslzstype",site.sslzstype),
                     new SQLiteParameter("@sslzsdz",site.sslzsdz),
                     new SQLiteParameter("@sslzsmm",site.sslzsmm),
                     new SQLiteParameter("@sslzsgy",site.sslzsgy),
                     new SQLiteParameter("@sslzssy",site.sslzssy),
                     new SQLiteParameter("@thumbprint",site.thumbprint),
                     new SQLiteParameter("@sslstarttime",site.sslstarttime),
                     new SQLiteParameter("@sslendtime",site.sslendtime), 
                     new SQLiteParameter("@isrewrite",site.isrewrite), 
                    };

                // Rows affected greater than zero means at least one row with this siteid was
                // found.
                int intResult = SQLiteHelperClass.ExecuteNonQuery(strsql, para);
                if (intResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Writes the message to the console and rethrows, so failures reach the caller as
                // exceptions rather than as false.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        //------------------------------------------------------------------------------------------
        public static bool ModifySiteBySName(T_Site site)
        {
            // Same column list as ModifySite(T_Site), but keyed on sitename. This variant can
            // therefore change siteid while the name stays fixed, and it updates every row that
            // shares the name.
            string strsql = @"update t_site set siteid=@siteid,sitename=@sitename,siteport=@siteport,sitedns=@sitedns,sitednslist=@sitednslist,sitepath=@sitepath,sitestate=@sitestate,
isicc=@isicc,iccs=@iccs,bucekt=@bucekt,htapath=@htapath,closet=@closet,ftptype=@ftptype,ftppwd=@ftppwd,phpver=@phpver,
uname=@uname,ftpname=@ftpname,isopentx=@isopentx,txemail=@txemail,siteremarks=@siteremarks,duedate=@duedate,defaultpage=@defaultpage,aspchk=@aspchk
,sslddbh=@sslddbh,sslzstype=@sslzstype,sslzsdz=@sslzsdz,sslzsmm=@sslzsmm,sslzsgy=@sslzsgy,sslzssy=@sslzssy,thumbprint=@thumbprint,
sslstarttime=@sslstarttime,sslendtime=@sslendtime ,isrewrite=@isrewrite
where sitename = @sitename";
            try
            {
                SQLiteParameter[] para = new SQLiteParameter[]{
                     new SQLiteParameter("@id", site.id),
                     new SQLiteParameter("@siteid",site.siteid),
                     new SQLiteParameter("@sitename",site.sitename),
                     new SQLiteParameter("@siteport",site.siteport),
                     new SQLiteParameter("@sitedns",site.sitedns),
                     new SQLiteParameter("@sitednslist",site.sitednslist),
                     new SQLiteParameter("@sitepath",site.sitepath),
                     new SQLiteParameter("@sitestate",site.sitestate),
                     new SQLiteParameter("@isicc",site.isicc),
                     new SQLiteParameter("@iccs",site.iccs),
                     new SQLiteParameter("@bucekt",site.bucekt),
                     new SQLiteParameter("@htapath",site.htapath),
                     new SQLiteParameter("@closet",site.closet),
                     new SQLiteParameter("@ftptype",site.ftptype),
                     new SQLiteParameter("@ftppwd",site.ftppwd),
                     new SQLiteParameter("@phpver",site.phpver),
                     new SQLiteParameter("@uname",site.uname),
                     new SQLiteParameter("@ftpname",site.ftpname),
                     new SQLiteParameter("@txemail",site.txemail),
                     new SQLiteParameter("@siteremarks",site.siteremarks),
                     new SQLiteParameter("@isopentx",site.isopentx),
                     new SQLiteParameter("@duedate",site.duedate),
                     new SQLiteParameter("@defaultpage",site.defaultpage),
                     new SQLiteParameter("@aspchk",site.aspchk),
                     new SQLiteParameter("@sslddbh",site.sslddbh),
                     new SQLiteParameter("@sslzstype",site.sslzstype),
                     new SQLiteParameter("@sslzsdz",site.sslzsdz),
                     new SQLiteParameter("@sslzsmm",site.sslzsmm),
                     new SQLiteParameter("@sslzsgy",site.sslzsgy),
                     new SQLiteParameter("@sslzssy",site.sslzssy),
                     new SQLiteParameter("@thumbprint",site.thumbprint),
                     new SQLiteParameter("@sslstarttime",site.sslstarttime),
                     new SQLiteParameter("@sslendtime",site.sslendtime), 
                     new SQLiteParameter("@isrewrite",site.isrewrite), 
                    };

                // Returns false only when no row has this sitename; errors take the rethrow path
                // below instead.
                int intResult = SQLiteHelperClass.ExecuteNonQuery(strsql, para);
                if (intResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Console output, then a rethrow, as in ModifySite(T_Site).
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        //------------------------------------------------------------------------------------------
        public static bool ModifySiteByFtp(string fname, string fpwd, string fpath, string nfspath = null)
        {
            // Finds rows by ftpname and rewrites the password and site path on all of them.
            // ftpname is set to its own value, so the FTP account name itself never changes here.
            string strsql = "update t_site set ftpname=@ftpname,ftppwd=@ftppwd,sitepath=@sitepath " +
" where ftpname = @ftpname";
            try
            {
                SQLiteParameter[] para = new SQLiteParameter[]{
                     new SQLiteParameter("@ftpname",fname),
                     new SQLiteParameter("@ftppwd",fpwd),
                     new SQLiteParameter("@sitepath",fpath),
                    };

                // When several sites share one ftpname, all of them get the same password and
                // path.
                int intResult = SQLiteHelperClass.ExecuteNonQuery(strsql, para);
                if (intResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Errors are reported as false, which looks the same as "no matching ftpname".
                return false;
            }
        }
        //------------------------------------------------------------------------------------------
        public static bool ModifySiteState(string siteid, string state)
        {
            // Touches only the sitestate column, on rows matched by siteid. The state text is
            // stored exactly as passed.
            string strsql = "update t_site set sitestate=@sitestate where siteid = @siteid";
            try
            {
                SQLiteParameter[] para = new SQLiteParameter[]{
                     new SQLiteParameter("@siteid",siteid),
                     new SQLiteParameter("@sitestate",state), 
                    };

                int intResult = SQLiteHelperClass.ExecuteNonQuery(strsql, para);
                if (intResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console and rethrown to the caller.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        //------------------------------------------------------------------------------------------
        //根据siteid查询实体数据
        //------------------------------------------------------------------------------------------
        public static T_Site GetSiteBySID(string siteid)
        {
            // Returns the first matching row as a T_Site, or null when nothing matches or the
            // query fails. Any rows after the first are mapped and then discarded.
            string strsql = "select * from t_site where siteid = @siteid";
            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@siteid",siteid)
            };
            List<T_Site> list = new List<T_Site>();
            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql, para);
                foreach (DataRow row in dt.Rows)
                {
                    T_Site model = new T_Site();

                    // Same column mapping as DataTableToList, repeated inline, so a missing column
                    // throws here too.
                    model.id = row["id"].ToString();

                    model.siteid = row["siteid"].ToString();
                    model.sitename = row["sitename"].ToString();
                    model.siteport = row["siteport"].ToString();
                    model.sitedns = row["sitedns"].ToString();
                    model.sitednslist = row["sitednslist"].ToString();
                    model.sitepath = row["sitepath"].ToString();
                    model.sitestate = row["sitestate"].ToString();
                    model.isicc = row["isicc"].ToString();
                    model.iccs = row["iccs"].ToString();
                    model.bucekt = row["bucekt"].ToString();
                    model.htapath = row["htapath"].ToString();
                    model.closet = row["closet"].ToString();
                    model.ftptype = row["ftptype"].ToString();
                    model.ftppwd = row["ftppwd"].ToString();
                    model.phpver = row["phpver"].ToString();
                    model.uname = row["uname"].ToString();
                    model.crtdate = row["crtdate"].ToString();
                    model.duedate = row["duedate"].ToString();
                    model.ftpname = row["ftpname"].ToString();
                    model.txemail = row["txemail"].ToString();
                    model.siteremarks = row["siteremarks"].ToString();
                    model.isopentx = row["isopentx"].ToString();
                    model.defaultpage = row["defaultpage"].ToString();
                    model.aspchk = row["aspchk"].ToString();
                    model.sslddbh = row["sslddbh"].ToString();
                    model.sslzstype = row["sslzstype"].ToString();
                    model.sslzsdz = row["sslzsdz"].ToString();
                    model.sslzsmm = row["sslzsmm"].ToString();
                    model.sslzsgy = row["sslzsgy"].ToString();
                    model.sslzssy = row["sslzssy"].ToString();
                    model.thumbprint = row["thumbprint"].ToString();
                    model.sslstarttime = row["sslstarttime"].ToString();
                    model.sslendtime = row["sslendtime"].ToString();
                    model.isrewrite = row["isrewrite"].ToString();

                    list.Add(model);
                }
                // Only the first row is returned, so callers see one record even if siteid is
                // duplicated.
                return list.Count > 0 ? list[0] : null;
            }
            catch (Exception)
            {
                // Exceptions, including a missing column, become null without being logged.
                return null;
            }
        }
        //------------------------------------------------------------------------------------------
        //根据sitename查询实体数据
        //------------------------------------------------------------------------------------------
        public static T_Site GetSiteBySName(string sitename)
        {
            // Exact name lookup. Unlike GetSiteBySID, a failure is logged before null is returned.
            string strsql = "select * from t_site where sitename = @sitename";
            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@sitename",sitename)
            };
            List<T_Site> list = new List<T_Site>();
            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql, para);
                foreach (DataRow row in dt.Rows)
                {
                    T_Site model = new T_Site();

                    // Same inline mapping as GetSiteBySID. Keep both in step with DataTableToList.
                    model.id = row["id"].ToString();

                    model.siteid = row["siteid"].ToString();
                    model.sitename = row["sitename"].ToString();
                    model.siteport = row["siteport"].ToString();
                    model.sitedns = row["sitedns"].ToString();
                    model.sitednslist = row["sitednslist"].ToString();
                    model.sitepath = row["sitepath"].ToString();
                    model.sitestate = row["sitestate"].ToString();
                    model.isicc = row["isicc"].ToString();
                    model.iccs = row["iccs"].ToString();
                    model.bucekt = row["bucekt"].ToString();
                    model.htapath = row["htapath"].ToString();
                    model.closet = row["closet"].ToString();
                    model.ftptype = row["ftptype"].ToString();
                    model.ftppwd = row["ftppwd"].ToString();
                    model.phpver = row["phpver"].ToString();
                    model.uname = row["uname"].ToString();
                    model.crtdate = row["crtdate"].ToString();
                    model.duedate = row["duedate"].ToString();
                    model.ftpname = row["ftpname"].ToString();
                    model.txemail = row["txemail"].ToString();
                    model.siteremarks = row["siteremarks"].ToString();
                    model.isopentx = row["isopentx"].ToString();
                    model.defaultpage = row["defaultpage"].ToString();
                    model.aspchk = row["aspchk"].ToString();
                    model.sslddbh = row["sslddbh"].ToString();
                    model.sslzstype = row["sslzstype"].ToString();
                    model.sslzsdz = row["sslzsdz"].ToString();
                    model.sslzsmm = row["sslzsmm"].ToString();
                    model.sslzsgy = row["sslzsgy"].ToString();
                    model.sslzssy = row["sslzssy"].ToString();
                    model.thumbprint = row["thumbprint"].ToString();
                    model.sslstarttime = row["sslstarttime"].ToString();
                    model.sslendtime = row["sslendtime"].ToString();
                    model.isrewrite = row["isrewrite"].ToString();

                    list.Add(model);
                }
                // First match only. Since the name updates touch every row with that name,
                // duplicates stay identical after such updates.
                return list.Count > 0 ? list[0] : null;
            }
            catch (Exception ex)
            {
                // Logs the message with a fixed prefix, then returns null just as the no-match
                // case does.
                PublicClass.log("查询实体异常：" + ex.Message.ToString());
                return null;
            }
        }
        //------------------------------------------------------------------------------------------
        //根据sid删除实体数据
        //------------------------------------------------------------------------------------------
        public static bool DeleteSiteBySID(string siteid)
        {
            // No try block, so a database error propagates to the caller. Returns true when at
            // least one row was deleted, and false for a siteid that does not exist.
            string strsql = "delete from t_site where siteid=@siteid";
            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@siteid", siteid)
            };

            int intResult = SQLiteHelperClass.ExecuteNonQuery(strsql, para);
            if (intResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //------------------------------------------------------------------------------------------
        //根据sitename删除实体数据
        //------------------------------------------------------------------------------------------
        public static bool DeleteSiteByName(string sitename)
        {
            // Deletes every row with this exact name, not just the first.
            string strsql = "delete from t_site where sitename=@sitename";
            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@sitename", sitename)
            };

            int intResult = SQLiteHelperClass.ExecuteNonQuery(strsql, para);
            if (intResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //------------------------------------------------------------------------------------------
        //清空列表
        //------------------------------------------------------------------------------------------
        public static bool DeleteAllSite()
        {
            // Removes every site row. It returns false when the table was already empty, because
            // zero rows were affected, and any error propagates as an exception.
            string strsql = "delete from t_site";
            int intResult = SQLiteHelperClass.ExecuteNonQuery(strsql);
            if (intResult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //------------------------------------------------------------------------------------------
        /// <summary>
        /// 获取本机IIS站点列表
        /// </summary>
        public static List<T_Site> getsiteList()
        {
            // Reads the IIS metabase through ADSI rather than t_site. The list is built fresh on
            // every call, and nothing is written to SQLite.
            List<T_Site> list = new List<T_Site>();
            // W3SVC's children include nodes other than web sites, hence the schema-class filter
            // below.
            using (DirectoryEntry root = new DirectoryEntry(@"IIS://localhost/W3SVC"))
            try
            {
                foreach (DirectoryEntry site in root.Children)
                {
                    // Only entries of class IIsWebServer are sites. Their entry Name becomes
                    // siteid.
                    using (site)
                    if (site.SchemaClassName.Equals("IIsWebServer", StringComparison.OrdinalIgnoreCase))
                    {
                        // Sites with no ServerBindings value are skipped entirely.
                        if (site.Properties["ServerBindings"].Value != null)
                        {
                            T_Site model = new T_Site();

                            #region 获取站点基本信息

                            model.siteid = site.Name;

                            // ServerComment supplies the display name. If it has no value,
                            // ToString throws, and the outer catch ends the scan early.
                            string sitename = site.Properties["ServerComment"].Value.ToString();
                            model.sitename = sitename;

                            // Each binding has the form ip:port:host. ADSI returns a single string
                            // when there is one binding and an object array when there are
                            // several, which IsArray tells apart.
                            object primaryHostName = site.Properties["ServerBindings"].Value;
                            string dnsName = string.Empty;
                            string mdnsName = string.Empty;
                            if (IsArray(primaryHostName))
                            {
                                object[] hostAreary = (object[])primaryHostName;
                                for (int i = 0; i < hostAreary.Length; i++)
                                {
                                    // Collects the non-empty host part of every binding. For
                                    // example, bindings ":80:a", ":80:" and ":8080:b" give "a,b,",
                                    // and the trailing comma is trimmed next.
                                    if (!string.IsNullOrEmpty(hostAreary[i].ToString().Split(':')[2].ToString()))
                                    {
                                        mdnsName = mdnsName + hostAreary[i].ToString().Split(':')[2].ToString() + ",";
                                    }
                                }
                                mdnsName = mdnsName.TrimEnd(',');
                                // Only the first binding supplies the port and the primary address
                                // stored on the model.
                                dnsName = hostAreary[0].ToString();
                            }
                            else
                            {
                                dnsName = site.Properties["ServerBindings"].Value.ToString();
                                // With a single binding, the host list is just that binding's host
                                // part, which may be empty.
                                mdnsName = dnsName.Split(':')[2].ToString();
                            }

                            // Splits the first binding into ip, port and host. A binding with
                            // fewer than two colons throws IndexOutOfRangeException, and the outer
                            // catch stops the scan.
                            string[] lis = dnsName.Split(':');
                            string Port = lis[1].ToString();
                            string Url = lis[2].ToString();
                            string ip = dnsName.Split(':')[0].ToString();
                            // With no host header, the address falls back to "ip:port", or to
                            // ":8080" for an unassigned binding such as ":8080:".
                            if (string.IsNullOrEmpty(Url))
                            {
                                if (!string.IsNullOrEmpty(ip))
                                {
                                    Url = ip + ":" + Port;
                                }
                                else
                                {
                                    Url = ":" + Port;
                                }
                            }

                            model.siteport = Port;
                            model.sitedns = Url;
                            model.sitednslist = mdnsName;

                            // ServerState is a numeric code that webSiteState turns into a display
                            // label. An unknown code gives an empty label.
                            string state = site.Properties["ServerState"][0].ToString();
                            model.sitestate = webSiteState(state);
                            // The physical path comes from the site's root virtual directory, or
                            // is empty if there is none.
                            model.sitepath= GetWebsitePhysicalPath(site);
                            // IIS does not supply these fields, so they get fixed defaults: phpver
                            // gets the "none yet" label, iccs the "not enabled" label, and the
                            // owner and FTP fields are left empty.
                            model.phpver = "暂无";
                            model.uname = "";
                            model.iccs = "未开启";
                            model.ftptype = "";
                            model.ftppwd = "";
                            #endregion
                            // Only sites that got through every step above are added, so a failure
                            // part way through one site leaves that site out.
                            list.Add(model);
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                // Any error is logged, and the sites gathered so far are returned, so the result
                // may be partial. It is never null.
                PublicClass.log("获取IIS站点列表异常：" + ex.Message.ToString());
                return list;
            }
        }
        //------------------------------------------------------------------------------------------
        /// <summary> 
        /// 判断对象是否为数组
        /// </summary> 
        /// <param name="o">要判断的对象</param> 
        /// <returns>是否为数组</returns> 
        public static bool IsArray(object o)
        {
            // Detects the object array that ADSI returns for a property holding several values,
            // such as multiple bindings.
            return o is Array;
        }
        //------------------------------------------------------------------------------------------
        //web站点状态转换
        //------------------------------------------------------------------------------------------
        public static string webSiteState(string s)
        {
            // Maps IIS ServerState codes 1 to 7 to labels: starting, started, stopping, stopped,
            // pausing and paused, with 7 as the English "Continuing". Any other input, including
            // null or empty, gives "".
            string ste = "";
            if (s == "1")
            {
                ste = "正在启动";
            }
            else if (s == "2")
            {
                ste = "已启动";
            }
            else if (s == "3")
            {
                ste = "正在停止";
            }
            else if (s == "4")
            {
                ste = "已停止";
            }
            else if (s == "5")
            {
                ste = "正在暂停";
            }
            else if (s == "6")
            {
                ste = "已暂停";
            }
            else if (s == "7")
            {
                ste = "Continuing";
            }
            return ste;
        }
        //------------------------------------------------------------------------------------------
        /// <summary>    
        /// 获取Web网站的物理路径
        /// </summary>   
        /// <param name="rootEntry">要获取物理路径的Web网站对象</param>    
        /// <returns>字符串</returns>  
        public static string GetWebsitePhysicalPath(DirectoryEntry rootEntry)
        {
            // Scans the site's children for the IIsWebVirtualDir named root, compared
            // case-insensitively through ToLower, and returns its Path. It returns "" when there
            // is no such child or the child has no Path. If several matched, the last one seen
            // would win.
            string sitepath = "";
            foreach (DirectoryEntry child in rootEntry.Children)
            {
                if (child.SchemaClassName == "IIsWebVirtualDir" && child.Name.ToLower() == "root")
                {
                    if (child.Properties["Path"].Value != null)
                    {
                        sitepath = child.Properties["Path"].Value.ToString();
                    }
                    else
                    {
                        sitepath = "";
                    }
                }
            }
            return sitepath;
        }
        //------------------------------------------------------------------------------------------
        //更新iccs状态
        //------------------------------------------------------------------------------------------
        public static bool ModifySiteBySitePath(string sitePath,string isOpen)
        {
            // Finds every row with this exact path and sets its iccs to isOpen. sitepath is
            // assigned its own value, so the path stays as it is.
            string strsql = "update t_site set sitepath=@sitepath,iccs=@iccs " +
" where sitepath = @sitepath";
            try
            {
                SQLiteParameter[] para = new SQLiteParameter[]{
                     new SQLiteParameter("@sitepath",sitePath),
                     new SQLiteParameter("@iccs",isOpen),
                    };

                // True when at least one row uses this path. All sites sharing the folder get the
                // same iccs value.
                int intResult = SQLiteHelperClass.ExecuteNonQuery(strsql, para);
                if (intResult > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Errors are written to the console and rethrown.
                throw ex;
            }
        }
        //------------------------------------------------------------------------------------------
        //根据路径查询实体数据
        //------------------------------------------------------------------------------------------
        public static List<T_Site> GetSiteBySitePath(string sitepath)
        {
            // Returns every row with this exact path, since several sites can point at the same
            // folder.
            string strsql = "select * from t_site where sitepath = @sitepath";
            SQLiteParameter[] para = new SQLiteParameter[]{
               new SQLiteParameter("@sitepath",sitepath)
            };
            List<T_Site> list = new List<T_Site>();
            try
            {
                DataTable dt = SQLiteHelperClass.ExecuteQuery(strsql, para);
                foreach (DataRow row in dt.Rows)
                {
                    T_Site model = new T_Site();

                    // Same inline mapping as the other single lookups. Keep it in step with
                    // DataTableToList.
                    model.id = row["id"].ToString();

                    model.siteid = row["siteid"].ToString();
                    model.sitename = row["sitename"].ToString();
                    model.siteport = row["siteport"].ToString();
                    model.sitedns = row["sitedns"].ToString();
                    model.sitednslist = row["sitednslist"].ToString();
                    model.sitepath = row["sitepath"].ToString();
                    model.sitestate = row["sitestate"].ToString();
                    model.isicc = row["isicc"].ToString();
                    model.iccs = row["iccs"].ToString();
                    model.bucekt = row["bucekt"].ToString();
                    model.htapath = row["htapath"].ToString();
                    model.closet = row["closet"].ToString();
                    model.ftptype = row["ftptype"].ToString();
                    model.ftppwd = row["ftppwd"].ToString();
                    model.phpver = row["phpver"].ToString();
                    model.uname = row["uname"].ToString();
                    model.crtdate = row["crtdate"].ToString();
                    model.duedate = row["duedate"].ToString();
                    model.ftpname = row["ftpname"].ToString();
                    model.txemail = row["txemail"].ToString();
                    model.siteremarks = row["siteremarks"].ToString();
                    model.isopentx = row["isopentx"].ToString();
                    model.defaultpage = row["defaultpage"].ToString();
                    model.aspchk = row["aspchk"].ToString();
                    model.sslddbh = row["sslddbh"].ToString();
                    model.sslzstype = row["sslzstype"].ToString();
                    model.sslzsdz = row["sslzsdz"].ToString();
                    model.sslzsmm = row["sslzsmm"].ToString();
                    model.sslzsgy = row["sslzsgy"].ToString();
                    model.sslzssy = row["sslzssy"].ToString();
                    model.thumbprint = row["thumbprint"].ToString();
                    model.sslstarttime = row["sslstarttime"].ToString();
                    model.sslendtime = row["sslendtime"].ToString();
                    model.isrewrite = row["isrewrite"].ToString();

                    list.Add(model);
                }
                // An empty result gives an empty list, as DataTableToList does; callers read .Count.
                return list;
            }
            catch (Exception)
            {
                // Exceptions become null, without being logged.
                return null;
            }
        }
        #endregion
    }
}
