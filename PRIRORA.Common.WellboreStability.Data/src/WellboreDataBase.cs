using PRIRORA.Common.WellboreStability.Validation;

namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// Root class containing common data for the wellbore data structures.
    /// </summary>
    public abstract class WellboreDataBase
    {
        /// <summary>
        /// Invalid is also the value meaning "not yet evaluated". The getter re-validates whenever
        /// the stored value is Invalid, so an invalid result is never cached.
        /// </summary>
        protected InputStatus _inputStatusFlag = InputStatus.Status_Invalid;

        /// <summary>
        /// Performs validation of inputs and checks the input status.
        /// </summary>
        protected abstract bool ValidateInputs(ValidationType validationType);

        /// <summary>
        /// Gets the validation status of the inputs for this wellbore data.
        /// </summary>
        public InputStatus InputStatusFlag
        {
            get
            {
                // Check if the input status has changed, if so re-validate the inputs and return status
                if (_inputStatusFlag == InputStatus.Status_Invalid) _inputStatusFlag = GetInputStatus();
                return _inputStatusFlag;
            }
        }

        /// <summary>
        /// Indicates whether the data is valid. Valid is defined as Partial, Recommended, or OptionalDefaultBad inputs.
        /// </summary>
        public virtual bool Valid
        {
            get
            {
                // Missing mandatory and invalid logical statuses, and the initial Invalid state,
                // all count as not valid.
                return (InputStatusFlag == InputStatus.Status_Partial
                        || InputStatusFlag == InputStatus.Status_Recommended
                        || InputStatusFlag == InputStatus.Status_OptionalDefaultBad);
            }
        }

        /// <summary>
        /// Determines whether the data structure requires any custom validation.
        /// </summary>
        protected virtual bool HasLogicalValidations { get { return false; } }

        #region Private
        private InputStatus GetInputStatus()
        {
            InputStatus StatusFlag = InputStatus.Status_Invalid;
            // The checks run in order: plausible limits first, then logical checks if they are
            // enabled, then optional completeness. The first check that fails decides the status.
            if (!ValidateInputs(ValidationType.OptionalPlausibleLimits))  // Mandatory
                StatusFlag = InputStatus.Status_Missing_Mandatory;
            else if (HasLogicalValidations && !ValidateInputs(ValidationType.CustomLogical))
                StatusFlag = InputStatus.Status_Invalid_Logical;
            else
                if (!ValidateInputs(ValidationType.OptionalMissing))         // Highly Recommended
                    StatusFlag = InputStatus.Status_Partial;
                else if (ValidateInputs(ValidationType.OptionalDefaultValues))  // Good
                    StatusFlag = InputStatus.Status_Recommended;
                else                                                    // Default Bad
                    StatusFlag = InputStatus.Status_OptionalDefaultBad;
            return StatusFlag;
        }
        #endregion Private
    }
}
