/*
 * Builds a predicate that matches a borehole b having a formation test header whose
 * TestSubtypeName equals the TableGuid() of the test entity type chosen by the label in values[0].
 */
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    public class FormationTestTypeExpressionBuilderBehavior : IExpresssionBuilderBehavior
    {
        public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator,
            params object[] values)
        {
            // With no values the iterator yields one empty string and stops, instead of reading
            // values[0].
            if (values.Length < 1)
            {
                yield return string.Empty;
                yield break;
            }

            // Stays empty when values[0] matches none of the three labels, so the predicate then
            // compares TestSubtypeName with an empty string.
            var testSubTypeName = string.Empty;

            if (values[0].ToString() == "Bottom Hole Pressure")
            {
                testSubTypeName = new TestBottomHolePressure().TableGuid();
            }
            else if (values[0].ToString() == "Surface Pressure")
            {
                testSubTypeName = new TestSurfacePressure().TableGuid();
            }
            else if (values[0].ToString() == "Formation")
            {
                testSubTypeName = new TestFormation().TableGuid();
            }

            yield return
                string.Format(
                    "b.FormationTestHeaders.Any(f => f.TestSubtypeName == \"{0}\")",testSubTypeName);
        }

        public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator,
            List<object[]> valuesList)
        {
            return ExpressionHelper.SimpleIterateExpressionStringForAll(category, valuesList);
        }

        public IEnumerable<string> BuildTwoCategoryExpressionString(
            Category.Category category,
            IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new System.NotImplementedException();
        }
    }
}
