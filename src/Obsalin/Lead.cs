namespace Obsalin
{
    /// <summary>
    /// A seller found in an ad.
    /// </summary>
    public class Lead
    {
        public string Id { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    /// <summary>
    /// An ad found on a list page, still to be read.
    /// </summary>
    public class LeadTarget
    {
        public string Id { get; set; }
        public string Url { get; set; }
    }
}
