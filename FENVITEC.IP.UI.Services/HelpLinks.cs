namespace FENVITEC.IP.UI.Services.Interfaces
{
    /// <summary>The help topics that screens open through IShowHelp.</summary>
    public static class HelpLinks
    {
        /// <summary>The mappings of pick codes to pick types, as the import from curves uses them.</summary>
        public const int PickImportMappings = 2961;

        /// <summary>The mappings of pick codes to pick types for the other imports.</summary>
        public const int PivotImportMappings = 2962;
    }
}
