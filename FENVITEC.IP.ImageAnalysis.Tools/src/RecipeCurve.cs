/*
 * Names the curve and index that feed a recipe entry, either given directly or copied from a
 * pad-based button's source curve and source index.
 */
namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class RecipeCurve
    {
        public API.ICurve SourceCurve;
        public int SourceIndex = int.MinValue;

        public RecipeCurve(API.ICurve curve, int sourceIndex)
        {
            SourceCurve = curve;
            SourceIndex = sourceIndex;
        }

        public RecipeCurve(PadBased.Button button)
        {
            SourceCurve = button.Source.Curve;
            SourceIndex = button.SourceIndex;
        }

        public override string ToString()
        {
            string rs = "";
            if (SourceCurve != null)
            {
                rs += "Curve = " + SourceCurve.DisplayName;
            }
            // The index is appended even when there is no curve, so the text then starts with a
            // comma.
            rs += ", " + SourceIndex;
            return rs;
        }
    }
}
