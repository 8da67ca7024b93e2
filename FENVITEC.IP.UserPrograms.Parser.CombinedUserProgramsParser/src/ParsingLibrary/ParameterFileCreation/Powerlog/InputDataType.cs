/*
 * Kinds of input data: a curve or numerical, boolean or text parameters.
 */
namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary.ParameterFileCreation.Powerlog
{
    public enum InputDataType
    {
        Curve, NumericalParameter, BooleanParameter, TextParameter
    }
}
