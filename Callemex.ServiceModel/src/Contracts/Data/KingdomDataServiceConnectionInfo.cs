using System;
using System.Runtime.Serialization;
using Callemex.ServiceModel.Contracts.Service;

namespace Callemex.ServiceModel.Contracts.Data
{
    /// <summary>
    /// Holds all the information required for making a service connection
    /// Created by Connect.exe to start and then handed to Well Explorer
    /// Used by the tksConnect to configure and start the data service
    /// </summary>
    [DataContract]
    public class KingdomDataServiceConnectionInfo : IKingdomDataServiceConnectionInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KingdomDataServiceConnectionInfo" /> class.
        /// </summary>
        public KingdomDataServiceConnectionInfo()
        {
            // Starts as empty rather than null. The other string members stay null until they are
            // set.
            ServiceAddress = string.Empty;
        }

        /// <summary>
        /// Gets or sets the project path.
        /// </summary>
        /// <value>The project path.</value>
        [DataMember]
        public string ProjectPath { get; set; }

        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>The author.</value>
        [DataMember]
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the connection of which the service data service should connect to.
        /// </summary>
        /// <value>The service Address.</value>
        [DataMember]
        public string ServiceAddress { get; set; }

        /// <summary>
        /// Gets or sets the Kingdom process id
        /// Connect.exe must hand this over so that the main window handle of the parent process (Kingdom) can be found
        /// to help support parenting windows
        /// </summary>
        [DataMember]
        public int TksProcessId { get; set; }

        /// <summary>
        /// Gets or sets the version of the tks.exe process (Read from the exe instead of Kingdom.Version.Number)
        /// </summary>
        /// <value>The version.</value>
        [DataMember]
        public Version TksVersion{ get; set; }
    }
}
