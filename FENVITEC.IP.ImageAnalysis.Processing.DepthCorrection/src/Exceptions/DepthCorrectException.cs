/*
 * Exception whose message is given directly or built with string.Format.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.Exceptions
{
    public class DepthCorrectException : Exception
    {
        public DepthCorrectException(string msg) : base(msg) { }
        /// <summary>
        /// A malformed format string throws FormatException here instead of creating this
        /// exception.
        /// </summary>
        public DepthCorrectException(string msgFormat, params object[] args) : base(
            string.Format(msgFormat, args)) { }
    }
}
