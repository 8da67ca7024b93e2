namespace FENVITEC.IP.Services
{
    /// <summary>
    /// The application's message board: errors and warnings collected for the user.
    /// </summary>
    public interface IMessageBoard
    {
        void Add(AppConstants.MessageBoard.MessageType messageType, string message);

        /// <summary>Shows the board to the user.</summary>
        void Show();
    }
}
