/*
 * Process-wide settings: folder paths under the application base directory, the pipe-separated
 * extension list that FileWatcher turns into its filename regex, and the two keys passed to every
 * CloudUtil call.
 */
using System;

namespace ImageCloudService
{
    public class Default
    {
        public static readonly string HOST = "http://cloudstore.example";
        public static readonly string BASEPATH = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string LOGPATH = BASEPATH + "log";
        public static readonly string DATAPATH = BASEPATH + "data";
        public static readonly string KEYPATH = BASEPATH + "conf.txt";
        public static string ETCS = "bmp|jpeg|png|gif|jpg";
        public static string ACCESSKEY = string.Empty;
        public static string SECRETKEY = string.Empty;
        public static bool is_sync = false;
    }
}
