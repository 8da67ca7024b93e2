/*
 * Defines the contract for turning a Tool into encoded recipe values and their button-to-curve
 * mappings.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public abstract class SlipiRecipeGenerator
    {
        #region Public Methods

        public abstract ulong[] GetRecipe(Tool tool);

        public abstract ICollection<RecipeMapping> GetRecipeMappings(Tool tool);

        #endregion
    }
}
