namespace FENVITEC.IP.ImageAnalysis.Tools.Rotational
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using FENVITEC.Utils;
    using FENVITEC.IP.Units;
    using FENVITEC.IP.API;
    using FENVITEC.IP.Measurements;

    class LWDSlipiRecipeGenerator : RotationalSlipiRecipeGenerator
    {
        /// <summary>
        /// Create the SLIPI recipe for the supplied tool.
        /// </summary>
        /// <param name="tool">The tool to create the SLIPI recipe for.</param>
        /// <returns>An array representing the recipe.</returns>
        public override ulong[] GetRecipe(Tool tool)
        {
            // Create the recipe array, and store all major categories in their correct place
            var arrayRecipe = new ulong[tool.SampleCount + 1];

            // Set the logging mask to all
            arrayRecipe[0] = ulong.MaxValue;

            // For the main data, we start at index zero, and call it one bin
            int mainDataindex = 0;
            // LWD data is mapped as a single bin starting at index 0.
            var binCount = 1;

            AddSourceCurveToRecipe(arrayRecipe, mainDataindex, binCount, tool);

            return arrayRecipe;
        }

        /// <summary>
        /// Supply mapping information to the main libISTool code.
        /// </summary>
        /// <param name="tool">The tool to create the SLIPI recipe for.</param>
        /// <returns>Mapping information.</returns>
        public override ICollection<RecipeMapping> GetRecipeMappings(Tool tool)
        {
            // For the main data, we start at index zero
            int mainDataIndex = 0;

            // Create the recipe mapping array
            var recipeMappingArray = new List<RecipeMapping>();

            // Add the Source curve mapping
            AddSourceCurveToRecipeMappings(recipeMappingArray, mainDataIndex, tool);

            // Return the readonly version of our recipe mappings
            return new ReadOnlyCollection<RecipeMapping>(recipeMappingArray);
        }
    }
}
