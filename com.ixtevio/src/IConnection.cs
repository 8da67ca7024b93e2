namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// This class provides methods to manage IxteVio license handling and initialize the CORBA platform.
    /// </summary>
    [Description("Provides methods to manage IxteVio license handling and initialize the CORBA platform.")]
    public interface IConnection
    {
        /// <summary>
        /// Connects to IxteVio by checking out the IxteVio license feature
        /// managed by the IxteVio license daemon and init the CORBA platform.
        /// @param licenseFeature the IxteVio client license.
        /// @throws Exception if invalid license feature or if being called twice.
        /// </summary>
        [Description("Connects to IxteVio by checking out the IxteVio license feature managed by the IxteVio license daemon and init the CORBA platform.\n" +
            "   @param licenseFeature the IxteVio client license.\n" +
            "   @throws Exception if invalid license feature or if being called twice.")]
        void connect(string licenseFeature);

        /// <summary>
        /// Disconnects from IxteVio by checking in the previously checked out
        /// license feature.
        /// @throws Exception if connect has not been called.
        /// </summary>
        [Description("Disconnects from IxteVio by checking in the previously checked out license feature.\n" +
            "   @throws Exception if connect has not been called.")]
        void disconnect();

        /// <summary>
        /// Returns the arguments to be used to initialize the CORBA platform.
        /// </summary>
        [Description("Returns the arguments to be used to initialize the CORBA platform.")]
        string[] get_args();

        /// <summary>
        /// Sets the arguments to be used to initialize the CORBA platform.
        /// </summary>
        [Description("Sets the arguments to be used to initialize the CORBA platform.")]
        void set_args(string[] args);
    }
}
