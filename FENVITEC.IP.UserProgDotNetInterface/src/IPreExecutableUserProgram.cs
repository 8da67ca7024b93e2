/*
 * Declares a single PreExecute method that hands the user program a dictionary of string
 * parameters keyed by string.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public interface IPreExecutableUserProgram
    {
        void PreExecute(IDictionary<string, string> parameters);
    }
}
