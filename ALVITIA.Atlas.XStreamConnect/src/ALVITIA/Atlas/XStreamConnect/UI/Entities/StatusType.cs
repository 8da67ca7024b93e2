/*
 * Declares an internal enum of four status values, numbered zero through three in declaration
 * order.
 */
namespace ALVITIA.Atlas.XStreamConnect.UI.Entities
{
    #region Constants and Enums
    internal enum StatusType
    {
        Normal,
        Error,
        Alert,
        Success
    }
    #endregion
}
