/*
 * Exception that keeps a UnitType along with its message. The message is either given whole or
 * built from a format string and arguments passed to the base constructor.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection.Exceptions
{
    public class UnitConversionException : DepthCorrectException
	{
		UnitType _UnitType;

        public UnitConversionException(UnitType unitType, string msgFormat, params object[] args) : base(msgFormat, args)
        {
			_UnitType = unitType;
		}

        public UnitConversionException(UnitType unitType, string msg) : base(msg)
        {
			_UnitType = unitType;
		}
	}
}
