/*
 * Pairs a recipe button with the curve it maps to; either may be null, and ToString prints only
 * the parts that are present.
 */
namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class RecipeMapping
    {
        public RecipeButton RecipeButton;
        public RecipeCurve RecipeCurve;

        public override string ToString()
        {
            string rs = "";
            if (RecipeButton != null)
            {
                rs += RecipeButton.ToString();
            }
            if (RecipeCurve != null)
            {
                rs += ", " + RecipeCurve;
            }
            return rs;
        }
    }
}
