/*
 * Lists, for each kind of field value, the filter operators that may be offered for it. Each
 * property is an iterator, so every enumeration yields a fresh sequence with the same fixed
 * members in the same order. Most variants differ only in whether IsNullOrEmpty is included.
 * StringWildcard appears in one set only.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models
{
    public static class SupportedOperatorsByType
    {
        /// <summary>
        /// The full string set; the WithoutNull variant below drops only IsNullOrEmpty.
        /// </summary>
        public static IEnumerable<Operator> StringType
        {
            get
            {
                yield return Operator.StringIsEqualTo;
                yield return Operator.StringContains;
                yield return Operator.StringStartsWith;
                yield return Operator.StringEndsWith;
				yield return Operator.IsNullOrEmpty;
            }
        }

        public static IEnumerable<Operator> StringTypeWithoutNull
        {
            get
            {
                yield return Operator.StringIsEqualTo;
                yield return Operator.StringContains;
                yield return Operator.StringStartsWith;
                yield return Operator.StringEndsWith;
            }
        }

        /// <summary>
        /// The four string comparisons of StringTypeWithoutNull plus StringWildcard; no set here
        /// offers both the wildcard and IsNullOrEmpty.
        /// </summary>
        public static IEnumerable<Operator> StringTypeWithoutNullWithWildcard
        {
            get
            {
                yield return Operator.StringIsEqualTo;
                yield return Operator.StringContains;
                yield return Operator.StringStartsWith;
                yield return Operator.StringEndsWith;
                yield return Operator.StringWildcard;
            }
        }

        /// <summary>
        /// NumberType and DateType yield the same five operators in the same order.
        /// </summary>
        public static IEnumerable<Operator> NumberType
        {
            get
            {
                yield return Operator.ValueIsEqualTo;
                yield return Operator.IsGreaterOrEqualTo;
                yield return Operator.IsLessThanOrEqualTo;
                yield return Operator.IsInRange;
                yield return Operator.IsNullOrEmpty;
            }
        }

        public static IEnumerable<Operator> NumberTypeWithoutNull
        {
            get
            {
                yield return Operator.ValueIsEqualTo;
                yield return Operator.IsGreaterOrEqualTo;
                yield return Operator.IsLessThanOrEqualTo;
                yield return Operator.IsInRange;
            }
        }

        /// <summary>
        /// Tests a plain value for true or false, while CollectionBoolType below tests whether
        /// related data exists.
        /// </summary>
        public static IEnumerable<Operator> BoolType
        {
            get
            {
                yield return Operator.IsTrue;
                yield return Operator.IsFalse;

            }
        }

        public static IEnumerable<Operator> CollectionBoolType
        {
            get
            {
                yield return Operator.BoolContainsData;
                yield return Operator.BoolNotContainsData;
            }
        }

        /// <summary>
        /// Enumerations offer only equality on a value and the null-or-empty check, with no range
        /// operators.
        /// </summary>
        public static IEnumerable<Operator> EnumType
        {
            get
            {
                yield return Operator.ValueIsEqualTo;
                yield return Operator.IsNullOrEmpty;
            }
        }

        /// <summary>
        /// Values from a fixed list can only be matched exactly; StaticListTypeWithNull adds
        /// IsNullOrEmpty.
        /// </summary>
        public static IEnumerable<Operator> StaticListType
        {
            get
            {
                yield return Operator.StringIsEqualTo;
            }
        }

        public static IEnumerable<Operator> StaticListTypeWithNull
        {
            get
            {
                yield return Operator.StringIsEqualTo;
                yield return Operator.IsNullOrEmpty;
            }
        }

        public static IEnumerable<Operator> DateType
        {
            get
            {
                yield return Operator.ValueIsEqualTo;
                yield return Operator.IsGreaterOrEqualTo;
                yield return Operator.IsLessThanOrEqualTo;
                yield return Operator.IsInRange;
                yield return Operator.IsNullOrEmpty;
            }
        }

        /// <summary>
        /// Same members and order as StringTypeWithoutNull.
        /// </summary>
        public static IEnumerable<Operator> SymbolType
        {
            get
            {
                yield return Operator.StringIsEqualTo;
                yield return Operator.StringContains;
                yield return Operator.StringStartsWith;
                yield return Operator.StringEndsWith;
            }
        }

        /// <summary>
        /// Range checks on either the surface or the bottom location, one operator each.
        /// </summary>
        public static IEnumerable<Operator> LocationType
        {
            get
            {
                yield return Operator.SurfaceLocationIsInRange;
                yield return Operator.BottomLocationIsInRange;
            }
        }

        /// <summary>
        /// NumberTypeWithoutNull without ValueIsEqualTo; RangeTypeWithNull adds IsNullOrEmpty at
        /// the end.
        /// </summary>
        public static IEnumerable<Operator> RangeType
        {
            get
            {
                yield return Operator.IsGreaterOrEqualTo;
                yield return Operator.IsLessThanOrEqualTo;
                yield return Operator.IsInRange;
            }
        }

        public static IEnumerable<Operator> RangeTypeWithNull
        {
            get
            {
                yield return Operator.IsGreaterOrEqualTo;
                yield return Operator.IsLessThanOrEqualTo;
                yield return Operator.IsInRange;
                yield return Operator.IsNullOrEmpty;
            }
        }
    }
}
