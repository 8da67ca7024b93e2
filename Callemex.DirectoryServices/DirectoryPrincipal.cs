namespace Callemex.DirectoryServices
{
    /// <summary>
    /// A user or group found in the directory. AccountName is the logon name as the database sees
    /// it (DOMAIN\name); UserPrincipalName is name@domain, which Azure SQL uses.
    /// </summary>
    public class DirectoryPrincipal
    {
        public string AccountName { get; set; }
        public string UserPrincipalName { get; set; }
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public PrincipalType PrincipalType { get; set; }
    }
}
