/*
 * Lets a user program report, for each parameter code name, whether that parameter is enabled.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    public interface IParameterUIDisabling
    {
        bool IsParameterEnabled(string parameterCodeName);
    }
}
