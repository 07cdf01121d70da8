namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The server version, environment and clock.
    /// </summary>
    public class ServerInfo : DataModel
    {
        public string Version { get; set; }
        public string Name { get; set; }
        public System.DateTime ServerNow { get; set; }
    }
}
