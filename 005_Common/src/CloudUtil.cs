using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace Common
{
    /// <summary>
    /// Client of the cloud storage service: buckets, folders, uploads, file links, bound domains,
    /// cache refresh and the account check. Requests and replies: stubs/server/PROTOCOL.md.
    /// </summary>
    public static class CloudUtil
    {
        public const string HOST = "http://cloudstore.example";
        public const string URL_UPLOAD_FILE = HOST + "/api/uploadFile";
        private const string QUOTA_FULL = "容量已经超出限制";

        private static Parameters keys(string ak, string sk, string bucket)
        {
            Parameters param = new Parameters();
            param.set("acccessKey", ak);
            param.set("secretKey", sk);
            if (bucket != null)
            {
                param.set("bucketName", bucket);
            }
            return param;
        }

        /// <summary>
        /// Sends one request (with the file's bytes as the body when localFile is given) and
        /// returns the reply line, or null when the service can't be reached.
        /// </summary>
        private static string request(string action, Parameters param, string localFile)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(param.ToString(HOST + "/api/" + action));
                req.Timeout = localFile == null ? 30000 : 2000000;
                if (localFile != null)
                {
                    req.Method = "POST";
                    req.AllowWriteStreamBuffering = false;
                    req.ContentType = "application/octet-stream";
                    using (FileStream fs = File.OpenRead(localFile))
                    {
                        req.ContentLength = fs.Length;
                        using (Stream s = req.GetRequestStream())
                        {
                            fs.CopyTo(s);
                        }
                    }
                }
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {
                    return sr.ReadLine();
                }
            }
            catch (Exception ex)
            {
                PublicClass.log("云存储请求" + action + "失败：" + ex.Message);
                return null;
            }
        }

        private static ResultModel.Result parse(string reply)
        {
            try
            {
                return reply == null ? null : new JavaScriptSerializer().Deserialize<ResultModel.Result>(reply);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The message of a reply with result 0, else null.
        /// </summary>
        private static string call(string action, Parameters param)
        {
            ResultModel.Result r = parse(request(action, param, null));
            return r != null && r.result == 0 ? r.message : null;
        }

        public static bool checkUser(string ak, string sk)
        {
            return call("checkUser", keys(ak, sk, null)) != null;
        }

        public static bool createBucket(string ak, string sk, string bucket)
        {
            return call("createBucket", keys(ak, sk, bucket)) != null;
        }

        /// <summary>
        /// True when the bucket exists and belongs to the account.
        /// </summary>
        public static bool checkBucket(string ak, string sk, string bucket)
        {
            return call("checkBucket", keys(ak, sk, bucket)) != null;
        }

        /// <summary>
        /// Bucket names as "a;b;c", the error reply itself, or null when unreachable.
        /// </summary>
        public static string getBucketList(string ak, string sk)
        {
            string reply = request("getBucketList", keys(ak, sk, null), null);
            ResultModel.Result r = parse(reply);
            return r != null && r.result == 0 ? r.message : reply;
        }

        /// <summary>
        /// "1" private, "2" public read, "3" public read/write, or the error text.
        /// </summary>
        public static string checkBucketAcl(string ak, string sk, string bucket)
        {
            ResultModel.Result r = parse(request("checkBucketAcl", keys(ak, sk, bucket), null));
            return r == null ? null : r.message;
        }

        /// <summary>
        /// The bucket bound to the domain, "" when none.
        /// </summary>
        public static string getDomainBind(string domain)
        {
            Parameters param = new Parameters();
            param.set("domain", domain);
            return call("getDomainBind", param) ?? "";
        }

        /// <summary>
        /// The domain bound to the bucket, null when none.
        /// </summary>
        public static string getBandDomain(string ak, string sk, string bucket)
        {
            string domain = call("getBandDomain", keys(ak, sk, bucket));
            return string.IsNullOrEmpty(domain) ? null : domain;
        }

        /// <summary>
        /// The account's backup bucket (created by the service when absent), null on failure.
        /// </summary>
        public static string webBackup(string ak, string sk, string accountName)
        {
            Parameters param = keys(ak, sk, null);
            param.set("userName", accountName);
            return call("webBackup", param);
        }

        /// <summary>
        /// Creates folder "a/b" (parent "a") in the bucket.
        /// </summary>
        public static bool createFolder(string ak, string sk, string bucket, string folder, string parentFolder)
        {
            Parameters param = keys(ak, sk, bucket);
            param.set("folder", folder);
            param.set("parentFolder", parentFolder);
            return call("createFolder", param) != null;
        }

        /// <summary>
        /// Uploads a file as folder/name ("" or "/" = the bucket's root). Returns 0 when stored,
        /// 999 when the account's space is full, 1 otherwise; res is the reply.
        /// </summary>
        public static int uploadFile(string ak, string sk, string bucket, string localFile, string name, string folder, out string res)
        {
            Parameters param = keys(ak, sk, bucket);
            param.set("fileName", name);
            param.set("folder", string.IsNullOrEmpty(folder) ? "/" : folder);
            res = request("uploadFile", param, localFile);
            if (res != null && res.IndexOf(QUOTA_FULL) > -1)
            {
                return 999;
            }
            ResultModel.Result r = parse(res);
            return r != null && r.result == 0 ? 0 : 1;
        }

        /// <summary>
        /// Uploads a file and returns its object path (folder/name), "" on failure.
        /// </summary>
        public static string uploadFileNoGetUrl(string ak, string sk, string bucket, string localFile, string name, string folder)
        {
            string res;
            if (uploadFile(ak, sk, bucket, localFile, name, folder, out res) != 0)
            {
                return "";
            }
            folder = (folder ?? "").Trim('/');
            return folder == "" ? name : folder + "/" + name;
        }

        /// <summary>
        /// Renames folder/oldName to folder/newName (a file or a folder).
        /// </summary>
        public static bool fileRename(string ak, string sk, string bucket, string folder, string oldName, string newName)
        {
            Parameters param = keys(ak, sk, bucket);
            param.set("folder", folder);
            param.set("fileName", oldName);
            param.set("newName", newName);
            return call("fileRename", param) != null;
        }

        /// <summary>
        /// Creates a bucket named after the first usable name plus a random part:
        /// "1|bucket" or "0|message".
        /// </summary>
        public static string randomNameWithCreate(string ak, string sk, string[] names)
        {
            foreach (string name in names)
            {
                string prefix = Regex.Replace((name ?? "").ToLower(), "[^a-z0-9]", "");
                prefix = prefix.Length > 20 ? prefix.Substring(0, 20) : (prefix.Length > 0 ? prefix : "img");
                string bucket = prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                if (createBucket(ak, sk, bucket))
                {
                    return "1|" + bucket;
                }
            }
            return "0|创建存储空间失败,请重试";
        }

        /// <summary>
        /// The listing of a folder as JSON for ResultModel.AllFileResult, null on failure.
        /// </summary>
        public static string getAllFile(string ak, string sk, string bucket, string folder)
        {
            Parameters param = keys(ak, sk, bucket);
            param.set("folder", folder);
            string reply = request("getAllFile", param, null);
            return reply == null || reply.IndexOf("\"result\":1") > -1 ? null : reply;
        }

        /// <summary>
        /// The download link of a stored object in message.
        /// </summary>
        public static ResultModel.Result getfileUrlContent(string ak, string sk, string bucket, string objectKey)
        {
            Parameters param = keys(ak, sk, bucket);
            param.set("fileName", objectKey);
            return parse(request("getFileUrl", param, null)) ?? new ResultModel.Result();
        }

        /// <summary>
        /// Refreshes the cached copy behind a public object URL; "刷新成功" on success.
        /// </summary>
        public static string refreshUrl(string url)
        {
            Parameters param = new Parameters();
            param.set("url", url);
            ResultModel.Result r = parse(request("refresh", param, null));
            return r == null ? "" : r.message;
        }
    }
}
