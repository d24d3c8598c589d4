namespace TelraTia.BBDrift
{
    /// <summary>
    /// Holds what the data server's answer tells of this client.
    /// </summary>
    public class DataServerClient
    {
        public static DataServerClient Instance { get; } = new DataServerClient();

        /// <summary>
        /// "XX" until the data server's answer sets it.
        /// </summary>
        public string ClientCountryCode { get; set; } = "XX";
    }
}
