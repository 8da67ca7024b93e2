/*
 * Carries one parameter of a history entry as text: mnemonic, description, value and units.
 */
namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class ImageToolHistoryParameterItem
    {
        public string Mnemonic { get; set; }

        public string Description { get; set; }

        public string Value { get; set; }

        public string Units { get; set; }
    }
}
