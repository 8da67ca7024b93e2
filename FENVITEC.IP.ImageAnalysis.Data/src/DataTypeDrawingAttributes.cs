/*
 * Holds the pen, fill and point settings used to draw one kind of image pick. A list class finds
 * or creates these settings by data type, user-defined name and set name, and saves itself as
 * gzip-compressed binary. Changes to an entry are announced on the event aggregator only when
 * EndUpdate brings the update count back to zero and the entry has a pick set; the property
 * setters publish nothing. The list passes its pick set to every entry and removes it while
 * writing, so the pick set is not serialized with the settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.IO.Compression;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Services;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.ImageAnalysis.Data.Palette;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	[Serializable()]
	public class DataTypeDrawingAttributes
	{
		/// <summary>
		/// Nesting depth of BeginUpdate calls; while it is above zero, Busy is true and
		/// notifyChange stays silent.
		/// </summary>
		int busyCount;
        private PointDrawingStyle pointDrawingStyle = PointDrawingStyle.Circle;
        public string SetName = "";
        public bool Visible = true;

		private byte penWidth = 1;
		private Color penColor = Color.Black;
		private DashStyle penStyle;
		private byte penTransparency = 200;

		private Color fillColor = Color.Transparent;
		private byte fillTransparency;

		private DataTypes.DataTypes dataType;
		private bool userDefined;
		private string typeName = "";
		private ImagePickSet pickSet;

		public bool Global;
		public bool AsPolygon;

		/// <summary>
		/// Publishes DrawingAttributesChangedEvent for the owning pick set, but only when the entry
		/// is not busy and has a pick set attached.
		/// </summary>
		void notifyChange()
		{
			if (!Busy && pickSet != null)
			{
				ServiceContainer.Instance.GetService<IEventAggregator>().
					GetEvent<DrawingAttributesChangedEvent>().Publish(new DrawingAttributesChangedArgs(pickSet, null));
			}
		}

		public void BeginUpdate()
		{
			busyCount++;
		}

		/// <summary>
		/// Each EndUpdate undoes one BeginUpdate. When the count reaches zero, or would drop below
		/// it, it is clamped to 0 and a change is published. Two BeginUpdate calls therefore need
		/// two EndUpdate calls before anything is announced.
		/// </summary>
		public void EndUpdate()
		{
			busyCount--;
			if (busyCount <= 0)
			{
				busyCount = 0;
				notifyChange();
			}
		}

		/// <summary>
		/// Copies every setting and the pick set reference into a new instance whose update count
		/// starts at 0.
		/// </summary>
		public DataTypeDrawingAttributes Clone()
		{
			DataTypeDrawingAttributes result = new DataTypeDrawingAttributes();
			result.PenWidth = PenWidth;
			result.PenColor = PenColor;
			result.PenStyle = PenStyle;
			result.PenTransparency = PenTransparency;
			result.FillColor = FillColor;
			result.FillTransparency = FillTransparency;
			result.PickBase = PickBase;
			result.UserDefined = UserDefined;
			result.TypeName = TypeName;
			result.Global = Global;
			result.SetName = SetName;
			result.Visible = Visible;
			result.AsPolygon = AsPolygon;
			result.PointDrawingStyle = PointDrawingStyle;

			result.pickSet = pickSet;
			return result;
		}

		/// <summary>
		/// For metafile output, returns a copy with pen and fill transparency set to 255. Otherwise
		/// it returns this same instance, so changing the result changes the original.
		/// </summary>
		public DataTypeDrawingAttributes MakeSafe(bool isMetafile)
		{
			if (!isMetafile)
				return this;

			DataTypeDrawingAttributes result = Clone();
			result.PenTransparency = result.FillTransparency = 255;
			return result;
		}

		public override string ToString()
		{
			return string.Format("{0} ({1})", TypeName, PickBase);
		}
		
        /// <summary>
        /// If the field holds a value not defined in PointDrawingStyle, the getter replaces it with
        /// Circle and stores that value.
        /// </summary>
        public PointDrawingStyle PointDrawingStyle
        {
            get 
            {
                if (Enum.IsDefined(typeof(PointDrawingStyle), pointDrawingStyle) == false)
                    pointDrawingStyle = PointDrawingStyle.Circle;
                return pointDrawingStyle;
            }

            set
            {
                if (pointDrawingStyle != value)
                {
                    pointDrawingStyle = value;
                }
            }
        }

		public bool Busy
		{
			get { return busyCount > 0; }
		}

		public byte PenWidth
		{
			set
			{
				if (penWidth != value)
				{
					penWidth = value;
				}
			}
			get
			{
				return penWidth;
			}
		}

		public Color PenColor
		{
			set
			{
				if (penColor != value)
				{
					penColor = value;
				}
			}
			get
			{
				return penColor;
			}
		}

		public DashStyle PenStyle
		{
			set
			{
				if (penStyle != value)
				{
					penStyle = value;
				}
			}
			get
			{
				return penStyle;
			}
		}

		public byte PenTransparency
		{
			set
			{
				if (penTransparency != value)
				{
					penTransparency = value;
				}
			}
			get
			{
				return penTransparency;
			}
		}

		public Color FillColor
		{
			set
			{
				if (fillColor != value)
				{
					fillColor = value;
				}
			}
			get
			{
				return fillColor;
			}
		}

		public byte FillTransparency
		{
			set
			{
				if (fillTransparency != value)
				{
					fillTransparency = value;
				}
			}
			get
			{
				return fillTransparency;
			}
		}

		public DataTypes.DataTypes PickBase
		{
			set { dataType = value; }
			get { return dataType; }
		}

		public bool UserDefined
		{
			set { userDefined = value; }
			get { return userDefined; }
		}

		public string TypeName
		{
			set { typeName = value; }
			get { return typeName; }
		}

		public ImagePickSet PickSet
		{
			set { pickSet = value; }
			get { return pickSet; }
		}
    }

	#region DataTypeAttributeList
	[Serializable()]
	public class DataTypeAttributeList
	{
		List<DataTypeDrawingAttributes> attributes;
		ImagePickSet pickSet;
		DataTypeDrawingAttributes lastAttributes;
		bool valid;
		const string zipEntryName = "ImageAnalysisAttributes.dat";
		const int bufferSize = 1024 * 10;

		public const string DefaultFilename = "Default Image Pick Styles.dat";

		/// <summary>
		/// Passes the list's pick set to every entry once. It does nothing until a pick set is set
		/// and the list holds entries, and nothing again until Valid is set back to false.
		/// </summary>
		public void validate()
		{
			if (!valid && pickSet != null && attributes.Count > 0)
			{
				foreach (DataTypeDrawingAttributes att in attributes)
				{
					att.PickSet = pickSet;
				}
				valid = true;
			}
		}

		public DataTypeAttributeList()
		{
			attributes = new List<DataTypeDrawingAttributes>();
		}

		~DataTypeAttributeList()
		{
			attributes = null;
		}

		/// <summary>
		/// Returns the first entry whose data type, user-defined name and set name all match
		/// exactly; setName must not be null. Without a match it falls back to DefaultAttributes,
		/// which may add a new global entry to the list.
		/// </summary>
		public DataTypeDrawingAttributes AttributesBySet(DataTypes.DataTypes dataType, string udName, string setName)
		{
			DataTypeDrawingAttributes result = null;
			validate();
			foreach (DataTypeDrawingAttributes a in attributes)
				if (a.PickBase == dataType &&  a.TypeName == udName && setName.Equals(a.SetName))
				{
					result = a;
					break;
				}

			if (result == null)
				result = DefaultAttributes(dataType, udName);
			
			return result;
		}

		/// <summary>
		/// Finds the global, non-polygon entry for a data type and name, checking the last result
		/// first so repeated lookups for the same type skip the scan. If none exists, a new global
		/// entry with default pen and fill is added, so later calls return that same instance.
		/// </summary>
		public DataTypeDrawingAttributes DefaultAttributes(DataTypes.DataTypes dataType, string udName)
		{
			DataTypeDrawingAttributes result = null;

			validate();
			if (lastAttributes != null && lastAttributes.PickBase == dataType 
				&& lastAttributes.TypeName == udName && !lastAttributes.AsPolygon)
			{
				result = lastAttributes;
			}
			else
			{
				foreach (DataTypeDrawingAttributes a in attributes)
					if (a.Global && a.PickBase == dataType && a.TypeName == udName && !a.AsPolygon)
					{
						result = a;
						break;
					}

				if (result == null)
				{ // need to construct
					result = new DataTypeDrawingAttributes();
					result.Global = true;
					result.PickBase = dataType;
					result.TypeName = udName;
					attributes.Add(result);
				}
			}

			lastAttributes = result;

			return result;
		}

		#region Properties
		public List<DataTypeDrawingAttributes> Attributes
		{
			get { return attributes; }
		}

		public ImagePickSet PickSet
		{
			set
			{
				pickSet = value;
				foreach (DataTypeDrawingAttributes a in attributes)
					a.PickSet = value;
			}
			get
			{
				return pickSet;
			}
		}

		public bool Valid
		{
			set { valid = value; } 
			get { return valid; }
		} 
		#endregion Properties

		#region Serialization

		/// <summary>
		/// The pick set is removed from the list and its entries while serializing and restored in
		/// finally, even if writing fails. The list is serialized to memory, then copied into the
		/// gzip stream in 10 KB chunks until a read returns less than a full buffer. Closing the
		/// GZipStream also closes the stream passed in.
		/// </summary>
		public void WriteToStream(Stream stream)
		{
			ImagePickSet tmpPickSet = PickSet;
			PickSet = null;
			try
			{
				GZipStream zip = new GZipStream(stream, CompressionMode.Compress);
				try
				{
					using (MemoryStream ms = new MemoryStream())
					{
						BinaryFormatter bf = new BinaryFormatter();
						bf.AssemblyFormat = FormatterAssemblyStyle.Simple;
						bf.Serialize(ms, this);

						ms.Position = 0;
						int read = bufferSize;
						byte[] buffer = new byte[bufferSize];
						while (read == bufferSize)
						{
							read = ms.Read(buffer, 0, buffer.Length);
							if (read != 0)
								zip.Write(buffer, 0, read);
						}

						zip.Close();
					}
				}
				finally
				{
					zip.Dispose();
				}
			}
			finally
			{
				PickSet = tmpPickSet;
			}
		}

		/// <summary>
		/// Reads the whole gzip stream into memory before deserializing. An exception while
		/// deserializing yields a new empty list, and data of another type gives null through the
		/// as cast. The result has no pick set, so entries publish no changes until PickSet is
		/// assigned.
		/// </summary>
		static public DataTypeAttributeList ReadFromStream(Stream stream)
		{
			GZipStream zip = new GZipStream(stream, CompressionMode.Decompress);

			byte[] buffer = new byte[bufferSize];
			using (MemoryStream ms = new MemoryStream())
			{
				int read = bufferSize;
				while (read > 0)
				{
					read = zip.Read(buffer, 0, buffer.Length);
					if (read != 0)
						ms.Write(buffer, 0, read);
				}

				ms.Position = 0;
				BinaryFormatter bf = new BinaryFormatter();
				bf.Binder = new VersionIndependentBinder();
				bf.AssemblyFormat = FormatterAssemblyStyle.Simple;

				DataTypeAttributeList result = null;

				try
				{
					result = bf.Deserialize(ms) as DataTypeAttributeList;
				}
				catch
				{
					result = new DataTypeAttributeList();
				}

				return result;
			}
		}
		#endregion Serialization
	} 
	#endregion DataTypeAttributeList

	#region AttributeParams
	public class AttributeParams
	{
		public DataTypes.DataTypes PickBase;

		public bool userDefined;

		public string udName = "";

	} 
	#endregion AttributeParams
}
