namespace GARRALIN.Security.Accessor.Properties
{
    /// <summary>
    /// The strings of the security accessor (its resource class), in their plain form.
    /// </summary>
    internal static class Resources
    {
        internal static string MustSelectExistingRole => "Select an existing role.";
        internal static string NotAdministrator => "Only a server administrator can change the project security.";
        internal static string SecurityStateNotSetup => "The project security state is not set up.";
    }
}
