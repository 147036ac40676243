/*
 * Lists the machine's network adapters, takes an IPv6 address, gateway and DNS server from the
 * user, and applies them to the chosen adapter by handing three netsh commands to
 * Common.PublicClass.Cmd. Load reads the processor address width through WMI and the OS version,
 * and uses the major version to decide whether the protocol-install link is shown. A separate
 * button runs the protocol install through the same Cmd helper.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;

namespace NewSetup
{
    public partial class SetIpv6 : Form
    {
        public SetIpv6()
        {
            InitializeComponent();
        }
        string retVal=string.Empty;
        string osplatformID = string.Empty;
        string VersionMajor = string.Empty;
        string VersionMinor = string.Empty;
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetIpv6_Load(object sender, EventArgs e)
        {
            ConnectionOptions Conn = new ConnectionOptions();
            ManagementScope Root = new ManagementScope("\\\\localhost", Conn);
            ObjectQuery Query = new ObjectQuery("select AddressWidth from Win32_Processor");

            ManagementObjectSearcher MOS = new ManagementObjectSearcher(Root, Query);

            ManagementObjectCollection MOC = MOS.Get();

            foreach (ManagementObject MO in MOC)
            {
                // If WMI returns several processors, the value of the last one is kept.
                retVal = MO["AddressWidth"].ToString();
            }
            osplatformID = Environment.OSVersion.Platform.ToString();
            VersionMajor = Environment.OSVersion.Version.Major.ToString();
            // The versions are kept as strings, so the checks below compare text such as "5", not
            // numbers.
            VersionMinor = Environment.OSVersion.Version.Minor.ToString(); 

            NetworkInterface[] fNetworkInterface = NetworkInterface.GetAllNetworkInterfaces();
            comnetcard.Text = "----请选择您的网卡----";
            foreach (NetworkInterface aaaa in fNetworkInterface)
            {
                // Adapters are dropped by name prefix with a case-sensitive match, so for example
                // "Loopback Pseudo-Interface 1" and "isatap.{...}" never reach the list.
                if (!aaaa.Name.StartsWith("Loopback") && !aaaa.Name.StartsWith("VM") && !aaaa.Name.StartsWith("isatap") && !aaaa.Name.StartsWith("MS TCP") && !aaaa.Name.StartsWith("Teredo") && !aaaa.Name.StartsWith("6to4") && !aaaa.Name.StartsWith("Automatic"))
                {
                    comnetcard.Items.Add(aaaa.Name);
                }

            }

            // Any major version other than 5 or 6, such as 10, leaves the link as the designer
            // created it, which is visible by default.
            if (VersionMajor == "5")
            {
                linkinstall.Visible = true;
            }
            else if (VersionMajor == "6")
            {
                linkinstall.Visible = false;
            }
           
            progressBar1.Visible = false;
        }

        /// <summary>
        /// 是否包含命令行特殊字符
        /// </summary>
        private static bool HasUnsafeChars(string value)
        {
            // True when any of these characters appears; the double quote would end the quoting
            // around the adapter name, and the rest have special meaning to the Windows command
            // shell.
            return value.IndexOfAny(new char[] { '"', '&', '|', '<', '>', '^', '%', '\r', '\n' }) >= 0;
        }

        /// <summary>
        /// 开始添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnadd_Click(object sender, EventArgs e)
        {
            
            
            // Checks run in order and only the first problem is reported; the four values are then
            // joined and scanned once, so one special character in any field rejects the whole
            // request.
            if (comnetcard.SelectedItem == null || comnetcard.SelectedItem.ToString() == "")
            {
                MessageBox.Show("请选择您的网卡");
            }
            else if (txtipv6.Text == "")
            {
                MessageBox.Show("请输入您的IPv6地址");
            }
            else if (txtnetgetway.Text == "")
            {
                MessageBox.Show("请输入您的IPv6网关地址");
            }
            else if (txtdns.Text == "")
            {
                MessageBox.Show("请输入DNS地址");
            }
            else if (HasUnsafeChars(comnetcard.SelectedItem.ToString() + txtipv6.Text + txtnetgetway.Text + txtdns.Text))
            {
                MessageBox.Show("输入包含非法字符");
            }
            else
            {
                // The adapter name is quoted because names can contain spaces, and the route ::/0
                // makes the gateway the default route; for adapter "Ethernet 2" and address
                // 2001:db8::10 the first command reads netsh interface ipv6 add address "Ethernet
                // 2" 2001:db8::10.
                string[] cmds = new string[]{
                    "netsh interface ipv6 add address \""+comnetcard.SelectedItem+"\" "+txtipv6.Text ,
                    "netsh interface ipv6 add route ::/0 \""+comnetcard.SelectedItem+"\" "+txtnetgetway.Text ,
                    "netsh interface ipv6 add dns \""+comnetcard.SelectedItem+"\" "+txtdns.Text };

                // The three commands go to Cmd together, in the order address, route, DNS.
                Common.PublicClass.Cmd(cmds);

                MessageBox.Show("添加完成，请测试");
                
            }
        
        }
        /// <summary>
        /// 安装协议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btninstall_Click(object sender, EventArgs e)
        {

            // A single netsh command installs the IPv6 protocol itself; no adapter or address is
            // involved.
            string[] cmds = new string[]{
                    "netsh interface ipv6 install"};
            
            Common.PublicClass.Cmd(cmds);
            MessageBox.Show("现已支持IPv6，请开始添加使用您的IPv6地址吧！");
        }
 
    }
}
