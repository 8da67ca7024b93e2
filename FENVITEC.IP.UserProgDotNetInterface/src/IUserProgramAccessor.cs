/*
 * Exposes the underlying user program object behind an adapter, typed as object.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    public interface IUserProgramAccessor
    {
        object ActualUserProgram { get; }
    }
}
