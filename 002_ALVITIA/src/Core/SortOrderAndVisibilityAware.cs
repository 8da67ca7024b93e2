namespace Core
{
    #region Constants and Enums

    internal enum SortOrder
    {
        Ascending,
        Descending,
        Unordered
    }
    #endregion

    #region Helper and Nested Classes
    internal interface IVisibilityAware
    {
        /// <summary>
        /// Returns false when the view has no caption to offer, so callers must check the result
        /// before using caption.
        /// </summary>
        bool TryGetCaption(out string caption);

        System.Windows.Visibility Visibility { get; set; }
        bool IsVisible { get; }
    }
    #endregion
}
