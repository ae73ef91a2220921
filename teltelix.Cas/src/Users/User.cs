namespace teltelix.Cas.Users
{
    /// <summary>
    /// One row of the users table; field names are its column names.
    /// </summary>
    public class User
    {
        public long WebServicesID;
        public string UserID;
        public string Name;
        public string Email;
        public string PWEncrypted;
        public string Privileges;
        public long CreatedBy;
        public int EmailLevel;
        public bool GVisible;
        public string MyDBName;
        public string MyDBHost;
        public string KeystoneID;
    }
}
