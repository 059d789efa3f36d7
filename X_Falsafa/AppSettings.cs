namespace X_Falsafa
{
    /// <summary>
    /// What App keeps as JSON in Application.Properties["appSettings"].
    /// </summary>
    public class AppSettings
    {
        public int aktZitat { get; set; }
        public int aktBild { get; set; }
        public string sprache { get; set; }
    }
}
