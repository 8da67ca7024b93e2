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
        Error
    }
}
