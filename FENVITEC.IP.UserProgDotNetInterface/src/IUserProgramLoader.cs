namespace FENVITEC.IP.UserProgDotNetInterface
{
    /// <summary>
    /// Provides a generic mechanism for how the UI can interact with the user programs loaded
    /// regardless of whether a user program is written in .NET or in VBA
    /// </summary>
    public interface IUserProgramLoader
    {
        /// <summary>
        /// Gets the user program associated with the last user application that was loaded
        /// </summary>
        IUserProgramEx UserProgram { get; }

        /// <summary>
        /// Given an absolute user program file path, this method returns true if the path is valid
        /// </summary>
        bool Load(string userAppPath);
    }
}
