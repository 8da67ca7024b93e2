namespace FENVITEC.IP.UI.Services.Interfaces
{
    /// <summary>The help topics of the program's own screens, opened through IShowHelp.</summary>
    public static class IPHelpTopics
    {
        /// <summary>Importing wells, curves and tops from a Kingdom project.</summary>
        public const int ImportingKingdomData = 2970;
    }
}
