/*
 * Lists the access levels that the project's permission-setting methods grant to an account for a
 * survey, template, group or the project.
 */
namespace Callemex.Segy
{
    public enum AccessRight
    {
        Read,

        Modify,

        FullControl
    }
}
