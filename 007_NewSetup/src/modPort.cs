/*
 * Reads the current remote desktop port from the registry into the old-port box when the form
 * loads. The update button checks the new port, runs registry and firewall commands through
 * PublicClass.Cmd, then offers a reboot. The old-port value read at load is reused as the port of
 * the second firewall rule.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.DirectoryServices;
using System.Management;
using Common;

namespace NewSetup
{
    public partial class ModPort : Form
    {
        public ModPort()
        {
            InitializeComponent();
        }

        private void ModPort_Load(object sender, EventArgs e)
        {
            //port
            RegistryKey RegLMachine = Registry.LocalMachine;
            // Each OpenSubKey goes down one level of the tcp key path, and a missing key returns
            // null, so the next call on it throws.
            RegistryKey reg = RegLMachine.OpenSubKey("SYSTEM", true);
            RegistryKey ct001 = reg.OpenSubKey("CurrentControlSet", true);
            RegistryKey Control = ct001.OpenSubKey("Control", true);
            RegistryKey Terminal = Control.OpenSubKey("Terminal Server", true);
            RegistryKey Wds = Terminal.OpenSubKey("Wds", true);
            RegistryKey rdpwd = Wds.OpenSubKey("rdpwd", true);
            RegistryKey Tds = rdpwd.OpenSubKey("Tds", true);
            RegistryKey tcp = Tds.OpenSubKey("tcp", true);
            txtoldport.Text = tcp.GetValue("PortNumber").ToString();
            tcp.Close();
            Tds.Close();
            rdpwd.Close();
            Wds.Close();
            Terminal.Close();
            Control.Close();
            ct001.Close();
            reg.Close();

        }
        

        private void btnupdateport_Click(object sender, EventArgs e)
        {
            long newPort;
            // Only 1025 to 65534 is accepted, because the strict comparisons reject both 1024 and
            // 65535. Input longer than five characters is also rejected: 0001025 parses to 1025
            // but has seven characters. The last test looks at the old port box, not the new one.
            if (!long.TryParse(txtnewport.Text, out newPort) || newPort <= 1024 || newPort >= 65535 || txtnewport.Text.Length > 5 || !Regex.IsMatch(txtoldport.Text, @"^[0-9]+$"))
            {
                MessageBox.Show("端口值范围为1024-65535，请输入此区间值", "提示",MessageBoxButtons.OK ,MessageBoxIcon.Warning);
            }
            else
            {
                // Writes the new port to both the Wds tcp key and RDP-Tcp, opens firewall rules
                // for the new and the old port, then sets fDenyTSConnections to 1 and back to 0,
                // which leaves connections allowed.
                String[] Cmd1 = new string[]{
                "reg add \"HKLM\\SYSTEM\\CurrentControlSet\\Control\\Terminal Server\\Wds\\rdpwd\\Tds\\tcp\" /v PortNumber /t reg_dword /d "+txtnewport.Text+" /f",
                "reg add \"HKLM\\SYSTEM\\CurrentControlSet\\Control\\Terminal Server\\WinStations\\RDP-Tcp\" /v PortNumber /t reg_dword /d "+txtnewport.Text+" /f",
                "netsh firewall set portopening all "+txtnewport.Text+" 远程连接"+txtnewport.Text+" enable",
                "netsh firewall set portopening all "+txtoldport.Text+" 远程连接"+txtoldport.Text+" enable",
                "reg add \"HKLM\\SYSTEM\\CurrentControlSet\\Control\\Terminal Server\" /v fDenyTSConnections /t reg_dword /d 1 /f",
                "reg add \"HKLM\\SYSTEM\\CurrentControlSet\\Control\\Terminal Server\" /v fDenyTSConnections /t reg_dword /d 0 /f"
                };
                PublicClass.Cmd(Cmd1);
                var result = MessageBox.Show("远程连接端口修改成功，重启系统即可生效，是否现在重启？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);  
                if (result == DialogResult.Yes)
                {
                    // Choosing Yes restarts the machine after a one-second delay.
                    String[] Restart = new string[] { "shutdown -r -t 1" };
                    PublicClass.Cmd(Restart);
                }
            }
          

        }
       
        //只允许输入合法的数字字符
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters with codes up to 32, such as Backspace (8) and space (32), are left
            // unhandled and pass through. A non-digit such as 'a' (97) is swallowed.
            if (e.KeyChar > 32)
            {
                if(Char.IsDigit(e.KeyChar))
                {
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
    
    }
}
