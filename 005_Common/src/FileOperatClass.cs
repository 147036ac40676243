namespace Common
{
    /// <summary>
    /// 文件操作类
    /// </summary>
    public static class FileOperatClass
    {
        /// <summary>
        /// 解压到指定目录，同 ZipClass.UnZip
        /// </summary>
        public static bool UnZip1(string zipFile, string targetDir)
        {
            return ZipClass.UnZip(zipFile, targetDir);
        }
    }
}
