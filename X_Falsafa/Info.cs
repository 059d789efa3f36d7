namespace X_Falsafa
{
    /// <summary>
    /// A line of the table of contents or a theme of the revolution file.
    /// </summary>
    public class Info
    {
        public string id { get; set; }
        public string text { get; set; }
        public string hinweis { get; set; }
    }
}
