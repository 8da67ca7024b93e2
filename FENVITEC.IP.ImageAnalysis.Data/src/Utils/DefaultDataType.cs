/*
 * A serializable record linking a pick tool type and subtype to a base data type and a type name.
 * The fields are public and the constructors leave UserDefined false.
 */
using System;

using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    [Serializable]
    public class DefaultDataType
    {
        public Boolean UserDefined = false;
        public string TypeName = "";
        public PickToolType PickType = PickToolType.None;
        public PickToolSubType PickSubType = PickToolSubType.None;
        public FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes PickBase = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes.Unassigned;

        public DefaultDataType()
        {
        }

        public DefaultDataType(PickToolType pickType, PickToolSubType pickSubType, FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes dataType, string typeName)
        {
            PickType = pickType;
            PickSubType = pickSubType;
            PickBase = dataType;
            TypeName = typeName;
        }

        public override string ToString()
        {
            // For example, a Line tool with subtype None, name "Fault" and base X formats as "Line
            // (None) = Fault (X)".
            return string.Format("{0} ({1}) = {2} ({3})", PickType, PickSubType.ToString(), TypeName, PickBase);
        }
    }
}
