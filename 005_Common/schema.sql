-- Local panel database (panel.db beside the exe). SQLiteHelperClass runs this file when the
-- database file is absent. Columns are TEXT except those the code reads as int; INT (not
-- INTEGER) maps to Int32. Ids are prefix + yyyyMMdd + random digits, set by the code.

CREATE TABLE t_site (id TEXT, siteid TEXT, sitename TEXT, siteport TEXT, sitedns TEXT, sitednslist TEXT,
  sitepath TEXT, sitestate TEXT, isicc TEXT, iccs TEXT, bucekt TEXT, htapath TEXT, closet TEXT, ftptype TEXT,
  ftppwd TEXT, phpver TEXT, uname TEXT, ftpname TEXT, crtdate TEXT, duedate TEXT, txemail TEXT, siteremarks TEXT,
  isopentx TEXT, defaultpage TEXT, aspchk TEXT, sslddbh TEXT, sslzstype TEXT, sslzsdz TEXT, sslzsmm TEXT,
  sslzsgy TEXT, sslzssy TEXT, thumbprint TEXT, sslstarttime TEXT, sslendtime TEXT, isrewrite TEXT, nfspath TEXT);
CREATE TABLE t_ftp (id TEXT, ftpuser TEXT, ftppwd TEXT, ftppath TEXT, ftpqx TEXT, ftptype TEXT, uname TEXT,
  ftpcreatedate TEXT);
CREATE TABLE t_db (id TEXT, dbname TEXT, dbpath TEXT, dbtype TEXT, uname TEXT, dbcreatedate TEXT);
CREATE TABLE t_dbuser (id TEXT, dbuser TEXT, dbupwd TEXT, dbtype TEXT, LRange TEXT, uname TEXT);
CREATE TABLE t_systemset (id TEXT, sys_site TEXT, sys_bak TEXT, sys_root TEXT, sys_index TEXT, sys_serip TEXT,
  sys_serport TEXT, sys_serdns TEXT, sys_ly TEXT, sys_access TEXT, sys_secret TEXT, clouduname TEXT,
  cloudupwd TEXT, sys_backsl TEXT, sys_ping TEXT);
CREATE TABLE t_user (id TEXT, uname TEXT, upwd TEXT, username TEXT, upost TEXT, slxz TEXT, sitenum TEXT,
  dbnum TEXT, ftpnum TEXT, creattime TEXT);
CREATE TABLE t_post (id TEXT, postname TEXT, postmemo TEXT, creattime TEXT);
CREATE TABLE t_column (id TEXT, menuname TEXT, parentid TEXT, pageurl TEXT, iconurl TEXT, menuorder INT, creattime TEXT);
CREATE TABLE t_useroperte (id TEXT, usertype TEXT, columnid TEXT, additem INT, edititem INT, delitem INT);
CREATE TABLE t_group (id TEXT, groupname TEXT);
CREATE TABLE t_groupconf (id TEXT, groupid TEXT, proid TEXT, protype TEXT);
CREATE TABLE t_loginlog (id TEXT, username TEXT, userip TEXT, loginstate TEXT, logintime TEXT);
CREATE TABLE t_operatelog (id TEXT, operateuser TEXT, operateip TEXT, operatetype TEXT, operatedetail TEXT, operatetime TEXT);
CREATE TABLE t_backrule (id TEXT, sitename TEXT, sitepath TEXT, backtype TEXT, backfre TEXT, backto TEXT, backdb TEXT,
  backdate TEXT, backtime TEXT);
CREATE TABLE t_dbbackrule (id TEXT, dbname TEXT, dbtype TEXT, backtype TEXT, weekdays TEXT, backto TEXT, backtime TEXT);
CREATE TABLE t_newbackrule (id TEXT, rulevalue TEXT, ruletype TEXT, valpath TEXT, backfre TEXT, backtype TEXT, backto TEXT,
  backdate TEXT, backtime TEXT, nfspath TEXT);

-- System settings: the code only reads and updates this row. The MySQL root password (sys_root)
-- and the cloud account stay empty until the panel sets them.
INSERT INTO t_systemset VALUES ('sys1001', '', '', '', '', '', '', '', '', '', '', '', '', '', '');
-- The administrator post and the web panel user; the panel asks for the password while upwd is empty.
INSERT INTO t_post (id, postname, postmemo, creattime) VALUES ('post1001', '系统管理员', '', '');
INSERT INTO t_user (id, uname, upwd, username, upost, slxz, sitenum, dbnum, ftpnum, creattime)
  VALUES ('user10010', 'administrator', '', '系统管理员', 'post1001', '', '', '', '', '');
