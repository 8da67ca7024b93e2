using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	[Serializable]
	public class DataTypeFilter : IDataTypeFilter, ICloneable
	{
		public DataTypeFilter()
		{
		}

		/// <summary>
		/// Every DIP-compatible type starts out as user-selected, keyed by its TypeAsString name,
		/// so a new filter in Selected mode passes all of them.
		/// </summary>
		public DataTypeFilter(FilterMode mode)
		{
			this.mode = mode;
			List<DataTypes.DataTypes> datatypes = PickBase.GetDipCompatibleTypes();
			foreach ( DataTypes.DataTypes type in datatypes )
			{
			    this.UserDefinedTypes.Add( PickBase.TypeAsString(type), type);				
			}
            
		}




        #region private fields
        // used to store the type of datatypes that we can use for processing
        // we don't use XmlIgnore here since we want to store the list types
        // to determine what types to make selectable in the UI
        private List<DataTypes.DataTypes> permittedTypes = new List<DataTypes.DataTypes>();

        private FilterMode mode = FilterMode.All;

        public enum FilterMode
        {
            None = 0,
            All = 1,
            Selected = 2,
            // The names the data-type filter control (047) gives the same three modes.
            Disable = None,
            Enable = All,
            UserDefined = Selected,
            // The names the fracture analysis editor (052) and the 3-D borehole view (056) use: every
            // type passes, or the chosen types do.
            SinglePick = All,
            UserDefinedTypes = Selected
        }

        // just keep a list to handle serialization
        private List<DataTypes.DataTypes> dataTypes = new List<DataTypes.DataTypes>();

        // this is the main data storage class of this class. it is a dictionary with name strings as key and datatypes (types of picks) as values
        // so, to quickly check if this filter want to allow datatypes passed, simply check if the string is in this list.
        private Dictionary<string, DataTypes.DataTypes> userDefinedTypes = new Dictionary<string, DataTypes.DataTypes>();

        // here is the temporary cache that facilitates serializaion of datatypes list. the property UserDefinedTypesList
        // takes whatever the contents of the above dictionary (userDefinedTypes) and converts them into a list of class UserDefinedDataType
        private List<UserDefinedDataType> userDefinedTypesSerializationCache = new List<UserDefinedDataType>();
        #endregion


        #region public properties
        public FilterMode Mode
		{
			get{ return mode; }
			set{ mode = value; }
		}

		[XmlIgnore]
        public Dictionary<string, DataTypes.DataTypes> UserDefinedTypes
		{
			get{ return userDefinedTypes; }
			set { userDefinedTypes = value; }
		}
		
        /// <summary>
        /// Each read rebuilds the cache from the dictionary, so the XML serializer writes the
        /// current selection. The empty setter lets the property count as read/write for the
        /// serializer; on load the items are added into the cache that Get returns, and Fixup moves
        /// them into the dictionary.
        /// </summary>
        public List<UserDefinedDataType> UserDefinedTypesList
        {
            get 
            {
                userDefinedTypesSerializationCache.Clear();
                foreach (KeyValuePair<string, DataTypes.DataTypes> item in this.UserDefinedTypes)
                {
                    userDefinedTypesSerializationCache.Add(new UserDefinedDataType()
                    {
                        PickBase = item.Value,
                        Name = item.Key
                    });   
                }
                return userDefinedTypesSerializationCache; 
            }
            // Values assigned here are dropped on purpose, because deserialization fills the
            // returned list in place.
            set { }
        }



        [Serializable]
        public class UserDefinedDataType
        {
            public string Name;
            public DataTypes.DataTypes PickBase;            
        };

        /// <summary>
        /// The list itself is returned and the setter does nothing, so deserialized entries land in
        /// dataTypes and are only read by Fixup.
        /// </summary>
        public List<DataTypes.DataTypes> DataTypes
		{
			get{ return dataTypes; }
			set{}
		}

        public List<DataTypes.DataTypes> PermittedTypes
        {
            get { return permittedTypes; }
            set { permittedTypes = value; }
        }
        #endregion
        #region public methods
        #region ICloneable Members
        /// <summary>
        /// The clone gets its own permitted list and dictionary, so changing it leaves this filter
        /// untouched. The constructor's default entries are cleared so that only this filter's
        /// selection is copied.
        /// </summary>
        public DataTypeFilter Clone()
        {
            DataTypeFilter clone = new DataTypeFilter(this.mode);

            if (this.PermittedTypes != null)
            {
                clone.PermittedTypes = new List<DataTypes.DataTypes>();
                clone.PermittedTypes.AddRange(this.PermittedTypes);
            }

            clone.UserDefinedTypes.Clear();

            foreach (KeyValuePair<string, DataTypes.DataTypes> item in this.UserDefinedTypes)
            {
                clone.UserDefinedTypes.Add(item.Key, item.Value);
            }

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// A null or empty permitted list means there is no restriction, and every type may be
        /// selected.
        /// </summary>
        public bool IsTypePermittedForSelection(DataTypes.DataTypes dataType)
        {
            bool answer = PermittedTypes == null || PermittedTypes.Count == 0;

            if(!answer)
                answer = PermittedTypes.Contains(dataType);

            return answer;
        }


        // this is a precursor to the equals method
        public bool IsSame(DataTypeFilter compareTo)
        {
            bool analog = true;
			
           
            if(this.Mode != compareTo.Mode )
            {
                analog = false;
            }
            if(this.UserDefinedTypesList.Count != compareTo.UserDefinedTypesList.Count)
            {
                analog = false;
            }
            else
            {
                int matchingtypes = 0;
                foreach(UserDefinedDataType udt in this.UserDefinedTypesList)
                {
                    DataTypes.DataTypes matchingType;
                    if(compareTo.UserDefinedTypes.TryGetValue(udt.Name, out matchingType) && matchingType == udt.PickBase)
                        matchingtypes++;
                }
                if(matchingtypes != this.UserDefinedTypesList.Count)
                    analog = false;
            }
            
            return analog;
        }

        /// <summary>
        /// Mode None rejects everything. All passes whatever the permitted list allows, and
        /// Selected also requires the pick's name to be a user-defined key.
        /// </summary>
        public bool DoesDataTypePassFilter(DataTypes.PickBase dataType)
        {
            bool permitted = this.IsTypePermittedForSelection(dataType.Type);

            if (this.mode == FilterMode.None)
                return false;

            if (this.mode == FilterMode.All)
                return permitted;

            if (this.UserDefinedTypes.ContainsKey(dataType.Name))
                return permitted;
	

            return false;
        }

		/// <summary>
		/// Unlike the PickBase overload, this check ignores the permitted types.
		/// </summary>
		public bool DoesDataTypePassFilter(string dataTypeName)
		{
			if ( this.mode == FilterMode.None )
				return false;

			if ( this.mode == DataTypeFilter.FilterMode.All )
				return true;

			if ( this.UserDefinedTypes.ContainsKey(dataTypeName) )
				return true;

			return false;
		}

        /// <summary>
        /// Call this after deserialization to rebuild the dictionary from the legacy dataTypes list
        /// and then from the serialized cache. On a duplicate name the first entry wins, so the
        /// legacy list takes precedence.
        /// </summary>
        public void Fixup()
        {
            this.UserDefinedTypes.Clear();
			
            foreach ( FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes dt in this.dataTypes )
            {
                if ( ! this.UserDefinedTypes.ContainsKey(FENVITEC.IP.ImageAnalysis.Data.DataTypes.PickBase.TypeAsString(dt)) )
                    this.UserDefinedTypes.Add( FENVITEC.IP.ImageAnalysis.Data.DataTypes.PickBase.TypeAsString(dt), dt );
            }
			
            foreach ( UserDefinedDataType udt in this.userDefinedTypesSerializationCache )
            {
                if ( ! this.UserDefinedTypes.ContainsKey(udt.Name) )
                    this.UserDefinedTypes.Add( udt.Name, udt.PickBase );        
            }
        }
        #endregion
    }
}
