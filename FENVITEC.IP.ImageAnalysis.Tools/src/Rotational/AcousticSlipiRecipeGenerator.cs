/*
 * Builds the encoded button recipe for an acoustic rotational tool, and the list that pairs each
 * button with the curve column it reads. The source samples become pad 0 and a separate
 * travel-time curve becomes the next pad. GetRecipe fills a ulong array after a leading marker
 * slot, and GetRecipeMappings pairs the same buttons with their curves.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.ImageAnalysis.Tools.Rotational
{
    class AcousticSlipiRecipeGenerator : RotationalSlipiRecipeGenerator
    {
        public override ulong[] GetRecipe(Tool tool)
        {
            ICurve travelTimeCurve = (tool as Tools.Rotational.AcousticTool).TravelTime.Curve;

            // Slot 0 holds the marker, so 16 source samples plus a 16-column travel-time curve
            // give 1 + 16 + 16 = 33 slots.
            int recipeLength = 1;
            if (tool.SampleCount > 0)
            {
                recipeLength += tool.SampleCount;
            }
            if (travelTimeCurve != null)
            {
                recipeLength += travelTimeCurve.XDimension;
            }

            ulong[] retVal = new ulong[recipeLength];
            retVal[0] = ulong.MaxValue;

            // Put data from each of the main curves into the buffer.
            int index = 1;
            int padIndex = 0;
            if (tool.SampleCount > 0)
            {
                index = AddSourceCurveToRecipe(retVal, padIndex, index, tool);
                padIndex++;
            }

            // Travel time gets its own pad only when it is a different curve from the source. Its
            // buttons then follow the source ones, for example in slots 17 to 32.
            if (travelTimeCurve != null && travelTimeCurve != (tool as Tools.Rotational.RotationalTool).Source.Curve)
            {
                index = AddCurveToRecipe(retVal, padIndex, index, travelTimeCurve);
                padIndex++;
            }
            return retVal;
        }

        public override ICollection<RecipeMapping> GetRecipeMappings(Tool tool)
        {
            List<RecipeMapping> retVal = new List<RecipeMapping>();

            int padIndex = 0;

            ICurve sourceCurve = (tool as Tools.Rotational.AcousticTool).Source.Curve;
            if (sourceCurve != null)
            {
                AddSourceCurveToRecipeMappings(retVal, padIndex, tool);
                padIndex++;
            }
            ICurve travelTimeCurve = (tool as Tools.Rotational.AcousticTool).TravelTime.Curve;
            if (travelTimeCurve != null && travelTimeCurve != sourceCurve)
            {
                AddCurveToRecipeMappings(retVal, padIndex, travelTimeCurve);
                padIndex++;
            }

            return new ReadOnlyCollection<RecipeMapping>(retVal);
        }
    }
}
