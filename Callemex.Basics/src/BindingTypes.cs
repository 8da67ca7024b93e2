namespace Callemex
{
    /// <summary>
    /// Defines the binding types supported.
    /// </summary>
    internal enum BindingTypes
    {
        /// <summary>
        /// NetTcp Binding
        /// </summary>
        NetTcp = 0,

        /// <summary>
        /// In process binding
        /// </summary>
        InProcess = 1,

        /// <summary>
        /// Basic http
        /// </summary>
        BasicHttp = 2,

        /// <summary>
        /// Normal Ws http binding.
        /// </summary>
        WsHttp = 3,

        /// <summary>
        /// XML http binding
        /// </summary>
        RestHttpXml = 4,

        /// <summary>
        /// JSON http binding
        /// </summary>
        RestHttpJson = 5
    }
}
