/*
 * Maps pick types to display names and reports which options apply to a type.
 */
using System;

using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Picks
{
	public static class PickUtils
	{
        public static String GetVisibleName(PickModelType pickType)
        {
            // Unknown and any value not listed both yield an empty string; for example, ZoneType
            // gives "Zone".
            switch (pickType)
            { 
                case PickModelType.Unknown:
                    return String.Empty;
                
                case PickModelType.SurfaceType:
                    return "Surface";
                
                case PickModelType.BedType:
                    return "Bed";
                
                case PickModelType.ZoneType:
                    return "Zone";
                
                case PickModelType.ParallelSurfaceTraceType:
                    return "Parallel Surface";

                default:
                    return String.Empty;
            }
        }

        public static Boolean HasBoolOption(PickModelType type, String name)
        {
            // Every type and option name is accepted, including null.
            return true;
        }

        public static Boolean HasEnumOption(PickModelType type, String name)
        {
            // Shape is the only option refused, and only for ParallelSurfaceTraceType; the
            // comparison is ordinal and case-sensitive, and name is read only when the type
            // matches.
            if (type == PickModelType.ParallelSurfaceTraceType && 
                name.Equals("Shape"))
            {
                return false;
            }
            return true;
        }
	}
}
