/*
 * Categories of program symbols: curves, typed parameters and local variables.
 */
namespace FENVITEC.IP.UserPrograms.Parser.ParsingLibrary
{
    public enum IpTypeEnum
    { inputCurve, outputCurve, numericalParameter, stringParameter, booleanParameter, localVariable }
}
