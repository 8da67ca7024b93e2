namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using Callemex;
    using Callemex.Entities;
    using Callemex.Geometry;

    #endregion

    /// <summary>
    /// BuildExpression of SurfaceBottomholeDistanceBuilder
    /// </summary>
    public class SurfaceBottomholeDistanceBuilderBehavior : IExpresssionBuilderBehavior
    {
        /// <summary>
        /// Build the expression string by one category, value and operator
        /// </summary>
        /// <param name="category">
        /// The single category
        /// </param>
        /// <param name="operator">
        /// The operator
        /// </param>
        /// <param name="values">
        /// The value params array
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
        {
            // An is-null-or-empty test or an empty value array yields the single filter "false",
            // so no borehole matches.
            if (@operator.Equals(Operator.IsNullOrEmpty) || !values.Any())
            {
                return new List<string> { "false" };
            }

            // get the value which will be comparasion
            double value = 0;
            // Second bound, read only for the in-range operator.
            double value1 = 0;
            // An unparsable first value leaves it at 0, so the filter then compares distances
            // against zero.
            double.TryParse(values[0].ToString(), out value);

            // if the operator is In Range, get the second value;
            if (@operator.Equals(Operator.IsInRange))
            {
                // In range needs two values; a one-element array throws here.
                double.TryParse(values[1].ToString(), out value1);

                // if the second value is great than the first value, swap the value 
                if (value > value1)
                {
                    // The bounds are put in ascending order, so a range of 500 to 100 is treated
                    // as 100 to 500.
                    ExpressionHelper.Swap(ref value, ref value1);
                }
            }

            var results = new List<string>();
            // The kingdom handle is disposed at the end of the block, so every query that uses it
            // must finish inside.
            using (IKingdom kingdom = category.ItemsSource.GetProject().GetKingdom())
            {
                // get the active deviations with a valid deviation survey.
                var deviations = kingdom.Get(
                    new ActiveDeviation(),
                    a => new
                    {
                        a.DeviationSurvey,
                        BoreholeId = a.Borehole.Id,
                        a.Borehole.Well.SurfaceLocX,
                        a.Borehole.Well.SurfaceLocY
                    },
                    a => a.DeviationSurvey.Id != -1);

                var boreholeIds = new List<int>();
                // Each active deviation is measured from the well surface location to the last
                // survey point.
                foreach (var devaition in deviations)
                {
                    Point2D toPoint;
                    if (devaition.DeviationSurvey != null && devaition.DeviationSurvey.SurveyPoints.Any())
                    {
                        // The last survey point is taken as the bottomhole location.
                        toPoint = devaition.DeviationSurvey.SurveyPoints.Last().Location;
                    }
                    else if (devaition.SurfaceLocX.IsNull() || devaition.SurfaceLocY.IsNull())
                    {
                        // With no survey points and no surface location, the borehole has no
                        // distance and matches nothing.
                        continue;
                    }
                    else
                    {

                        // With no survey points the bottomhole is placed on the surface location,
                        // so the distance comes out as 0.
                        toPoint = new Point2D(devaition.SurfaceLocX.GetValueOrDefault(), devaition.SurfaceLocY.GetValueOrDefault());
                    }

                    // Plain 2D distance; for example a surface at (0,0) and a bottomhole at
                    // (30,40) give 50.
                    double distance = Math.Sqrt(((toPoint.X - devaition.SurfaceLocX.GetValueOrDefault())
                                                 * (toPoint.X - devaition.SurfaceLocX.GetValueOrDefault()))
                                                + ((toPoint.Y - devaition.SurfaceLocY.GetValueOrDefault())
                                                   * (toPoint.Y - devaition.SurfaceLocY.GetValueOrDefault())));

                    // Equality accepts distances within 0.1 of the value; range bounds are
                    // inclusive at both ends.
                    if ((@operator.Equals(Operator.IsGreaterOrEqualTo) && distance >= value)
                        || (@operator.Equals(Operator.IsLessThanOrEqualTo) && distance <= value)
                        || (@operator.Equals(Operator.ValueIsEqualTo) && Math.Abs(distance - value) <= 0.1f)
                        || (@operator.Equals(Operator.IsInRange) && distance >= value && distance <= value1))
                    {
                        // The id comes from the deviation's borehole, so a missing survey is
                        // allowed here.
                        boreholeIds.Add(devaition.BoreholeId);
                    }
                }

                // Get the Borehole Ids which don't have Deviation SurveyData
                var boreholeWithDeviationSurvey = deviations.Select(d => d.BoreholeId).Slice(1000);
                // Stays null when there are no deviations at all, and the later add then falls
                // back to every borehole id.
                List<int> boreholeIdsWithNoDeviationSurvey = null;
                // Survey borehole ids are queried in slices of 1000; a borehole lacks a survey
                // only if it falls outside every slice, hence the intersection.
                foreach (var items in boreholeWithDeviationSurvey)
                {
                    var idsOutsideSlice = kingdom.Get<Borehole, int>(
                        new Borehole(),
                        b => b.Id,
                        b => !items.Contains(b.Id));
                    boreholeIdsWithNoDeviationSurvey = boreholeIdsWithNoDeviationSurvey == null
                        ? idsOutsideSlice.ToList()
                        : boreholeIdsWithNoDeviationSurvey.Intersect(idsOutsideSlice).ToList();
                }

                // Boreholes without a survey count as distance 0, so they are added only when the
                // criterion accepts 0; for in range, that holds only when a bound is exactly 0.
                if ((@operator.Equals(Operator.IsGreaterOrEqualTo) && value <= 0)
                        || (@operator.Equals(Operator.IsLessThanOrEqualTo) && value >= 0)
                        || (@operator.Equals(Operator.ValueIsEqualTo) && Math.Abs(value) <= 0.1f)
                        || (@operator.Equals(Operator.IsInRange) && (0 == value || 0 == value1)))
                {
                    boreholeIds.AddRange(boreholeIdsWithNoDeviationSurvey ?? kingdom.Get<Borehole, int>(new Borehole(), b => b.Id, b => true).ToList());
                }

                // Build the expression string about Borehole Ids
                results.AddRange(ExpressionHelper.BuildExpressionByIds("b.Id", boreholeIds));
            }

            // May be empty when no borehole matched; what an empty result means is left to
            // ExpressionHelper.BuildExpressionByIds and its callers.
            return results;
        }

        /// <summary>
        /// Build the expression string by one category, value and operator for 'Add All'
        /// </summary>
        /// <param name="category">
        /// The single category
        /// </param>
        /// <param name="operator">
        /// The operator
        /// </param>
        /// <param name="valuesList">
        /// The values which is list type
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            // No distance is computed here; every value set goes through the shared helper.
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        /// <summary>
        /// Build the expression string by two category
        /// </summary>
        /// <param name="category">
        /// The first category
        /// </param>
        /// <param name="categoryExpressionGroup">
        /// The first category expression string
        /// </param>
        /// <param name="subcategoryExpressionStrings">
        /// The second category expression string </param>
        /// <param name="subcategoryOperator">
        /// The Join Operator
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// IEnumerable of strings
        /// </returns>
        public IEnumerable<string> BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings,
            Operator subcategoryOperator)
        {
            throw new NotImplementedException();
        }
    }
}
