/*
 * Carries a coordinate definition file path as a value set once through the constructor.
 */
namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection
{   
    public class CoordinateDefinitionFilePathArgs
    {
        public CoordinateDefinitionFilePathArgs(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }
}
