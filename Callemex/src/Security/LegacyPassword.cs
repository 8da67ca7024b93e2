namespace Callemex.Security
{
    /// <summary>
    /// Stand-in: the legacy .tks password encoding is not decoded here. DecryptTksPassword returns
    /// an empty string and says so in the message, so a parsed connection keeps no password.
    /// </summary>
    internal static class LegacyPassword
    {
        internal static string DecryptTksPassword(string encryptedPassword, ref string message)
        {
            message = "Legacy .tks passwords are not decoded.";
            return string.Empty;
        }
    }
}
