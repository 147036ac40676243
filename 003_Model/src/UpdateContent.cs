/*
 * Holds a version, a message and a date-time, all kept as text.
 */
namespace Model
{
    public class UpdateContent
    {
        public string version { get; set; }
        public string msg { get; set; }
        public string datetime { get; set; }
    }
}
