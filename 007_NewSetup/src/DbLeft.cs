/*
 * Left menu of the 数据库管理 tab, hosted in MainForm.splitContainer1.Panel1: MySQL, SQL Server and the
 * list of MySQL databases (restore a MySQL database from there). Like WebSiteLeft, Load opens the
 * first page in Panel2 and each page button swaps Panel2's content and marks itself with the hover
 * colour.
 */
using System;
using System.Windows.Forms;
namespace NewSetup
{
/// <summary>
/// 数据库管理左侧
/// </summary>
    public partial class DbLeft : UserControl
    {
        public DbLeft()
        {
            InitializeComponent();
        }

        private void DbLeft_Load(object sender, EventArgs e)
        {
            btnmysql_Click(btnmysql, e);
        }

        private void btnmysql_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(this, btnmysql, () => new MySQL());
        }

        private void btnmssql_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(this, btnmssql, () => new SQLServer());
        }

        private void btnmysqldb_Click(object sender, EventArgs e)
        {
            MainForm.ShowPage(this, btnmysqldb, () => new MySQLDbList());
        }
    }
}
