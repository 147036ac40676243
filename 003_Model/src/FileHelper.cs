using System;

namespace Model
{
    /// <summary>
    /// 文件操作类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 卷标
        /// </summary>
        public string VolumeLabel { get; set; }

        /// <summary>
        /// 文件夹大小(M)
        /// </summary>
        public double PFSize { get; set; }

        /// <summary>
        /// 剩余空间
        /// </summary>
        public double FreeSpace { get; set; }

        /// <summary>
        /// 文件大小（字节）
        /// </summary>
        public string FileSize { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string LastWriteTime { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 路径
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        public FileEnum Type { get; set; }
    }

    /// <summary>
    /// 文件类型枚举
    /// </summary>
    public enum FileEnum
    {
        /// <summary>
        /// Order matters: File is 0 and Folder is 1 as default values, so a new FileHelper with
        /// Type unset counts as a file. Sizes mix units, PFSize in megabytes and FileSize as a byte
        /// count held as text.
        /// </summary>
        File,
        Folder,
    }
}
