/*
 * Pairs a login name with a user name.
 */
namespace GARRALIN.Security.Accessor
{
    internal class UserLoginInfo
    {
        public string LoginName { get; set; }

        public string UserName { get; set; }
    }
}
