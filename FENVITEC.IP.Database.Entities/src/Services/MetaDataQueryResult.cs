/*
 * Carries the outcome of a metadata query as a data contract: the rows returned and, if the query
 * failed, the exception that stopped it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace FENVITEC.IP.Database.Entities.Services
{
    [DataContract]
    public class MetaDataQueryResult
    {
        private ICollection<object> _entityList;
        private Exception _exception;

        [DataMember]
        public ICollection<object> EntityCollection
        {
            // The collection is created on first read, so the getter never returns null, even
            // after null has been assigned.
            get
            {
                if (_entityList == null)
                {
                    _entityList = new ObservableCollection<object>();
                }
                return _entityList;
            }
            set
            {
                _entityList = value;
            }
        }

        [DataMember]
        public Exception Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        /// <summary>
        /// Writes a count line, then one line per entity from its own ToString; two rows give
        /// "There are 2 entities" followed by two lines.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            var queryResult = EntityCollection;
            sb.AppendLine(string.Format("There are {0} entities", queryResult.Count()));
            foreach (var dome in queryResult)
            {
                sb.AppendLine(dome.ToString());
            }
            return sb.ToString();
        }
    }
}
