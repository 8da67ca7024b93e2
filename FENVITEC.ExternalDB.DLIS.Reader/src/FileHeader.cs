/*
 * Exposes a file header's ID and sequence number as trimmed strings, read from the attributes on
 * every access.
 */
using System;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    [Serializable]
    public class FileHeader : BaseIPObject
    {
		public FileHeader(ComponentObject componentObject)
            : base(componentObject)
        {
            
        }

		public String ID
		{
            get { return componentObject.ValueAsString("ID").Trim(); }
		}

        public String SequenceNumber
        {
            get { return componentObject.ValueAsString("SEQUENCE-NUMBER").Trim(); }
        }
    }
}
