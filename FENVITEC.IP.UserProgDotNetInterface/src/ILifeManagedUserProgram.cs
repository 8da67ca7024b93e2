namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Provides method for managing Initialize and Shutdown of the user application.
    /// </summary>
    [ComVisible(false)]
    public interface ILifeManagedUserProgram
    {
        /// <summary>
        /// Called after the user application has started.
        /// </summary>
        /// <remarks>
        /// This will be called once for the instance of IP and regardless of whether or not the user
        /// presses the Ok button on the Open user application dialog.
        /// </remarks>
        bool Initialize();

        /// <summary>
        /// Called before the user application shuts down
        /// </summary>
        /// <remarks>
        /// This method is called when IP shuts down regardless of whether the user application has
        /// been opened or not.
        /// </remarks>
        bool Shutdown();
    }
}
