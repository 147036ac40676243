/*
 * The 防火墙管理 page: the firewall's port openings as Model.T_Firewall rows (the ports the panel's
 * services use, plus every port the firewall already lists), read from "netsh firewall show
 * portopening". 开启/关闭 on a row and 添加并开启 set the port opening for all protocols with
 * "netsh firewall set portopening all <port> "<name>" enable|disable" through PublicClass.Cmd, the
 * form ModPort uses for the Remote Desktop port, then read the list again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Model;

namespace NewSetup
{
    public partial class FireWallManage : UserControl
    {
        PublicClass pc = new PublicClass();
        /// <summary>
        /// Name, port and description of the ports the panel's services use.
        /// </summary>
        static readonly string[][] ports =
        {
            new[] { "FTP", "21", "FTP服务" },
            new[] { "HTTP", "80", "网站服务" },
            new[] { "HTTPS", "443", "SSL网站服务" },
            new[] { "MySQL", "3306", "MySQL数据库" },
            new[] { "SQL Server", "1433", "SQL Server数据库" },
            new[] { "远程桌面", "3389", "远程桌面连接" }
        };

        public FireWallManage()
        {
            InitializeComponent();
        }

        private void FireWallManage_Load(object sender, EventArgs e)
        {
            bind();
        }

        private void bind()
        {
            dgvfirewall.Rows.Clear();
            foreach (T_Firewall fw in GetPortList())
            {
                dgvfirewall.Rows.Add(new object[] { fw.fwNum, fw.fwName, fw.fwPort, fw.fwPattern == "0" ? "已启用" : "未启用", fw.fwCol, fw.fwPattern == "0" ? "关闭" : "开启" });
            }
        }

        /// <summary>
        /// The ports above as not enabled, then each line "port protocol mode name" of the
        /// firewall's listing (all profiles) marks its port enabled (fwPattern "0") or adds it.
        /// </summary>
        private static List<T_Firewall> GetPortList()
        {
            List<T_Firewall> fws = new List<T_Firewall>();
            foreach (string[] p in ports)
            {
                fws.Add(new T_Firewall { fwName = p[0], fwPort = p[1], fwPattern = "1", fwCol = p[2] });
            }
            string output = PublicClass.Cmd(new string[] { "netsh firewall show portopening" });
            foreach (string line in output.Split('\n'))
            {
                string[] t = line.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                int port;
                if (t.Length < 4 || !int.TryParse(t[0], out port))
                {
                    continue;
                }
                T_Firewall fw = fws.Find(f => f.fwPort == t[0]);
                if (fw == null)
                {
                    fw = new T_Firewall { fwName = string.Join(" ", t, 3, t.Length - 3), fwPort = t[0], fwPattern = "1", fwCol = t[1] };
                    fws.Add(fw);
                }
                if (t[2] == "Enable" || t[2] == "启用")
                {
                    fw.fwPattern = "0";
                }
            }
            for (int i = 0; i < fws.Count; i++)
            {
                fws[i].fwNum = (i + 1).ToString();
            }
            return fws;
        }

        /// <summary>
        /// Opens (enable) or closes (disable) the port for TCP and UDP under the given name.
        /// </summary>
        private static void SetPort(string name, string port, bool open)
        {
            PublicClass.Cmd(new string[] { "netsh firewall set portopening all " + port + " \"" + name + "\" " + (open ? "enable" : "disable") });
        }

        private void dgvfirewall_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                DataGridViewRow row = dgvfirewall.Rows[e.RowIndex];
                SetPort(row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), row.Cells[3].Value.ToString() != "已启用");
                bind();
            }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            string name = txtname.Text.Trim();
            if (name == "" || name.IndexOfAny(new char[] { '"', '%', '&', '|', '<', '>', '^' }) >= 0 || !pc.IsIPPort(txtport.Text.Trim()))
            {
                ShowMsg sm = new ShowMsg("请输入名称（不含特殊字符）和1-65535之间的端口", "温馨提示", false, false);
                sm.Location = SiteManage.GetFormPoint((MainForm)this.TopLevelControl, sm);
                sm.ShowDialog();
                return;
            }
            SetPort(name, txtport.Text.Trim(), true);
            bind();
        }
    }
}
