using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Common
{
    /// <summary>
    /// Replies of the cloud storage service (stubs/server/PROTOCOL.md).
    /// </summary>
    public class ResultModel
    {
        /// <summary>
        /// One reply: result 0 = done, 1 = error; message = the value or the error text.
        /// </summary>
        public class Result
        {
            public int result;
            public string message;
        }

        /// <summary>
        /// One stored file; folderName ends with "/" (empty at the bucket's root).
        /// </summary>
        public class MessageItem
        {
            public string bucketName;
            public string folderName;
            public string name;
        }

        /// <summary>
        /// Files of a folder; code 0 = done.
        /// </summary>
        public class AllFileResult
        {
            public int code;
            public List<MessageItem> message;

            public static AllFileResult DesAllFileResultJson(string json)
            {
                return new JavaScriptSerializer().Deserialize<AllFileResult>(json);
            }
        }
    }
}
