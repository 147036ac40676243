/*
 * Starts the application's main window and holds helpers that find another running copy of this
 * program and bring its window to the front.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NewSetup
{
    static class Program
    {
        //显示正常状态
        const int WS_SHOWNORMAL = 1;
        //显示当前窗口win32方法声明
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(
        IntPtr hWnd, //窗口句柄
        int cmdShow //如何显示其用在Enum中有定义
        );
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr WindowHandle);
        //检测本进程的实例存在或不存在
        public static Process RunningInstance()
        {
            // Another process counts as a running copy when it has this process's name, a
            // different Id and a matching main module name; the first match is returned, otherwise
            // null.
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    if (process.MainModule.ModuleName == current.MainModule.ModuleName)
                    {
                        return process;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Restores the other copy's main window to its normal state, then makes it the foreground
        /// window.
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            //显示当前窗口window
                ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
                SetForegroundWindow(instance.MainWindowHandle);
        }
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process instance = null;
            if (instance == null)
            {
                // Both settings must be applied before any window is created, so they come before
                // the Run call that shows MainForm and blocks until it closes.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            else
            {
                HandleRunningInstance(instance);
            }
        }
    }
}
