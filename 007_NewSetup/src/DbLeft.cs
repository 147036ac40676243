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
        System.Drawing.Color menucolor = System.Drawing.Color.FromArgb(244, 246, 252);
        System.Drawing.Color hovercolor = System.Drawing.Color.FromArgb(229, 234, 248);
        public DbLeft()
        {
            InitializeComponent();
        }

        private void DbLeft_Load(object sender, EventArgs e)
        {
            btnmysql_Click(btnmysql, e);
        }

        /// <summary>
        /// Marks the chosen page button and puts its page into Panel2.
        /// </summary>
        private void showpage(Button btn, Func<Control> page)
        {
            try
            {
                btnmysql.BackColor = menucolor;
                btnmssql.BackColor = menucolor;
                btnmysqldb.BackColor = menucolor;
                btn.BackColor = hovercolor;
                Control p = page();
                p.Dock = DockStyle.Fill;
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Clear();
                ((MainForm)this.TopLevelControl).splitContainer1.Panel2.Controls.Add(p);
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("加载异常" + ex.Message.ToString());
            }
        }

        private void btnmysql_Click(object sender, EventArgs e)
        {
            showpage(btnmysql, () => new MySQL());
        }

        private void btnmssql_Click(object sender, EventArgs e)
        {
            showpage(btnmssql, () => new SQLServer());
        }

        private void btnmysqldb_Click(object sender, EventArgs e)
        {
            showpage(btnmysqldb, () => new MySQLDbList());
        }
    }
}
