/*
 * The MySQL database page of the 数据库管理 tab: the MySQL databases the panel keeps in its local
 * store (BLLDBClass.GetDataDBList("mysql")), each with a 还原 cell that opens ReDb for a MySQL
 * restore from a local .sql file or from the cloud, as the SQL Server page does for its databases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NewSetup
{
    public partial class MySQLDbList : UserControl
    {
        public MySQLDbList()
        {
            InitializeComponent();
        }

        private void MySQLDbList_Load(object sender, EventArgs e)
        {
            bind();
        }

        private void bind()
        {
            dgvmysqllist.Rows.Clear();
            try
            {
                List<Model.T_DB> list = BLL.BLLDBClass.GetDataDBList("mysql");
                foreach (Model.T_DB db in list)
                {
                    dgvmysqllist.Rows.Add(new object[] { db.dbname, db.uname, db.dbcreatedate, "还原" });
                }
            }
            catch (Exception ex)
            {
                Common.PublicClass.log("MySQL数据库列表加载异常：" + ex.Message);
            }
        }

        private void dgvmysqllist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 3)
            {
                string dbname = dgvmysqllist.Rows[e.RowIndex].Cells[0].Value.ToString();
                ReDb redb = new ReDb(dbname, "mysql");
                redb.Location = SiteManage.GetFormPoint((MainForm)(this.TopLevelControl), redb);
                redb.ShowDialog();
            }
        }
    }
}
