namespace Entities.Commons
{
    /// <summary>
    /// The details that a connection to the database is opened with.
    /// </summary>
    public class ConnectInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
