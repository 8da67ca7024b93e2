/*
 * Plain exception type, with or without a message, for curve data supplied in an invalid order.
 */
using System;

namespace FENVITEC.IP.SyntheticSeismic.Data.CustomExceptions
{
    public class InvalidCurveDataOrderException : Exception
    {
        public InvalidCurveDataOrderException()
        {
        }
        public InvalidCurveDataOrderException(string message)
            : base(message)
        {
        }
    }
}
