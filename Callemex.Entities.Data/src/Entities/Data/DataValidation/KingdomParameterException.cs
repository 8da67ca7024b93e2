namespace Callemex.Entities.Data.DataValidation
{
    using System;

    /// <summary>
    /// Thrown by the default validation error handler when the values given to the Kingdom data
    /// layer do not pass its checks.
    /// </summary>
    [Serializable]
    public class KingdomParameterException : Exception
    {
        public KingdomParameterException(string message)
            : base(message)
        {
        }
    }
}
