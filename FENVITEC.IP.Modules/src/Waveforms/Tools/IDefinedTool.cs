using System.Runtime.InteropServices;

namespace FENVITEC.IP.Modules.Waveforms.Tools
{
    /// <summary>The COM face of a defined tool; MATLAB reaches its members by name.</summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDefinedTool
    {
    }
}
