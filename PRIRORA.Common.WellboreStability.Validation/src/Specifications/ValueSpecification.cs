/*
 * Base for single-number checks. Subclasses supply a display name and four bounds, and the shared
 * IsSatisfiedBy chooses what to test from the validation type fixed at construction. Standard and
 * Extreme compare against the matching inclusive range, Null only rejects NaN, and Logical always
 * passes here, leaving logical rules to subclass overrides. A failure writes a formatted text into
 * _reason, which is read through Reason. Pressure subclasses go through
 * PressureGradientSpecification, which converts the value before this check runs.
 */
using System;

namespace PRIRORA.Common.WellboreStability.Validation.Specifications
{
    /// <summary>
    /// General Rules for values. Implements the Template Method Pattern.
    /// </summary>
    public abstract class ValueSpecification : ISpecification<double>
    {
        protected ValidationType validationType;
        /// <summary>
        /// Holds the text of the most recent failure; a passing call does not change it.
        /// </summary>
        protected string _reason = String.Empty;

        protected abstract string ValueName { get; }
        protected abstract double MinimumNormalValue { get; }
        public abstract double MinimumExtremeValue { get; }
        protected abstract double MaximumNormalValue { get; }
        public abstract double MaximumExtremeValue { get; }

        public ValueSpecification(ValidationType validationType)
        {
            this.validationType = validationType;
        }

        public virtual bool IsSatisfiedBy(double entity)
        {
            bool isValid = false;

            // Alias members of ValidationType share values, so they reach these same cases.
            switch(validationType)
            {
                case ValidationType.Standard:
                    // NaN is treated as a missing value. The bounds are inclusive, so for Biot,
                    // 0.4 and 1.0 both pass.
                    isValid = !Double.IsNaN(entity) && (entity >= MinimumNormalValue && entity <= MaximumNormalValue);
                    if (!isValid)
                    {
                        // The placeholders are ordered so that the name ({2}) comes first in the
                        // text, followed by the min and max.
                        _reason = String.Format("{2} is not within normal range {0} - {1}", MinimumNormalValue, MaximumNormalValue, ValueName);
                    }
                    break;
                case ValidationType.Extreme:
                    isValid = !Double.IsNaN(entity) && (entity >= MinimumExtremeValue && entity <= MaximumExtremeValue);
                    if (!isValid)
                    {
                        _reason = String.Format("{2} is not within allowed extreme range {0} - {1}", MinimumExtremeValue, MaximumExtremeValue, ValueName);
                    }
                    break;
                case ValidationType.Null:
                    isValid = !Double.IsNaN(entity);
                    if(!isValid)
                    {
                       _reason = String.Format("{0} can not be null", ValueName);
                    }
                    break;
                case ValidationType.Logical:
                    // Logical checks are left to subclasses that override IsSatisfiedBy.
                    isValid = true;
                    break;
                // A value outside the declared members gives false and leaves Reason unchanged.
                default:
                    break;
            }
            return isValid;
        }

        public string Reason
        {
            get
            {
                return _reason;
            }
        }
    }
}
