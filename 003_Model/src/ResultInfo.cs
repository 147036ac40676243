/*
 * Carries an integer result, a detail message and an access/secret key pair.
 */
namespace Model
{
    public class ResultInfo
    {
        public int result { get; set; }
        public string detail { get; set; }
        public string accessKey { get; set; }
        public string secretKey { get; set; }
    }
}
