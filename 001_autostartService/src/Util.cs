/*
 * Appends a timestamped line to a per-day log file under a "log" folder in the application base
 * directory, and swallows every error so logging never interrupts the caller.
 */
using System;
using System.Linq;
using System.IO;

namespace autostartService
{
    public class Util
    {
        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="message"></param>
        public static void log(string message)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                // Logging happens only if the log folder already exists; it is never created here,
                // so removing the folder turns logging off.
                if (Directory.Exists(Path.Combine(path, "log")))
                {
                    // One file per day, named by the yyyy-MM-dd date plus ".log"; FileMode.Append
                    // creates it if it is missing.
                    string fileName = string.Format(@"{0}\{1}.log", Path.Combine(path, "log"), DateTime.Now.ToString("yyyy-MM-dd"));

                    // 创建文件流
                    FileStream fs = new FileStream(fileName, FileMode.Append);
                    // 构建日志信息
                    string outputMessage = string.Format("[{0}] {1}", DateTime.Now.ToString("HH:mm:ss"), message);
                    // 创建文件输出流对象
                    StreamWriter sw = new StreamWriter(fs);
                    // 写入信息
                    sw.WriteLine(outputMessage);
                    sw.Flush();
                    // 清理缓冲区
                    sw.Close();
                    // Closing the writer also closes the FileStream it wraps.
                    sw.Dispose();
                }
            }
            catch
            { }
        }
    }
}
