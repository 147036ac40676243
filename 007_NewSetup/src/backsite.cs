namespace NewSetup
{
    /// <summary>
    /// One cloud backup in ReDbCloud's list: bound with DisplayMember "name" and ValueMember "path"
    /// (its download link), so both must be properties; ToString gives the name, which ReDbCloud
    /// compares with its placeholder text.
    /// </summary>
    public class backsite
    {
        public string name { get; set; }
        public string path { get; set; }

        public override string ToString()
        {
            return name;
        }
    }
}
