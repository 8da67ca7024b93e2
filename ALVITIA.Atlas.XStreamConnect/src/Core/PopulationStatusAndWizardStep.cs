namespace Core
{
    #region Constants and Enums

    internal enum PopulationStatus
    {
        NotPopulated,
        Descending,
        Populated
    }
    #endregion

    #region Helper and Nested Classes
    internal interface IWizardStep
    {
        /// <summary>
        /// Returns false when the step does not accept its input, with the message in caption, so callers must check the result
        /// before using caption.
        /// </summary>
        bool TryValidate(out string caption);

        System.Windows.Visibility Visibility { get; set; }
        bool IsVisible { get; }
    }
    #endregion
}
