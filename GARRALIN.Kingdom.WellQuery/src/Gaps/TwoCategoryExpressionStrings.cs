/*
 * Gives nine expression builder behaviours a BuildTwoCategoryExpressionString method with one
 * shared signature, each added to its own partial class here. Every body throws
 * NotSupportedException at once. A caller that asks any of these behaviours for a two-category
 * string gets that exception instead of strings, so it has to catch it or not make the call.
 */
namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
    using System;
    using System.Collections.Generic;

    // The two-category strings of the behaviours whose categories have no subcategory: like the
    // other such behaviours, they are not supported.

    public partial class SubsetListExpressionBuilderBehavior
    {
        /// <summary>
        /// None of the four parameters is read, so a null category, an empty expression group or a
        /// null operator changes nothing: the result is always the same exception.
        /// </summary>
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // The method has no yield, so it is not an iterator: the exception is thrown at the
            // call itself, not later when a returned sequence would be enumerated.
            throw new NotSupportedException();
        }
    }

    public partial class StringExpressionBuilderBehavior
    {
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }

    public partial class ProducingFormationExpressionBuilderBehavior
    {
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }

    public partial class ImportedCumulativeProductionExpressionBuilderBehavior
    {
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }

    public partial class IPPerfDepthRangeExpressionBuilderBehavior
    {
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }

    public partial class FormationTopRepeatedExpressionBuilderBehavior
    {
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }

    public partial class FormationTopQualitySubcategoryExpressionBuilderBehavior
    {
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }

    public partial class FormationTopExpressionBuilderBehavior
    {
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            throw new NotSupportedException();
        }
    }

    public partial class FaultCutExpressionBuilderBehavior
    {
        public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category, IEnumerable<string> categoryExpressionGroup,
            IEnumerable<string> subcategoryExpressionStrings, Operator subcategoryOperator)
        {
            // This is the last of the nine. They all throw the same exception type, so one catch
            // of NotSupportedException covers a two-category build on any of these behaviours.
            throw new NotSupportedException();
        }
    }
}
