/*
 * Builds a distance filter that keeps wells whose surface location lies inside or outside a radius
 * around one borehole, or around every borehole of a named well subset. Point coordinates come
 * from category.ItemsSource. Each point becomes a squared-distance comparison against
 * b.Well.SurfaceLocX and b.Well.SurfaceLocY. For a subset, the per-point tests are joined with ||,
 * and when excluding, the whole group is negated.
 */
using Callemex.Geometry;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class WithinRadiusExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, params object[] values)
        {
            // values[0] is the radius. Only BoolContainsData selects inside; every other operator
            // selects outside.
            double radius = Convert.ToDouble(values[0]);
            bool isWithin = @operator.Equals(Operator.BoolContainsData);

            // With more than two values, values[1] holds the name of a well subset whose boreholes are the boundary;
            // otherwise values[1] holds the UWI of the borehole
            if (values.Count() > 2)
            {
                var expressionString = new StringBuilder();
                expressionString.Append("(");

                // if not isWithin is true, the expression has to be !(point1 or point 2....) instead of (!point1 or !point2 .....)
                if (!isWithin)
                {
                    expressionString.Append("!(");
                }

                WellSubset wellSubset = category.ItemsSource.GetWellSubsetByName(values[1].ToString());

                var listOfPoints = category.ItemsSource.GetXYFromBoreholeIds(wellSubset.BoreholeIds).ToList();

                for (int index = 0; index < listOfPoints.Count(); index++)
                {
                    // Each point test is always built as an inside test, and outside is expressed
                    // by the surrounding !( ). A well therefore matches an exclude filter only if
                    // it lies outside every circle.
                    expressionString.Append(GenerateWithinRadiusExpressionString(listOfPoints[index], true, radius));

                    if (index < (listOfPoints.Count - 1))
                    {
                        expressionString.Append("||");
                    }
                }

                if (!isWithin)
                {
                    expressionString.Append(")");
                }

                expressionString.Append(")");
                yield return expressionString.ToString();
            }
            else
            {
                string value = values[1].ToString();

                Point2D point = category.ItemsSource.GetXYFromUwi(value);
                // A single borehole takes the direction directly, so outside is written with >
                // instead of a negation.
                yield return GenerateWithinRadiusExpressionString(point, isWithin, radius);
            }
        }

        private string GenerateWithinRadiusExpressionString(Point2D point, bool isWithin, double radius)
        {
            // A point with a negative-infinity coordinate becomes the literal "false", so the test
            // for that point never passes.
            if (double.IsNegativeInfinity(point.X) || double.IsNegativeInfinity(point.Y))
            {
                return "false";
            }

            string comparator = isWithin ? "<=" : ">";
            // The squared distance is compared with the squared radius, so no square root is
            // needed. A radius of 250 compares against 62500, and a point exactly at the radius
            // counts as inside.
            double comparableRadius = radius * radius;
            // Invariant culture keeps a '.' decimal separator in the coordinates and the radius.
            return String.Format(CultureInfo.InvariantCulture, "(({0}-b.Well.SurfaceLocX)*({0}-b.Well.SurfaceLocX))+(({1}-b.Well.SurfaceLocY)*({1}-b.Well.SurfaceLocY)){2}{3}", point.X, point.Y, comparator, comparableRadius);
        }

        public IEnumerable<string> BuildExpressionStringForAll(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, Operator @operator, List<object[]> valuesList)
        {
            throw new System.NotImplementedException();
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(GARRALIN.Kingdom.WellQuery.Models.Category.Category category, IEnumerable<string> categoryExpressionGroup, IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotImplementedException();
        }
    }
}
