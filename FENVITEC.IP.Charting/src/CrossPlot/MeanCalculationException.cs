using System;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// Exception thrown when mean calculation fails.
    /// </summary>
    public class MeanCalculationException : ApplicationException
    {
        #region Constructors (3) 
        /// <summary>
        /// Initializes a new instance of <see cref="MeanCalculationException"/> class.
        /// </summary>
        public MeanCalculationException()
        { 
        }

        /// <summary>
        /// Initializes a new instance of <see cref="MeanCalculationException"/> class.
        /// </summary>
        public MeanCalculationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="MeanCalculationException"/> class.
        /// </summary>
        public MeanCalculationException(string message, Exception innerException)
            : base(message, innerException)
        {
        } 
        #endregion Constructors 
    }
}
