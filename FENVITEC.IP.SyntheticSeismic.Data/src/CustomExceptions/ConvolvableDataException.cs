/*
 * Exception type that ArrayBasedConvolvable throws when its data array is null or empty.
 */
using System;

namespace FENVITEC.IP.SyntheticSeismic.Data.CustomExceptions
{
    public class ConvolvableDataException : Exception
    {
        public ConvolvableDataException()
        {
        }

        public ConvolvableDataException(string message)
            : base(message)
        {
        }
    }
}
