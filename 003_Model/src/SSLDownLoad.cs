/*
 * Has the same outer shape as ResultInfoSSL, with a code, message and page info. Its nested
 * SSLDetail is a separate type despite the shared name, and carries a URL, a password, start and
 * end times and a message.
 */
namespace Model
{
    public class SSLDownLoad
    {
        public int code { get; set; }
        public string message { get; set; }
        public string pageInfo { get; set; }
        public SSLDetail result { get; set; }


        public class SSLDetail
        {
            public string URL { get; set; }
            public string Password { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public string Msg { get; set; }
        }
    }
}
