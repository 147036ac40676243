/*
 * Pairs a name with a link, both stored as plain strings.
 */
namespace Model
{
    public class Advertisement
    {
        public string name { get; set; }
        public string link { get; set; }
    }
}
