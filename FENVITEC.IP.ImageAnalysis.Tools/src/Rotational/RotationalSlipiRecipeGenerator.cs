/*
 * Holds shared helpers for rotational tools that turn a run of samples into encoded recipe buttons
 * or button-to-curve mappings, one button per sample. CreateRecipeButton spreads the samples over
 * eight virtual arms, so a single-pad rotational tool looks like an eight-armed pad tool. The
 * recipe helpers write into an array the caller has already sized and return the next free index,
 * so calls for several pads can be chained.
 */
using FENVITEC.IP.API;
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Tools.Rotational
{
    abstract class RotationalSlipiRecipeGenerator : SlipiRecipeGenerator
    {
        private const int virtualArms = 8;

        /// <summary>
        /// Writes one encoded button per curve column, starting at startIndex. The array must have
        /// room for XDimension more entries, and the returned index is where the next pad's buttons
        /// start.
        /// </summary>
        protected int AddCurveToRecipe(ulong[] recipe, int padIndex, int startIndex, ICurve curve)
        {
            int index = startIndex;
            for (int sampleIndex = 1; sampleIndex <= curve.XDimension; sampleIndex++)
            {
                RecipeButton recipeButton = CreateRecipeButton(padIndex, sampleIndex, curve.XDimension);

                recipe[index] = recipeButton.Encode();
                index++;
            }
            return index;
        }

        protected int AddSourceCurveToRecipe(ulong[] recipe, int padIndex, int startIndex, Tool tool)
        {
            int index = startIndex;
            for (int sampleIndex = 1; sampleIndex <= tool.SampleCount; sampleIndex++)
            {
                RecipeButton recipeButton = CreateRecipeButton(padIndex, sampleIndex, tool.SampleCount);

                recipe[index] = recipeButton.Encode();
                index++;
            }
            return index;
        }

        protected void AddCurveToRecipeMappings(List<RecipeMapping> processingIDs, int padIndex, ICurve curve)
        {
            for (int sampleIndex = 1; sampleIndex <= curve.XDimension; sampleIndex++)
            {
                RecipeButton recipeButton = CreateRecipeButton(padIndex, sampleIndex, curve.XDimension);

                RecipeMapping recipeMapping = new RecipeMapping();
                recipeMapping.RecipeButton = recipeButton;
                // Sample indices start at one, so each mapping names the curve together with the
                // column it reads.
                recipeMapping.RecipeCurve = new RecipeCurve(curve, sampleIndex);

                processingIDs.Add(recipeMapping);
            }
        }

        protected void AddSourceCurveToRecipeMappings(List<RecipeMapping> processingIDs, int padIndex, Tool tool)
        {
            for (int sampleIndex = 1; sampleIndex <= tool.SampleCount; sampleIndex++)
            {
                RecipeButton recipeButton = CreateRecipeButton(padIndex, sampleIndex, tool.SampleCount);
                RecipeMapping recipeMapping = new RecipeMapping();
                recipeMapping.RecipeButton = recipeButton;
                // Each source sample can come from its own curve, which is fetched by its position
                // counted from zero.
                recipeMapping.RecipeCurve = new RecipeCurve(((tool as Tools.Rotational.RotationalTool).GetSampleSource(sampleIndex - 1)), sampleIndex);

                processingIDs.Add(recipeMapping);
            }
        }

        /// <summary>
        /// Rotational tools are stored as one arm with one pad; however, to be compatible with
        /// tranzDuro-based tools, we pass eight virtual arms to SLIPI with one pad per arm. This
        /// function fixes up the recipe button structures to reflect the virtual arms.
        /// </summary>
        private RecipeButton CreateRecipeButton(int padIndex, int sampleIndex, int maxIndex)
        {
            // Splits the samples into eight equal runs. With 16 samples, samples 1 and 2 go to arm
            // 0, samples 3 and 4 to arm 1, and sample 16 to arm 7 through floor(15 / 2.0).
            return new RecipeButton()
            {
                SlipiStageID = 0,
                ArmID = (int)Math.Floor((sampleIndex - 1) / (maxIndex / 8.0)),
                PadID = padIndex,
                RowID = 0,
                ButtonID = sampleIndex
            };
        }
    }
}
