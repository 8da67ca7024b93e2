using System;
using System.Collections.Generic;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;

namespace ALVITIA.Atlas.XStreamConnect.Adapter
{
    /// <summary>
    /// What a connection is saved with: its name, the WITSML server and account, the sanitising
    /// rules and the mappings of the server's data onto the host's requested data.
    /// </summary>
    [Serializable]
    public class AdapterConfig
    {
        public AdapterConfig()
        {
            DataSanitisationRules = new List<DataSanitisationDescription>();
            Mapping = new List<Mapping>();
        }

        public string ConnectionName { get; set; }

        public string ServerUrl { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Protected with Encryptor (DPAPI at machine scope), so the saved file holds no plain text.
        /// </summary>
        public string Password { get; set; }

        public List<DataSanitisationDescription> DataSanitisationRules { get; set; }

        public List<Mapping> Mapping { get; set; }
    }
}
