namespace FENVITEC.IP.API.Log
{
    /// <summary>The program's developer log of names met at run time.</summary>
    public interface ILogService
    {
        void Log(string message);
    }
}

namespace FENVITEC.IP.API.Internal
{
    /// <summary>The program's own side of a well.</summary>
    public interface IWellInternal : IWell
    {
        /// <summary>The curve set that new curves of the running calculation go to, given by one of its curves.</summary>
        void SetOutWorkingSet(int curveId);
    }
}
