namespace teltelix.Cas.Services
{
    /// <summary>
    /// A servers row as the Servers web service shows it to admins (names of GetServers' aliases).
    /// </summary>
    public class CJServer
    {
        public string Name;
        public int TimeOut;
        public string Context;
        public string DBUser;
        public string DBMachine;
        public string DBCatalog;
        public int ExecCap;
        public string GPriv;
        public string Params;
        public string DBPw;
    }
}
