/*
 * Builds production-history filters for a borehole `b` by stream. The label in values[0] is
 * compared with resource strings to choose oil, gas, water, all three or any of them. Each choice
 * tests that some history record has a positive volume. BuildTwoCategoryExpressionString merges
 * the subcategory strings into the first category expression by reopening its closing parenthesis,
 * so the subcategory tests run on the same history record `p`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using GARRALIN.Kingdom.WellQuery.Properties;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class MonthlyProductionDateRangeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // With no values the filter matches nothing.
            if (values == null || !values.Any())
            {
                yield return "false";
                yield break;
            }
            var productionStream = values[0].ToString();

            // Labels are compared ignoring case. A label that equals none of the five resource
            // strings yields an empty sequence rather than "false".
            if (string.Equals(productionStream, Resources.MonthlyProductionDateRangeOil, StringComparison.OrdinalIgnoreCase))
            {
                yield return GetExpressionStringForOil();
            }

            if (string.Equals(productionStream, Resources.MonthlyProductionDateRangeGas, StringComparison.OrdinalIgnoreCase))
            {
                yield return GetExpressionStringForGas();
            }

            if (string.Equals(productionStream, Resources.MonthlyProductionDateRangeWater, StringComparison.OrdinalIgnoreCase))
            {
                yield return GetExpressionStringForWater();
            }

            if (string.Equals(productionStream, Resources.MonthlyProductionDateRangeAll, StringComparison.OrdinalIgnoreCase))
            {
                yield return GetExpressionStringForAll();
            }

            if (string.Equals(productionStream, Resources.MonthlyProductionDateRangeAny, StringComparison.OrdinalIgnoreCase))
            {
                yield return GetExpressionStringForAny();
            }
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            yield return "true";
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            
            // ExpressionHelper joins the subcategory strings into one, using subcategoryOperator.
            var innerSubcategoryExpressionString = ExpressionHelper.MergeExpressionStrings(subcategoryExpressionStrings, subcategoryOperator);
            var expressionStrings = new List<string>();
            var categoryExpressionList = categoryExpressionGroup.ToList();
            // An empty category group gives an empty list, and the subcategory strings are then
            // not used.
            if (!categoryExpressionList.Any())
            {
                return expressionStrings;
            }
            // Only the first category expression is used; any further ones are left out of the
            // result.
            var categoryExpressionString = categoryExpressionList.FirstOrDefault();
            if (categoryExpressionString != null)
            {
                // Cuts the final ")" of the Any call and restores it after the subcategory test.
                // For example, "b.ProductionVolumeHistories.Any(p=>p.OilProductionVolume>0)" with
                // inner "X" becomes
                // "b.ProductionVolumeHistories.Any(p=>p.OilProductionVolume>0&&X)". This relies on
                // the category string ending with the Any call's closing parenthesis, as every
                // builder below does.
                var newSatement = categoryExpressionString.Remove(categoryExpressionString.Length - 1, 1) + "&&" +
                                  innerSubcategoryExpressionString + ")";
                expressionStrings.Add(newSatement);
            }

            return expressionStrings;
        }

        private static string GetExpressionStringForOil()
        {
            return "b.ProductionVolumeHistories.Any(p=>p.OilProductionVolume>0)";
        }

        private static string GetExpressionStringForGas()
        {
            return "b.ProductionVolumeHistories.Any(p=>p.GasProductionVolume>0)";
        }

        private static string GetExpressionStringForWater()
        {
            return "b.ProductionVolumeHistories.Any(p=>p.WaterProductionVolume>0)";
        }

        private static string GetExpressionStringForAll()
        {
            // All three volumes must be positive in the same record, not spread across different
            // records.
            return "b.ProductionVolumeHistories.Any(p=>p.OilProductionVolume>0 && p.GasProductionVolume>0 && p.WaterProductionVolume>0)";
        }

        private static string GetExpressionStringForAny()
        {
            // Needs a single record with at least one positive volume.
            return "b.ProductionVolumeHistories.Any(p=>(p.OilProductionVolume>0 || p.GasProductionVolume>0 || p.WaterProductionVolume>0))";
        }

    }
}
