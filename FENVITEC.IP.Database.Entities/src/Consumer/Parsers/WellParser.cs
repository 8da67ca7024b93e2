/*
 * Builds a Well entity from an API well, which DBConsumer then keys and bulk-copies into the Wells
 * table. Nearly every field is copied from the well's attribute lookup under the key of the same
 * name. Only the well number is converted to an integer, and the depth range and units come from
 * the default curve set's depth curve.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities.Consumer.Parsers
{
    class WellParser : IParse<IWell, Well>
    {
        /// <summary>
        /// Always returns a new Well; WellID and IpDatabaseID are left for the caller to assign.
        /// </summary>
        public Well APIToEF(IWell theAPIObject)
        {
            var well = new Well();
            
            // Convert.ToInt32 gives 0 for a null attribute and throws for text that is not a whole
            // number, such as "12A". That exception ends the copy in ReadIpDatabases.
            well.WellNumber = Convert.ToInt32(theAPIObject.WellAttribute["WellDatabaseNumber"]);
            well.Name = theAPIObject.WellAttribute["WellName"];

            // Without a depth curve, TopDepth, BottomDepth and Units keep the defaults Well gives
            // them.
            if (theAPIObject.DefaultCurveSet.DepthCurve != null)
            {
                well.TopDepth = theAPIObject.DefaultCurveSet.DepthCurve.TopDepth;
                well.BottomDepth = theAPIObject.DefaultCurveSet.DepthCurve.BottomDepth;
                well.Units = theAPIObject.DefaultCurveSet.DepthCurve.Units;
            }
           
            // The remaining values, including dates, elevations and positions, are copied as the
            // lookup returns them, with no parsing or unit conversion.
            well.UWI = theAPIObject.WellAttribute["UWI"];
            well.API = theAPIObject.WellAttribute["API"];
            well.Company = theAPIObject.WellAttribute["Company"];
            well.CompletionStatus = theAPIObject.WellAttribute["CompletionStatus"];
            well.Country = theAPIObject.WellAttribute["Country"];
            well.County = theAPIObject.WellAttribute["County"];
            well.CompletionDate = theAPIObject.WellAttribute["CompletionDate"];
            well.SpudDate = theAPIObject.WellAttribute["SpudDate"];
            well.DrillMeas = theAPIObject.WellAttribute["DrillMeas"];
            well.AbovePermDat = theAPIObject.WellAttribute["AbovePermDat"];
            well.DFElev = theAPIObject.WellAttribute["DFElev"];
            well.GLElev = theAPIObject.WellAttribute["GLElev"];
            well.KBElev = theAPIObject.WellAttribute["KBElev"];
            well.RTElev = theAPIObject.WellAttribute["RTElev"];
            well.Field = theAPIObject.WellAttribute["Field"];
            well.PositionY = theAPIObject.WellAttribute["PositionY"];
            well.Location = theAPIObject.WellAttribute["Location"];
            well.LogMeas = theAPIObject.WellAttribute["LogMeas"];
            well.PositionX = theAPIObject.WellAttribute["PositionX"];
            well.PermanentDatumType = theAPIObject.WellAttribute["PermanentDatumType"];
            well.ElevPermDatum = theAPIObject.WellAttribute["ElevPermDatum"];
            well.Range = theAPIObject.WellAttribute["Range"];
            well.Section = theAPIObject.WellAttribute["Section"];
            well.State = theAPIObject.WellAttribute["State"];
            well.Township = theAPIObject.WellAttribute["Township"];
            well.Province = theAPIObject.WellAttribute["Province"];
            well.WellComment = theAPIObject.WellAttribute["WellComment"];
            well.Def_Rw = theAPIObject.WellAttribute["Def_Rw"];
            well.Def_Rwt = theAPIObject.WellAttribute["Def_Rwt"];
            well.CommentWithWell = theAPIObject.WellAttribute["CommentWithWell"];
            well.MagneticDeclination = theAPIObject.WellAttribute["MagneticDeclination"];
            well.LogRunNumberInUse = theAPIObject.WellAttribute["LogRunNumberInUse"];
            well.HoleFluidType = theAPIObject.WellAttribute["HoleFluidType"];
            well.UTMZone = theAPIObject.WellAttribute["UTMZone"];
            well.EModel = theAPIObject.WellAttribute["EModel"];
            well.Contractor = theAPIObject.WellAttribute["Contractor"];
            well.HZCS = theAPIObject.WellAttribute["HZCS"];
            well.LIC = theAPIObject.WellAttribute["LIC"];

            return well;
        }
    }
}
