namespace GuardoBO.Types
{
    /// <summary>
    /// One watched Windows service as the dashboard shows it.
    /// </summary>
    public class ServiceInfo
    {
        public string ServiceName;
        /// <summary>
        /// The item's status, an EnmDashItemStatus value.
        /// </summary>
        public EnmDashItemStatus FinalStatusCode;
    }
}
