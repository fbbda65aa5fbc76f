namespace Polenter.AutoUpdate
{
    /// <summary>
    /// Describes the newest version as read from the update description
    /// </summary>
    public class UpdateInfo
    {
        public string Title { get; set; }
        public string Version { get; set; }
        public string Description { get; set; }
        public string DownloadUrl { get; set; }
        public string Filename { get; set; }
        public string Arguments { get; set; }
    }
}
