using System.Runtime.CompilerServices;

namespace FENVITEC.IP.FormationTesting.Helpers
{
    /// <summary>
    /// Place helper methods and non-UI functions here
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Mutable static field, so every caller shares one changeable value.
        /// </summary>
        public static string WorkingDirectory = "";

        public static string FormationTestingModuleName = "Formation Testing";

    }   
}
