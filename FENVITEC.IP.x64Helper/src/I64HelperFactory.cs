namespace FENVITEC.IP.x64Helper
{
    /// <summary>
    /// Starts the Ip64Helper process for the running program and stops it again; the relays of the
    /// remote components then talk to it through window messages.
    /// </summary>
    public interface I64HelperFactory
    {
        void Initialise();

        void Uninitialise();
    }
}
