namespace FENVITEC.IP.SyntheticSeismic.Data.Validation
{
    public enum ErrorType
    {
        /// <summary>
        /// Warnings can be ignored before calculation, as the ValidationError.ErrorType comment
        /// says.
        /// </summary>
        Information,
        Warning,
        Error,
        /// <summary>The name the logic (063) uses for Information.</summary>
        Info = Information
    }
}
