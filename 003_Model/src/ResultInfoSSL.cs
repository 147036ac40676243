/*
 * Response shape with a code, a message and page info. Its result holds a nested SSLDetail of four
 * strings, all stored as given.
 */
namespace Model
{
    public class ResultInfoSSL
    {
        public int code { get; set; }
        public string message { get; set; }
        public string pageInfo { get; set; }
        public SSLDetail result { get; set; }

        public class SSLDetail
        {
            public string ddh { get; set; }
            public string entry { get; set; }
            public string context { get; set; }
            public string Msg { get; set; }
        }

    }
}
