/*
 * Copies an ICurve from the API into a Curve entity field by field; DBConsumer calls it for each
 * curve of each curve set. Most values come from properties. ExportCurveName and the two stack
 * angle values are read from the curve's Attribute lookup, and the data type enum is stored as its
 * name.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities.Consumer.Parsers
{
    class CurveParser : IParse<ICurve, Curve>
    {
        public Curve APIToEF(ICurve theAPIObject)
        {
            return new Curve {
                Name = theAPIObject.DisplayName,
                FullName = theAPIObject.FullName,
                Description = theAPIObject.Description,
                Comments = theAPIObject.Comments, 
                CurveType = theAPIObject.CurveType, 
                Units = theAPIObject.Units, 
                NumberOfValues = theAPIObject.NumberOfValues, 
                ExportCurveName = theAPIObject.Attribute["ExportCurveName"], 
                TvdRefCurveName = theAPIObject.TvdRefCurveName,
                Locked = theAPIObject.Locked, 
                Logarithmic = theAPIObject.Logarithmic, 
                DateCreated = theAPIObject.CreateDate, 
                DateUpdated = theAPIObject.UpdateDate,
                UpdateModule = theAPIObject.UpdateModule, 
                MaxVal = theAPIObject.Statistics.Maximum, 
                MinVal = theAPIObject.Statistics.Minimum,
                StackMaxAngleOfIncidence = Convert.ToDouble(theAPIObject.Attribute["StackMaxAngleOfIncidence"]), 
                StackMinAngleOfIncidence = Convert.ToDouble(theAPIObject.Attribute["StackMinAngleOfIncidence"]),
                TopDepth = theAPIObject.TopDepth, 
                BottomDepth = theAPIObject.BottomDepth,
                DepthShiftInSamples = theAPIObject.DepthShiftInSamples,
                CreateUser = theAPIObject.CreateUsername,
                CurveDataType = theAPIObject.CurveDataType.ToString(),
                Final = theAPIObject.FinalVersion
            };
        }
    }
}
