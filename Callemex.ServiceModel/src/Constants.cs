namespace Callemex.ServiceModel
{
    /// <summary>
    /// Constants shared across Kingdom and Connect module.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// For Named Pipes
        /// <remarks>
        /// Named pipe address to be resolved and used to launch related services.
        /// This is not the full path to the service its up to the get the namedpipe address.
        /// </remarks>
        /// </summary>
        public const string ConnectionPipe = "net.pipe://localhost";

        /// <summary>
        /// For Http
        /// </summary>
        public const string ConnectionHttp = "http://localhost";

        /// <summary>
        /// For Tcp Connections
        /// </summary>
        public const string ConnectionTcp = "net.tcp://localhost";

        /// <summary>
        /// The default Keep Alive Interval
        /// </summary>
        public const int DefaultKeepAliveIntervalSeconds = 60;
    }
}
