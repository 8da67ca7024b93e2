using FENVITEC.IP.API;

namespace FENVITEC.Utils.LargeArray
{
    /// <summary>Matches the older description of a curve's values (DataType) to how its samples are held.</summary>
    public static class DataTypeHelper
    {
        /// <summary>Text curves for string values; numbers for every other kind.</summary>
        public static CurveDataType GetCurveDataTypeFromDataType(DataType dataType)
        {
            return dataType == DataType.String ? CurveDataType.Text : CurveDataType.Single;
        }
    }
}
