/*
 * Builds and extracts zip archives with SharpZipLib. Zip writes a folder's subdirectory entries
 * and then its files, all named relative to the folder, and passes each file to AddFile with one
 * shared 4 KB buffer. UnZip reads entries in order, rebuilds their folders under the target and
 * overwrites files already there. On any exception it logs the message and returns false.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace Common
{
    /// <summary>
    /// 压缩/解压类
    /// A folder is zipped with entry names relative to it (its contents at the zip root), a single
    /// file under its bare name. The zip file is closed when Zip returns.
    /// </summary>
    public static class ZipClass
    {
        /// <summary>
        /// 压缩文件夹或文件
        /// </summary>
        public static void Zip(string source, string zipFile)
        {
            // Level 6 sits on SharpZipLib's 0–9 scale, where 0 stores the data uncompressed and 9
            // compresses the most.
            Zip(source, zipFile, 6);
        }

        /// <summary>
        /// 按压缩级别压缩文件夹或文件
        /// </summary>
        public static void Zip(string source, string zipFile, int level)
        {
            // Resolved before the zip is created, so the file loop can recognise the archive
            // itself when it is written inside the source folder. That comparison ignores case.
            string target = Path.GetFullPath(zipFile);
            // File.Create truncates an existing zip. Disposing the ZipOutputStream also closes the
            // file.
            using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFile)))
            {
                s.SetLevel(level);
                byte[] buffer = new byte[4096];
                if (Directory.Exists(source))
                {
                    // Forces exactly one trailing separator so Substring(root.Length) gives a
                    // relative name. For example, "C:\site" and "C:\site\" both become "C:\site\",
                    // so "C:\site\a\b.txt" becomes "a\b.txt", which CleanName turns into
                    // "a/b.txt".
                    string root = Path.GetFullPath(source).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    foreach (string dir in Directory.GetDirectories(root, "*", SearchOption.AllDirectories))
                    {
                        // The trailing "/" marks a directory entry, which keeps empty folders in
                        // the archive.
                        s.PutNextEntry(new ZipEntry(ZipEntry.CleanName(dir.Substring(root.Length)) + "/"));
                    }
                    foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                    {
                        // 压缩包位于源目录内时跳过自身
                        if (!string.Equals(Path.GetFullPath(file), target, StringComparison.OrdinalIgnoreCase))
                        {
                            AddFile(s, file, file.Substring(root.Length), buffer);
                        }
                    }
                }
                else
                {
                    AddFile(s, source, Path.GetFileName(source), buffer);
                }
                // Finish writes the central directory, and the archive cannot be read without it.
                s.Finish();
            }
        }

        internal static void AddFile(ZipOutputStream s, string file, string name, byte[] buffer)
        {
            ZipEntry entry = new ZipEntry(ZipEntry.CleanName(name));
            entry.DateTime = File.GetLastWriteTime(file);
            s.PutNextEntry(entry);
            using (FileStream fs = File.OpenRead(file))
            {
                StreamUtils.Copy(fs, s, buffer);
            }
        }

        /// <summary>
        /// 解压到指定目录（不存在则创建，已有文件覆盖）
        /// </summary>
        public static bool UnZip(string zipFile, string targetDir)
        {
            try
            {
                Directory.CreateDirectory(targetDir);
                byte[] buffer = new byte[4096];
                using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFile)))
                {
                    ZipEntry entry;
                    while ((entry = s.GetNextEntry()) != null)
                    {
                        // Entry names use "/", which is turned into the local separator before
                        // being joined to targetDir.
                        string path = Path.Combine(targetDir, entry.Name.Replace('/', Path.DirectorySeparatorChar));
                        if (entry.IsDirectory)
                        {
                            Directory.CreateDirectory(path);
                            continue;
                        }
                        // Parents are created here too, because a file entry may come without an
                        // earlier directory entry.
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        using (FileStream fs = File.Create(path))
                        {
                            StreamUtils.Copy(s, fs, buffer);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Files already extracted before the failure stay on disk.
                PublicClass.log("解压文件异常：" + ex.Message);
                return false;
            }
        }
    }
}
