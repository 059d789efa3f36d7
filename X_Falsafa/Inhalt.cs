namespace X_Falsafa
{
    /// <summary>
    /// A passage of the book or an entry of the revolution file; id is its chapter or theme.
    /// </summary>
    public class Inhalt
    {
        public string id { get; set; }
        public string text { get; set; }
        public string hinweis { get; set; }
    }
}
