/*
 * Declares a public two-value enum; Default is zero, so it is what default(ThemeType) yields.
 */
namespace ALVITIA.XStreamConnect.Public.Enums
{
    #region Constants and Enums
    public enum ThemeType
    {
        Default,
        Bright
    }
    #endregion
}
