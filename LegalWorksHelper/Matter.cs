namespace LegalWorksHelper
{
    /// <summary>
    /// One item of the Matters list: its title and its list item ID.
    /// </summary>
    public class Matter
    {
        public string Name { get; set; } = "";
        public string ID { get; set; } = "";
    }

    /// <summary>
    /// Which matters GetMatters returns.
    /// </summary>
    public enum ViewName
    {
        OpenMatters,
        ClosedMatters,
        AllMatters,
        MyMatters
    }
}
