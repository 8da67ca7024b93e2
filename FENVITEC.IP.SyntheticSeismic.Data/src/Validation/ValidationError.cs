namespace FENVITEC.IP.SyntheticSeismic.Data.Validation
{
    /// <summary>
    /// Used to pass validation error to application and form UI, and provides information on the field that caused the error 
    /// and a description of the error to be provided to the user
    /// </summary>
    /// <typeparam name="ErrorElementDescriptor">The type of the descriptor enum for the different fields on the associated form</typeparam>
    public class ValidationError<ErrorElementDescriptor> where ErrorElementDescriptor : struct
    {
        /// <summary>
        /// Type of error -- used to decided whether to display forms before calculation in the case of warnings, which can be ignored
        /// </summary>
        public ErrorType ErrorType
        {
            // The setters are private, so an error cannot change after it is constructed.
            get;
            private set;
        }

        /// <summary>
        /// Description of the error to display
        /// </summary>
        public string DescriptionForUser
        {
            get;
            private set;
        }

        /// <summary>
        /// Which field is the error associated with
        /// </summary>
        public ErrorElementDescriptor ErrorDescriptor
        { 
            get; 
            private set; 
        }

        /// <summary>
        /// errorDescriptor is one of the form element enums, such as GenerateTimeCurveErrorElement.
        /// </summary>
        public ValidationError( ErrorType errorType, string descriptionForUser, ErrorElementDescriptor errorDescriptor )
        {
            this.ErrorType = errorType;
            DescriptionForUser = descriptionForUser;
            ErrorDescriptor = errorDescriptor;
        }
    }
}
