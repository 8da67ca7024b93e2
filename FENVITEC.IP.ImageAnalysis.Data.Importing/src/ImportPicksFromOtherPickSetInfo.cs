/*
 * Holds settings for copying picks from another pick set: the source set, a fallback data type and
 * type-name mappings.
 */
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    using DataTypes = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

    public class ImportPicksFromOtherPickSetInfo
    {
        public DataTypes DefaultDataType;
        
        public ImportMappings DataTypeMappings = new ImportMappings();

        public ImagePickSet SourcePickSet;
    }
}
