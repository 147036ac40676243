/*
 * Lets a user set a new password for a SQL Server login and keeps the tool's stored record of that
 * login in step. The constructor fills the read-only database and login boxes. Clicking update
 * checks the password box, then ModMSSQL connects with Windows authentication to the local default
 * or named instance, runs sp_password, and updates or adds the stored entry. ModMSSQL returns
 * either its fixed success text or an exception message, and the click handler compares against
 * that text to decide whether to raise QueRenXiuGaiEvent and close. The title-panel mouse handlers
 * let the borderless window be dragged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace NewSetup
{
    public partial class UpdateSqlserver : Form
    {
        /// <summary>
        /// Raised only after a successful change, just before the dialog closes; it is invoked
        /// directly, so a handler must be attached before the update button is used.
        /// </summary>
        public event QueRenXiuGai QueRenXiuGaiEvent;
        /// <summary>
        /// Negated press position inside panel1, so adding it to the screen cursor position gives
        /// the form's new top-left corner.
        /// </summary>
        Point mouseOff;
        /// <summary>
        /// True only while the left button is held on panel1; mouse moves drag the form only in
        /// that state.
        /// </summary>
        bool leftFlag;
        /// <summary>
        /// Server name for the connection string; stays "." (local default instance) unless
        /// ModMSSQL finds a named instance.
        /// </summary>
        public string mssqlExample = ".";
        public UpdateSqlserver(string db, string user)
        {
            InitializeComponent();
            txtdbname.Text = db;
            txtdbuser.Text = user;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnclose_MouseHover(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        private void btnclose_MouseLeave(object sender, EventArgs e)
        {
            btnclose.ForeColor = Color.FromArgb(0, 155, 234);
        }

        private void btnclose_MouseMove(object sender, MouseEventArgs e)
        {
            btnclose.ForeColor = Color.White;
        }

        private void btnupdate_Click(object sender, EventArgs e)
        {
            // An empty password stops here with a prompt, and nothing is sent to the server.
            if (txtnewpwd.Text == "")
            {
                ShowMsg msg = new ShowMsg("请输入数据库密码", "温馨提示", false, false);
                msg.Location = SiteManage.GetFormPoint(this, msg);
                msg.ShowDialog();
                return;
            }
            string llm = ModMSSQL(txtdbname.Text, txtdbuser.Text, txtnewpwd.Text);
            if (llm != null)
            {
                // Any other text is an exception message from the connection or command, so it is
                // shown and the dialog stays open.
                if (llm == "数据库用户密码修改成功")
                {
                    QueRenXiuGaiEvent();
                    this.Close();
                }
                else
                {
                    ShowMsg msg = new ShowMsg(llm, "温馨提示", false, false);
                    msg.Location = SiteManage.GetFormPoint(this, msg);
                    msg.ShowDialog();
                }
            }
        }

        public string ModMSSQL(string db, string user, string pwd)
        {
            // A non-empty result becomes host\instance; for example, host SRV1 and instance INST
            // give SRV1\INST.
            string sqlinstancename = Common.PublicClass.MSSQLServiceIsExisted("MSSQL$");
            if (!string.IsNullOrEmpty(sqlinstancename))
            {
                string HostName = System.Net.Dns.GetHostName();     //获取本机信息 
                mssqlExample = HostName + "\\" + sqlinstancename;
            }
            string myConn = "Data Source=" + mssqlExample + ";Integrated Security=True";
            SqlConnection mySqlConnection = new SqlConnection(myConn);
            try
            {
                mySqlConnection.Open();
                SqlCommand comm = new SqlCommand();
                // A NULL old password sets @pwd for login @user; both values travel as parameters,
                // not as SQL text.
                comm.CommandText = " EXEC sp_password NULL, @pwd, @user";
                comm.Parameters.AddWithValue("@pwd", pwd);
                comm.Parameters.AddWithValue("@user", user);
                comm.Connection = mySqlConnection;
                comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Returning from the catch block still runs finally, and the stored entry is left
                // untouched when the server change fails.
                return ex.Message;
            }
            finally
            {
                mySqlConnection.Close();
                mySqlConnection.Dispose();
            }
            // The store changes only after the server accepted the new password: an existing entry
            // for this login, "mssql" and database is modified, otherwise one is added.
            bool isdb = BLL.BLLDBClass.GetDBUserByName(user, "mssql",db);
            if (isdb)
            {
                BLL.BLLDBClass.ModifyMSSQLDBUser(user, pwd, "mssql");
            }
            else
            {
                BLL.BLLDBClass.AddDBUser(user, pwd, "mssql", db,"");
            }
            return "数据库用户密码修改成功";
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: a press at (10, 5) stores (-10, -5), so a cursor at (500, 300) puts the
                // form at (490, 295).
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                this.Location = mouseSet;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }
    }
}
