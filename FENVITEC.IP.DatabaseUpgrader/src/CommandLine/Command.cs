namespace FENVITEC.IP.DatabaseUpgrader.CommandLine {
    /// <summary>
    /// One command parsed from the command line, with the value given after its colon. A log
    /// command is only an option of the package command, so it is not executable on its own.
    /// </summary>
    class Command {

        #region Constructors

        public Command( CommandType type ) : this( type, null ) {
        }

        public Command( CommandType type, string details ) {
            Type = type;
            Details = details;
        }

        #endregion

        #region Properties

        public CommandType Type { get; private set; }

        public string Details { get; private set; }

        public bool IsExecutable {
            get { return Type != CommandType.Log; }
        }

        #endregion
    }
}
