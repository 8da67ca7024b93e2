/*
 * Represents one channel of a frame, reading its attributes lazily from the wrapped component
 * object and caching most of them in fields on first use. Sample and index values come from the
 * storage unit's channel index, either fetched on demand through Values and IndexValues or loaded
 * and released together with LoadValues and UnloadValues. The explicit ILogicalCurve members map a
 * sample's flat value list onto x, y and z positions using the DIMENSION attribute, with x varying
 * fastest, and return -999.25, the value NullValue reports, when no data is found. Settable fields
 * such as units, description, type and depths let callers override what the file records.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    [Serializable]
    public class Channel : BaseIPObject, ILogicalCurve
    {
        private Frame frame;
        private List<Axis> axis;
        private String description;
        private String originalUnits;
        private String units;
        private String type = "";
        private String loadSet = "";
        private bool load = true;
        private String ipName;
        private IList<int> dimensions;
        private List<IAxis> logicalAxis;

		public Channel(ComponentObject componentObject, Frame frame)
			: base(componentObject)
		{
			this.frame = frame;
		}

		public IList<ValueList> GetChannelValues(ref RepresentationCode repCode)
		{
			return LogicalFile.StorageUnit.Index.GetChannelValues(this);
		}

		void ILogicalCurve.LoadValues()
		{
			LoadValues();
		}
		public void LoadValues()
		{
			values = LogicalFile.StorageUnit.Index.GetChannelValues(this);
			indexValues = LogicalFile.StorageUnit.Index.GetIndexValues(this);
		}
		void ILogicalCurve.UnloadValues()
		{
			UnloadValues();
		}
		/// <summary>
		/// Clearing both caches makes the next read of Values or IndexValues fetch them again from
		/// the index.
		/// </summary>
		public void UnloadValues()
		{
			values = null;
			indexValues = null;
		}

		double ILogicalCurve.DepthAtIndex(int index)
		{
			// Returns 0 instead of throwing when index is at or past the end of the index values.
			if (index < IndexValues.Count)
				return DLISUtils.ValueAsDouble(IndexRepresentationCode, IndexValues[index]);

			return 0;
		}

		public String IPName
		{
            get 
            {
                //to get around some reader bugs, sometimes the IP name field isn't set.
                if (ipName == null)
                    ipName = this.Name;
                return ipName; 
            }
			// Setting null makes the getter fall back to Name again on its next read.
			set { ipName = value; }
		}

		/// <summary>
		/// A description set by the caller wins; otherwise LONG-NAME is used, either as a reference
		/// to a separate long-name object resolved in the logical file and rendered through
		/// LongName.AsString, or as a plain value rendered with ToString. An unresolved reference
		/// or a missing attribute yields an empty string.
		/// </summary>
		public String LongName
		{
			get
			{
				String result = "";
				if (description == null) //don't have it set by IP product
				{
					Object longNameObject = componentObject.Value("LONG-NAME");
					if (longNameObject != null)
					{
						if (longNameObject is OBNAME)
						{
							ComponentObject longNameComponent = componentObject.LogicalFile.FindObject((OBNAME)longNameObject);
							if (longNameComponent != null)
							{
								LongName longName = new LongName(longNameComponent);
								result = longName.AsString;
							}
						}
						else
							result = longNameObject.ToString();
					}
				}
				else
					result = description;

				if (result == null)
					result = "";
				return result;
			}
			set
			{
				description = value;
			}
		}

        public IList<String> Properties
        {
            get
            {
                return getStringList("PROPERTIES").AsReadOnly();
            }
        }

		public String PropertiesAsString
        {
			get
			{
				String result = "";
				// Properties builds a fresh list on each read; concat skips empty items, so ["A",
				// "", "B"] gives "A, B".
				foreach (String item in Properties)
				{
					result = concat(result, item, ", ");
				}
				return result;
			}
        }

        RepresentationCode repCode;
		public RepresentationCode RepresentationCode
		{
			get
			{
				// While the cached field equals NotSet, REPRESENTATION-CODE is read through an
				// Int16 conversion, with FSINGL used when the attribute is missing; the result is
				// kept for later reads.
				if (repCode == RepresentationCode.NotSet)
				{
					Object repCodeValue = componentObject.Value("REPRESENTATION-CODE");
					if (repCodeValue != null)
						repCode = (RepresentationCode)Convert.ToInt16(repCodeValue);
					else
						repCode = RepresentationCode.FSINGL;
				}
				return repCode;
			}
		}

		public String OriginalUnits
		{
			get
			{
				// Falls back to Units, whose getter also records the first units it returns, so
				// the original units are the file's UNITS value or the first value assigned before
				// any read.
				if (String.IsNullOrEmpty(originalUnits))
                    originalUnits = this.Units;
				
				return originalUnits;
			}
		}

        public String Units
        {
            get 
            {
				// A null override means the UNITS attribute is read again on every access.
				string result = (units == null ? componentObject.ValueAsString("UNITS") : units);
				if (String.IsNullOrEmpty(originalUnits))
					originalUnits = result;
				return result;
            }
			set
			{
				// Keeps the units being replaced as the original, using the previous override if
				// any, else the new value: setting "m" then "ft" with no earlier read leaves
				// OriginalUnits as "m".
				if (String.IsNullOrEmpty(originalUnits))
					originalUnits = String.IsNullOrEmpty(units) ? value : units;

				units = value;
			}
        }

        public IList<Int32> Dimensions
        {
            get 
			{
				// Cached read-only list, empty when DIMENSION is missing;
				// RealDimensionsIgnoringFinalIfOne fills the same cache.
				if (dimensions == null)
					dimensions = getIntList("DIMENSION").AsReadOnly(); 
				return dimensions;
			}
        }
        public IList<Int32> RealDimensionsIgnoringFinalIfOne
        {
            get
            {
                if (dimensions == null)
                    dimensions = getIntList("DIMENSION").AsReadOnly();

                // Drops a trailing 1 only when there are two or more dimensions: [8, 1] becomes
                // [8], while [1] and [8, 4] come back unchanged.
                if (dimensions.Count > 1 && dimensions[dimensions.Count - 1] == 1)
                {
                    List<Int32> realList = new List<int>();
                    for (int i = 0; i < dimensions.Count - 1; ++i)
                        realList.Add(dimensions[i]);

                    return realList.AsReadOnly();
                }
                else
                    return dimensions;
            }
        }

		public String DimensionsAsString
		{
			get
			{
				String result = "";
				int i = 0;
				foreach (Int32 item in Dimensions)
				{
					// A value of 1 is skipped only when it is the last of two or more dimensions:
					// [8, 1] gives "8", [1] gives "1" and [1, 4] gives "1, 4".
					if (item != 1 || (i != Dimensions.Count - 1 || i == 0) )
						result = concat(result, item.ToString(), ", ");
					++i;
				}
				return result;
			}
		}

		public Frame Frame
		{
			get { return frame; }
		}

		public double Spacing
		{
			get 
			{
				if (frame != null)
					return frame.Spacing;
				return 0;
			}
		}

		public String SpacingAsString
		{
			get 
			{
				if (frame != null)
				{
					// A spacing of 0 is reported as "Irreg"; any other spacing is rounded to five
					// decimals.
					if (frame.Spacing == 0)
						return "Irreg";
					else
						return Math.Round(frame.Spacing, 5).ToString();
				}
				return "0";
			}
		}

		public String FrameAsString
		{
			get 
			{
				if (frame != null)
					return frame.Name; 
				
				return "";
			}
		}
        public IList<Axis> Axis
        {
            get
            {
                if (axis == null)
                {
                    axis = new List<Axis>();

                    ValueList axisList = componentObject.ValueList("AXIS");
                    if (axisList != null)
                    {
                        // Entries that are not object names, or that FindAxis does not resolve,
                        // are dropped, so the list may be shorter than AXIS.
                        foreach (Object item in axisList)
                        {
                            if (item is OBNAME)
                            {
                                Axis result = componentObject.LogicalFile.FindAxis((OBNAME)item);
                                if (result != null)
                                    axis.Add(result);
                            }
                        }
                    }
                }

                return axis.AsReadOnly();
            }
        }

		IList<IAxis> ILogicalCurve.Axis
		{
			get
			{
				// Holds the same Axis objects as the Axis property but is cached separately as
				// IAxis.
				if (logicalAxis == null )
				{
					logicalAxis = new List<IAxis>();
					foreach ( FENVITEC.ExternalDB.DLIS.Reader.Axis dataAxis in this.Axis)
					{
						logicalAxis.Add(dataAxis);
					}
				}
				return logicalAxis.AsReadOnly();
			}
		}

		/// <summary>
		/// Reading the count fills the axis cache if it does not exist yet.
		/// </summary>
		public int AxisCount
		{
			get { return Axis.Count; }
		}

		public IList<int> ElementLimit
		{
			get { return getIntList("ELEMENT-LIMIT").AsReadOnly(); }
		}

		public StaticData Source
		{
			get
			{
				BaseIPObject baseIPObject = null;
				ValueList sourceList = componentObject.ValueList("SOURCE");
				if (sourceList != null && sourceList.Count > 0)
				{
					// Only the first SOURCE element is used, and only when it is an OBJREF; the
					// object built by DLISUtils.CreateInstance is returned only if it is a
					// StaticData, so any other type gives null.
					if (sourceList[0] is OBJREF)
					{
						OBJREF objRef = (OBJREF)sourceList[0];
						ComponentObject source = componentObject.LogicalFile.FindObject(objRef.OBName);
						if (source != null)
							baseIPObject = DLISUtils.CreateInstance(source);
					}
				}

				if (baseIPObject is StaticData)
				{
					return baseIPObject as StaticData;
				}

				return null;
			}
		}
		public String SourceName
		{
			// Gives an empty string when there is no source, whereas ILogicalCurve.Source gives
			// null.
			get { StaticData data = Source; return data != null ? data.Name : ""; }
		}

		IList<Object> indexValues;
        public IList<Object> IndexValues
        {
			get 
			{
				if (indexValues == null)
					indexValues = LogicalFile.StorageUnit.Index.GetIndexValues(this);
				return indexValues;
			}
        }

		RepresentationCode indexRepresentationCode;
		public RepresentationCode IndexRepresentationCode
		{
			get
			{
				// If the index reports NotSet, nothing is cached and the index is asked again on
				// every read; HasIndex relies on this value.
				if (indexRepresentationCode == RepresentationCode.NotSet)
					indexRepresentationCode = LogicalFile.StorageUnit.Index.GetIndexRepCode(this);
				return indexRepresentationCode;
			}
		}

		IList<ValueList> values;
		public IList<ValueList> Values
		{
			get
			{
				if (values == null)
					values = LogicalFile.StorageUnit.Index.GetChannelValues(this);
				return values;
			}
		}

		int xDim = 0;
		int yDim = 0;

		int ILogicalCurve.XDimension
		{
			get
			{
				// Each dimension is fixed once it is positive and defaults to 1 when DIMENSION has
				// too few entries.
				if (xDim <= 0)
				{
					xDim = 1;
					if (Dimensions.Count > 0)
						xDim = Dimensions[0];
				}
				return xDim;
			}
		}
		int ILogicalCurve.YDimension
		{
			get
			{
				if (yDim <= 0)
				{
					yDim = 1;
					if (Dimensions.Count > 1)
						yDim = Dimensions[1];
				}
				return yDim;
			}
		}

		private double topDepth;
		public double TopDepth
		{ 
			get { return topDepth; }
			set { topDepth = value; }
		}

		private double bottomDepth;
		public double BottomDepth
		{ 
			get	{	return bottomDepth;	}
			set { bottomDepth = value;	}
		}

		public void ReadChannelRows(BeginReadDelegate begin, RowReadDelegate rowRead, EndReadDelegate end, IReadProgressData progressData)
		{
			// Needs a non-null Frame, since the read goes through the frame's logical file to the
			// storage unit's DLIS file.
			Frame.LogicalFile.StorageUnit.DlisFile.ReadChannel(
				this, begin, rowRead, end, progressData);
		}
		double ILogicalCurve.ValueAtIndex(int index, int x, int y)
		{
			int yDimension = 1;
			if (Dimensions.Count > 1)
				yDimension = Dimensions[1];
			// A y past the second dimension rolls into later rows: with Dimensions [4, 3], y = 7
			// moves index forward by 2 and leaves y = 1, so x = 2 then reads flat position 4 * 1 +
			// 2 = 6.
			if (y >= yDimension)
			{
				index += y/yDimension;
				y = y%yDimension;
			}

			if ( index < Values.Count )
			{
				ValueList values = Values[index];
				int xDimension = 0;
				if (Dimensions.Count > 0)
					xDimension = Dimensions[0];
				int realIndex = xDimension * y + x;
				return DLISUtils.ValueAsDouble(RepresentationCode, values[realIndex]);
			}

			return -999.25;
		}

		double ILogicalCurve.ValueAtIndex(ValueList values, int x, int y, int z)
		{
			int xDimension = 0;
			int yDimension = 0;
			if (Dimensions.Count > 0)
				xDimension = Dimensions[0];
			if (Dimensions.Count > 1)
				yDimension = Dimensions[1];
			// Flat offset with x fastest, then y, then z: for Dimensions [4, 3], x 2, y 1, z 1
			// gives 4 * 3 * 1 + 4 * 1 + 2 = 18; with a single dimension yDimension stays 0 and z
			// drops out.
			int realIndex = xDimension * yDimension * z + xDimension * y + x;
			if ( values != null )
				return DLISUtils.ValueAsDouble(RepresentationCode, values[realIndex]);

			return -999.25;
		}

		double[] ILogicalCurve.ValuesAtIndex(ValueList values, int y, int z, CheckForNullDelegate checkForNull)
		{
			int xDimension = 0;
			int yDimension = 0;
			if (Dimensions.Count > 0)
				xDimension = Dimensions[0];
			if (Dimensions.Count > 1)
				yDimension = Dimensions[1];
			// One result per x position of the given y and z row; with no dimensions the array is
			// empty.
			double[] results = new double[xDimension];
			int realIndex = xDimension * yDimension * z + xDimension * y;
			if ( values != null )
			{
				for (int i=0; i<results.Length; ++i)
					results[i] = checkForNull(DLISUtils.ValueAsDouble(RepresentationCode, values[realIndex + i]));
			}
			else
			{
				for (int i=0; i<results.Length; ++i)
					results[i] = -999.25;
			}
			return results;
		}

		string[] ILogicalCurve.StringValuesAtIndex(ValueList values, int y, int z)
		{
			int xDimension = 0;
			int yDimension = 0;
			if (Dimensions.Count > 0)
				xDimension = Dimensions[0];
			if (Dimensions.Count > 1)
				yDimension = Dimensions[1];
			string[] results = new string[xDimension];
			// Same row offset as ValuesAtIndex; a null list gives empty strings instead of values.
			int realIndex = xDimension * yDimension * z + xDimension * y;
			if ( values != null )
			{
				for (int i=0; i<results.Length; ++i)
					results[i] = DLISUtils.ValueAsString(RepresentationCode, values[realIndex + i]);
			}
			else
			{
				for (int i=0; i<results.Length; ++i)
					results[i] = "";
			}
			return results;
		}

		string ILogicalCurve.StringValueAtIndex(ValueList values, int x, int y, int z)
		{
			int xDimension = 0;
			int yDimension = 0;
			if (Dimensions.Count > 0)
				xDimension = Dimensions[0];
			if (Dimensions.Count > 1)
				yDimension = Dimensions[1];
			int realIndex = xDimension * yDimension * z + xDimension * y + x;
			if ( values != null )
				return DLISUtils.ValueAsString(RepresentationCode, values[realIndex]);

			return "";
		}

		double ILogicalCurve.TopDepth 
		{
			get 
			{
				double result = 0;
				// A depth of 0 counts as unset, so a set value of exactly 0 still falls back to
				// the frame's IndexMin.
				if ( TopDepth != 0 )
					result = TopDepth;
				else
					result = Frame.IndexMin;
				return result;
			}
		}
		double ILogicalCurve.BottomDepth
		{
			get 
			{
				double result = 0;
				// As with TopDepth, 0 falls back to the frame's IndexMax.
				if ( BottomDepth != 0)
					result = BottomDepth;
				else
					result = Frame.IndexMax;
				return result;
			}
		}

		String ILogicalCurve.FrameName
		{ 
			get { return Frame.Name; }
		}

		String ILogicalCurve.FrameID
		{ 
			get { return Frame.Identifier; }
		}

		string ILogicalCurve.Name
		{
			get { return Name; }
		}
		string ILogicalCurve.Description
		{
			get { return LongName; }
		}
		string ILogicalCurve.IPName
		{
			get { return this.IPName; }
		}
		string ILogicalCurve.LoadSet
		{
			get { return LoadSet; }
		}
		string ILogicalCurve.Source
		{
			get 
			{
				StaticData data = this.Source;
				if (data != null)
					return data.Name;
				return null;
			}
		}
		double ILogicalCurve.Spacing
		{
			get { return Spacing; }
		}
		string ILogicalCurve.SpacingAsString
		{
			get { return this.SpacingAsString; }
		}
		string ILogicalCurve.Type
		{
			get { return Type; }
		}
		string ILogicalCurve.IndexUnits
		{
			get { return this.Frame.IndexChannel.Units; }
		}
		string ILogicalCurve.Units
		{
			get { return Units; }
		}

		IList<int> ILogicalCurve.Dimensions
		{
			get { return Dimensions; }
		}
		string ILogicalCurve.DimensionsAsString
		{
			get { return DimensionsAsString; }
		}

		bool ILogicalCurve.HasIndex
		{
			get { return this.IndexRepresentationCode != RepresentationCode.NotSet; }
		}


		int ILogicalCurve.ElementCount
		{
			// Reading the count fetches the index values from the storage unit if they are not
			// cached yet.
			get { return IndexValues.Count; }
		}

		double ILogicalCurve.NullValue 
		{ 
			get 
			{ 
				return -999.25; 
			}
		}

		public String Type
		{
			get { return type; }
			set { type = value; }
		}

		public String LoadSet
		{
			get { return loadSet; }
			set { loadSet = value; }
		}

		public bool Load
		{
			get { return load; }
			set { load = value; }
		}

		private String identifier = "";
        public String Identifier
		{
            get
            {
                // Built once from the frame identifier, the channel name and the object name's
                // origin and copy, joined with dots; because each Frame instance gets a new GUID,
                // the same channel under another Frame instance gets a different identifier.
                if (identifier == "")
                    identifier = frame.Identifier + "." + this.Name + "." + this.ComponentObject.ObjectName.Origin + "." + this.ComponentObject.ObjectName.Copy;
                return identifier;
            }
		}
    }
}
