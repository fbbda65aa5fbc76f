namespace Polenter.AutoUpdate
{
    public class UpdateSettings
    {
        public UpdatePositions AllowedUpdatePosition { get; set; }
        public UpdatePositions ReportingUpdatePosition { get; set; }

        /// <summary>
        /// Address of the update description
        /// </summary>
        public string UpdateLocation { get; set; }
    }
}
