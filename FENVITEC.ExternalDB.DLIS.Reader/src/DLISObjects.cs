// -----------------------------------------------------------------
// DLISObjects.cs contains routines to read the various record types
// in a logical file
// -----------------------------------------------------------------

using System;
using System.Collections.Generic;
using System.IO;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

#region File Access and Visible Envelope Objects

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	#region LongName

	/// <summary>
	/// LongName object is an IDENTIFIER component, part of an Identifier object. 
	/// A LongName is a multi-part, fully qualified name for a DLIS Entity or for an Identifier
	/// from another Dictionary
	/// </summary>
	[System.Serializable]
	public class LongName : BaseIPObject
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public LongName(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// As String
		/// Builds the long name from it's component parts
		/// </summary>
		public string AsString
		{
			get
			{
				// The result is built by appending each non-empty component in a fixed order, so
				// reordering the lookups below changes the text for every long name.
				string s = "";
				// Each component is read by its attribute label; a label that is absent or empty
				// is skipped entirely, so no empty segment or doubled separator is produced by
				// that component.
				string sValue;
				
				// The sequence runs from the general modifier through quantity, entity, source and
				// conditions to the symbols, and the output follows that order rather than the
				// order in the record.
				sValue = componentObject.ValueAsString("GENERAL-MODIFIER");
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("QUANTITY");
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("QUANTITY-MODIFIER");
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("ALTERED-FORM");
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("ENTITY");
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("ENTITY-MODIFIER");
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("ENTITY-NUMBER");
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("ENTITY-PART");
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("ENTITY-PART-NUMBER");			
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}

				sValue = componentObject.ValueAsString("GENERIC-SOURCE");			
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("SOURCE-PART");			
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("SOURCE-PART-NUMBER");			
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("CONDITIONS");			
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("STANDARD-SYMBOL");			
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}
				
				sValue = componentObject.ValueAsString("PRIVATE-SYMBOL");			
				if (sValue != "")
				{
					s = concat(s, sValue, "-");
				}

				// When every component is empty the result is the empty string, not null.
				return s;
			}
		}

		#endregion

	}
	#endregion

	#region OriginBase

	/// <summary>
	/// Base class for an ORIGIN or WELL-REFERENCE-POINT
	/// </summary>
	[System.Serializable]
	public class OriginBase : BaseIPObject
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public OriginBase(ComponentObject componentObject) : base(componentObject) { }
	}
	#endregion

	#region Origin

	/// <summary>
	/// Object for the file Origin
	/// </summary>
	[System.Serializable]
	public class Origin : OriginBase
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public Origin(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the File Id
		/// </summary>
		public string FileID
		{
			get
			{
				return componentObject.ValueAsString("FILE-ID");
			}
		}

		/// <summary>
		/// Gets the File Set Name
		/// </summary>
		public string FileSetName
		{
			get
			{
				return componentObject.ValueAsString("FILE-SET-NAME");
			}
		}


		/// <summary>
		/// Gets the File Set Number
		/// </summary>
		public int FileSetNumber
		{
			get
			{
				return componentObject.ValueAsInteger("FILE-SET-NUMBER");
			}
		}

		/// <summary>
		/// Gets the File Number
		/// </summary>
		public int FileNumber
		{
			get
			{
				return componentObject.ValueAsInteger("FILE-NUMBER");
			}
		}

		/// <summary>
		/// Gets the File Type
		/// </summary>
		public string FileType
		{
			get
			{
				return componentObject.ValueAsString("FILE-TYPE");
			}
		}

		/// <summary>
		/// Gets the Product Name that generated the file
		/// </summary>
		public string Product
		{
			get
			{
				return componentObject.ValueAsString("PRODUCT");
			}
		}

		/// <summary>
		/// Gets the version of the product
		/// </summary>
		public string Version
		{
			get
			{
				return componentObject.ValueAsString("VERSION");
			}
		}

		/// <summary>
		/// Gets the programs that created the file
		/// </summary>
		public List<string> Programs
		{
			get
			{
				return getStringList("PROGRAMS");
			}
		}

		/// <summary>
		/// Gets the time that the file was created
		/// </summary>
		public DateTime CreationTime
		{
			get
			{
				// Only the first value of the attribute is used; any further values are ignored.
				ValueList values = componentObject.ValueList("CREATION-TIME");
				
				// A missing attribute or an empty value list yields DateTime.MinValue, which
				// callers can test as "no creation time".
				if ((values != null) && (values.Count > 0))
				{
					// The value is decoded as a DTIME regardless of the representation code stored
					// with the attribute.
					return DLISUtils.ValueAsDateTime(RepresentationCode.DTIME,values[0]);
				}
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Gets the Order Number
		/// </summary>
		public string OrderNumber
		{
			get
			{
				return componentObject.ValueAsString("ORDER-NUMBER");
			}
		}

		/// <summary>
		/// Gets the descent number
		/// </summary>
		public string DescentNumber
		{
			get
			{
				return componentObject.ValueAsString("DESCENT-NUMBER");
			}
		}

		/// <summary>
		/// Gets the Run Number
		/// </summary>
		public string RunNumber
		{
			get
			{
				return componentObject.ValueAsString("RUN-NUMBER");
			}
		}

		/// <summary>
		/// Gets the file Well Id
		/// </summary>
		public string WellID
		{
			get
			{
				return componentObject.ValueAsString("WELL-ID");
			}
		}

		/// <summary>
		/// Gets the file Well Name
		/// </summary>
		public string WellName
		{
			get
			{
				return componentObject.ValueAsString("WELL-NAME");
			}
		}

		/// <summary>
		/// Gets the field name
		/// </summary>
		public string FieldName
		{
			get
			{
				return componentObject.ValueAsString("FIELD-NAME");
			}
		}

		/// <summary>
		/// Gets the producer code
		/// </summary>
		public int ProducerCode
		{
			get
			{
				return componentObject.ValueAsInteger("PRODUCER-CODE");
			}
		}

		/// <summary>
		/// Gets the producer name
		/// </summary>
		public string ProducerName
		{
			get
			{
				return componentObject.ValueAsString("PRODUCER-NAME");
			}
		}

		/// <summary>
		/// Gets the name of the company
		/// </summary>
		public string Company
		{
			get
			{
				return componentObject.ValueAsString("COMPANY");
			}
		}

		/// <summary>
		/// Gets the name of this files namespace
		/// </summary>
		public string NamespaceName
		{
			get
			{
				return componentObject.ValueAsString("NAME-SPACE-NAME");
			}
		}

		/// <summary>
		/// Gets the version of th files namespace
		/// </summary>
		public int NamespaceVersion
		{
			get
			{
				return componentObject.ValueAsInteger("NAME-SPACE-VERSION");
			}
		}

		#endregion
	}
	#endregion

	#region WellReferencePoint

	/// <summary>
	/// Object for the file Well Reference Point
	/// </summary>
	[System.Serializable]
	public class WellReferencePoint : OriginBase
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public WellReferencePoint(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the Permanent Datum
		/// </summary>
		public string PermanentDatum
		{
			get
			{
				return componentObject.ValueAsString("PERMANENT-DATUM");
			}
		}

		/// <summary>
		/// Gets the Vertical Zero
		/// </summary>
		public string VerticalZero
		{
			get
			{
				return componentObject.ValueAsString("VERTICAL-ZERO");
			}
		}

		/// <summary>
		/// Gets the Permanent Datum Elevation
		/// </summary>
		public double PermanentDatumElevation
		{
			get
			{
				return componentObject.ValueAsDouble("PERMANENT-DATUM-ELEVATION");
			}
		}

		/// <summary>
		/// Gets Above Permanent Datum
		/// </summary>
		public double AbovePermanentDatum
		{
			get
			{
				return componentObject.ValueAsDouble("ABOVE-PERMANENT-DATUM");
			}
		}

		/// <summary>
		/// Gets Magnetic Declination
		/// </summary>
		public double MagneticDeclination
		{
			get
			{
				return componentObject.ValueAsDouble("MAGNETIC-DECLINATION");
			}
		}

		/// <summary>
		/// Gets Coordinate 1 Name
		/// </summary>
		public string Coordinate1Name
		{
			get
			{
				return componentObject.ValueAsString("COORDINATE-1-NAME");
			}
		}

		/// <summary>
		/// Gets Coordinate 1 Value 
		/// </summary>
		public double Coordinate1Value
		{
			get
			{
				return componentObject.ValueAsDouble("COORDINATE-1-VALUE");
			}
		}

		/// <summary>
		/// Gets Coordinate 2 Name
		/// </summary>
		public string Coordinate2Name
		{
			get
			{
				return componentObject.ValueAsString("COORDINATE-2-NAME");
			}
		}

		/// <summary>
		/// Gets Coordinate 2 Value 
		/// </summary>
		public double Coordinate2Value
		{
			get
			{
				return componentObject.ValueAsDouble("COORDINATE-2-VALUE");
			}
		}

		/// <summary>
		/// Gets Coordinate 3 Name
		/// </summary>
		public string Coordinate3Name
		{
			get
			{
				return componentObject.ValueAsString("COORDINATE-3-NAME");
			}
		}

		/// <summary>
		/// Gets Coordinate 3 Value 
		/// </summary>
		public double Coordinate3Value
		{
			get
			{
				return componentObject.ValueAsDouble("COORDINATE-3-VALUE");
			}
		}

		#endregion
	}
	#endregion
}
#endregion

#region Data Descriptive Set - UnFormatted Data Identifier

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	/// <summary>
	/// Base class for an UNFORMATTED-DATA-IDENTIFIER
	/// </summary>
	[System.Serializable]
	public class UnformattedDataIdentifier : BaseIPObject
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public UnformattedDataIdentifier(ComponentObject componentObject) : base(componentObject) { }
	}

	#region NoFormat

	/// <summary>
	/// UNFORMATTED-DATA-IDENTIFIER object
	/// </summary>
	[System.Serializable]
	public class NoFormat : UnformattedDataIdentifier
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public NoFormat(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the Name of the Consumer
		/// </summary>
		public string ConsumerName
		{
			get
			{
				return componentObject.ValueAsString("CONSUMER-NAME");
			}
		}

		/// <summary>
		/// Gets the description of the data
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}

		#endregion
	}
	#endregion
}
#endregion

#region Data Descriptive Set - Update Data

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	/// <summary>
	/// Base class for Update Data
	/// </summary>
	[System.Serializable]
	public class UpdateData : BaseIPObject
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public UpdateData(ComponentObject componentObject) : base(componentObject) { }
	}

	#region Update

	/// <summary>
	/// UPDATE object
	/// </summary>
	[System.Serializable]
	public class Update : UpdateData
	{
		private List<BaseIPObject> frameTypes = null;

		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public Update(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the Time of the update
		/// </summary>
		public DateTime Time
		{
			get
			{
				// TIME may be stored either as a DTIME or as a number; the representation code
				// decides which reading applies.
				if (componentObject.RepCode("TIME") == RepresentationCode.DTIME)
				{
					return componentObject.ValueAsDateTime("TIME");
				}
				// A numeric TIME is taken as a count of minutes added to DateTime.MinValue, so 90
				// gives 01:30 on the first day of year 1. A negative value would fall below
				// MinValue and throw.
				DateTime date = DateTime.MinValue;
				return date.AddMinutes(componentObject.ValueAsDouble("TIME"));
			}
		}
		
		/// <summary>
		/// Gets the Borehole drift
		/// </summary>
		public double BoreholeDrift
		{
			get
			{
				return componentObject.ValueAsDouble("BOREHOLE-DRIFT");
			}
		}

		/// <summary>
		/// Gets the Vertical depth
		/// </summary>
		public double VerticalDepth
		{
			get
			{
				return componentObject.ValueAsDouble("VERTICAL-DEPTH");
			}
		}

		/// <summary>
		/// Gets the Radial drift
		/// </summary>
		public double RadialDrift
		{
			get
			{
				return componentObject.ValueAsDouble("RADIAL-DRIFT");
			}
		}

		/// <summary>
		/// Gets the Angular drift
		/// </summary>
		public double AngularDrift
		{
			get
			{
				return componentObject.ValueAsDouble("ANGULAR-DRIFT");
			}
		}

		/// <summary>
		/// Gets the Tag Channel
		/// </summary>
		public Channel TagChannel
		{
			get
			{
				// Only the first value is used, and only when it is an OBNAME; any other type
				// gives null rather than an exception.
				ValueList values = componentObject.ValueList("TAG-CHANNEL");
				if ((values != null) && (values.Count > 0) && (values[0] is OBNAME))
				{
					// The channel is looked up in the logical file that owns this object, so it
					// can be null when no channel with that name exists there.
					Channel channel = componentObject.LogicalFile.FindChannel((OBNAME)values[0]);
					return channel;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the Tag value
		/// </summary>
		public double TagValue
		{
			get
			{
				return componentObject.ValueAsDouble("TAG-VALUE");
			}
		}

		/// <summary>
		/// Gets the Frame type
		/// </summary>
		public IList<BaseIPObject> FrameTypes
		{
			get
			{
				// The list is built on first access and cached, so later changes to the underlying
				// value list are not reflected.
				if (frameTypes == null)
				{
					frameTypes = new List<BaseIPObject>();
					ValueList values = componentObject.ValueList("FRAME-TYPES");
					if (values != null)
					{
						// Values that are not OBNAMEs, and names with no matching object in the
						// logical file, are skipped silently, so the result can be shorter than
						// the stored list.
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								ComponentObject co = componentObject.LogicalFile.FindObject((OBNAME)o);
								if (co != null)
								frameTypes.Add(DLISUtils.CreateInstance(co));
							}
						}
					}
				}
				// A read-only wrapper is returned so callers cannot alter the cached list.
				return frameTypes.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the Frame Number
		/// </summary>
		public List<int> FrameNumbers
		{
			get
			{
				return getIntList("FRAME-NUMBERS");
			}
		}

		/// <summary>
		/// Gets the Comment
		/// </summary>
		public string Comment
		{
			get
			{
				return componentObject.ValueAsString("COMMENT");
			}
		}
		
		/// <summary>
		/// Gets the object
		/// </summary>
		public BaseIPObject Object
		{
			get
			{
				// The OBJECT attribute holds an OBJREF; only its OBName is used to find the
				// object, and anything other than an OBJREF in the first slot gives null.
				ValueList values = componentObject.ValueList("OBJECT");
				if ((values != null) && (values.Count > 0) && (values[0] is OBJREF))
				{
					OBJREF objref = (OBJREF)values[0];
					ComponentObject co = componentObject.LogicalFile.FindObject(objref.OBName);
					if (co != null)
						return DLISUtils.CreateInstance(co);
					return null;
				}
				return null;
			}
		}
	
		/// <summary>
		/// Gets the attribute
		/// </summary>
		public string Attribute
		{
			get
			{
				return componentObject.ValueAsString("ATTRIBUTE");
			}
		}
		#endregion
	}
	#endregion
}
#endregion

#region Data Descriptive Set - Assemblage Of Spec Objs

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	/// <summary>
	/// Base Class for an ASSEMBLAGE-OF-SPEC-OBJS component
	/// </summary>
	[System.Serializable]
	public class Specification : BaseIPObject
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public Specification(ComponentObject componentObject) : base(componentObject) { }
	}

	#region Code

	/// <summary>
	/// CODE object - part of an attribute object
	/// </summary>
	[System.Serializable]
	public class Code : Specification
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public Code(ComponentObject componentObject) : base(componentObject) { }

		#region Public Properties

		/// <summary>
		/// Gets the code
		/// </summary>
		public double CodeObj
		{
			get
			{
				return componentObject.ValueAsDouble("CODE");
			}
		}

		/// <summary>
		/// Gets the identifier
		/// </summary>
		public string Identifier
		{
			get
			{
				return componentObject.ValueAsString("IDENTIFIER");
			}
		}

		/// <summary>
		/// Gets the description of the code
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}

		#endregion
	}
	#endregion

	#region AttributeObject

	/// <summary>
	/// ATTRIBUTE object
	/// </summary>
	[System.Serializable]
	public class AttributeObject : Specification
	{
		private List<Code> codes = null;

		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public AttributeObject(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the attribute Label
		/// </summary>
		public string Label
		{
			get
			{
				return componentObject.ValueAsString("LABEL");
			}
		}

		/// <summary>
		/// Gets the count
		/// </summary>
		public List<int> Count
		{
			get
			{
				return getIntList("COUNT");
			}
		}

		/// <summary>
		/// Gets the Representation code
		/// </summary>
		public List<RepresentationCode> RepresentationCode
		{
			get
			{
				return getRepCodeList("REPRESENTATION-CODE");

			}
		}

		/// <summary>
		/// Gets the units
		/// </summary>
		public List<string> Units
		{
			get
			{
				return getStringList("UNITS");
			}
		}

		/// <summary>
		/// Gets if this attribute object is updatable
		/// </summary>
		public bool Updatable
		{
			get
			{
				return componentObject.ValueAsBoolean("UPDATABLE");
			}
		}

		/// <summary>
		/// Gets Referenced types
		/// </summary>
		public List<string> ReferencedTypes
		{
			get
			{
				return getStringList("REFERENCED-TYPES");
			}
		}

		/// <summary>
		/// Gets codes
		/// </summary>
		public IList<Code> Codes
		{
			get
			{
				// Built lazily and cached; names that cannot be resolved to a Code in the logical
				// file are dropped.
				if (codes == null)
				{
					codes = new List<Code>();
					ValueList values = componentObject.ValueList("CODES");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								Code c = componentObject.LogicalFile.FindCode((OBNAME)o);
								if (c!=null)
								codes.Add(c);
							}
						}
					}
				}
				return codes.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the description of the abttribute object
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}
		#endregion
	}
	#endregion

	#region ObjectType

	/// <summary>
	/// OBJECT-TYPE object
	/// </summary>
	[System.Serializable]
	public class ObjectType : Specification
	{
		private List<AttributeObject> attributes = null;

		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public ObjectType(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the Type
		/// </summary>
		public string Type
		{
			get
			{
				return componentObject.ValueAsString("TYPE");
			}
		}

		/// <summary>
		/// Gets the attributes
		/// </summary>
		public IList<AttributeObject> Attributes
		{
			get
			{
				// Built lazily and cached; only OBNAME entries that resolve to an attribute object
				// are kept, in their stored order.
				if (attributes == null)
				{
					attributes = new List<AttributeObject>();
					ValueList values = componentObject.ValueList("ATTRIBUTES");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								AttributeObject a = componentObject.LogicalFile.FindAttributeObject((OBNAME)o);
								if (a!=null)
								attributes.Add(a);
							}
						}
					}
				}
				return attributes.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the description of the object type
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}
		#endregion
	}
	#endregion

	#region UnitSymbol

	/// <summary>
	/// UNIT-SYMBOL object
	/// </summary>
	[System.Serializable]
	public class UnitSymbol : Specification
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public UnitSymbol(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the unit symbol
		/// </summary>
		public string UnitSymbolObj
		{
			get
			{
				return componentObject.ValueAsString("UNIT-SYMBOL");
			}
		}

		/// <summary>
		/// Gets the unit expression
		/// </summary>
		public string UnitExpression
		{
			get
			{
				return componentObject.ValueAsString("UNIT-EXPRESSION");
			}
		}

		/// <summary>
		/// Gets the unit offset
		/// </summary>
		public double UnitOffset
		{
			get
			{
				return componentObject.ValueAsDouble("UNIT-OFFSET");
			}
		}

		/// <summary>
		/// Gets the description of the unit symbol
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}
		#endregion
	}
	#endregion

	#region RepresentationCodeObject

	/// <summary>
	/// REPRESENTATION-CODE object
	/// </summary>
	[System.Serializable]
	public class RepresentationCodeObject : Specification
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public RepresentationCodeObject(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the representation code
		/// </summary>
		public RepresentationCode Code
		{
			get
			{
				// The integer code is cast straight to the enum, so a value that has no named
				// member still becomes a RepresentationCode holding that number.
				return (RepresentationCode)componentObject.ValueAsInteger("CODE");
			}
		}

		/// <summary>
		/// Gets the symbol
		/// </summary>
		public string Symbol
		{
			get
			{
				return componentObject.ValueAsString("SYMBOL");
			}
		}

		/// <summary>
		/// Gets the description of the code
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}

		#endregion
	}
	#endregion

	#region EFLR

	/// <summary>
	/// EFLR object
	/// </summary>
	[System.Serializable]
	public class EFLR : Specification
	{
		private List<BaseIPObject> objectTypes = null;

		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public EFLR(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the code
		/// </summary>
		public int Code
		{
			get
			{
				return componentObject.ValueAsInteger("CODE");
			}
		}

		/// <summary>
		/// Gets the Type
		/// </summary>
		public string Type
		{
			get
			{
				return componentObject.ValueAsString("TYPE");
			}
		}

		/// <summary>
		/// Gets the object types
		/// </summary>
		public IList<BaseIPObject> ObjectTypes
		{
			get
			{
				// Built lazily and cached; each resolved object is wrapped through
				// DLISUtils.CreateInstance, so the elements can be of any BaseIPObject subtype.
				if (objectTypes == null)
				{
					objectTypes = new List<BaseIPObject>();
					ValueList values = componentObject.ValueList("OBJECT-TYPES");
					if (values!=null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								ComponentObject co = componentObject.LogicalFile.FindObject((OBNAME)o);
								if (co!=null)
								objectTypes.Add(DLISUtils.CreateInstance(co));
							}
						}
					}
				}
				return objectTypes.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the description of the EFLR
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}
		#endregion
	}
	#endregion

	#region IFLR

	/// <summary>
	/// IFLR object
	/// </summary>
	[System.Serializable]
	public class IFLR : Specification
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public IFLR(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the Code
		/// </summary>
		public int Code
		{
			get
			{
				return componentObject.ValueAsInteger("CODE");
			}
		}

		/// <summary>
		/// Gets the Type
		/// </summary>
		public string Type
		{
			get
			{
				return componentObject.ValueAsString("TYPE");
			}
		}

		/// <summary>
		/// Gets the descriptor type
		/// </summary>
		public BaseIPObject DescriptorType
		{
			get
			{
				ValueList values = componentObject.ValueList("DESCRIPTOR-TYPE");
				// Only an OBJREF in the first value is followed; any other type, or an unresolved
				// name, gives null, and the result is not cached.
				if ((values != null) && (values.Count > 0) && (values[0] is OBJREF))
				{
					OBJREF objref = (OBJREF)values[0];
					ComponentObject co = componentObject.LogicalFile.FindObject(objref.OBName);
					if (co != null)
						return DLISUtils.CreateInstance(co);
					return null;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the description of the IFLR
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}
		#endregion
	}
	#endregion

	#region SpecificationObject

	/// <summary>
	/// Object that identifies a particular version of the DLIS specification, 
	/// such as DLIS-5.0.5 Feb 1991
	/// </summary>
	[System.Serializable]
	public class SpecificationObject : Specification
	{
		private List<EFLR> eflrs = null;
		private List<IFLR> iflrs = null;
		private List<RepresentationCodeObject> representations = null;
		private List<UnitSymbol> units = null;

		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public SpecificationObject(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the public version nuber of this object
		/// </summary>
		public string PublicVersion
		{
			get
			{
				return componentObject.ValueAsString("PUBLIC-VERSION");
			}
		}

		/// <summary>
		/// Gets the EFLR's for this object
		/// </summary>
		public IList<EFLR> Eflrs
		{
			get
			{
				// Each of the four lists below is built once on first access and cached;
				// unresolved or non-OBNAME entries are left out.
				if (eflrs == null)
				{
					eflrs = new List<EFLR>();
					ValueList values = componentObject.ValueList("EFLRS");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								EFLR e = componentObject.LogicalFile.FindEFLR((OBNAME)o);
								if (e != null)
								eflrs.Add(e);
							}
						}
					}
				}
				return eflrs.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the count of the number of EFLR's in this specification
		/// </summary>
		public int EflrCount
		{
			get
			{
				// The count goes through Eflrs, so reading it builds the cache if needed and
				// counts only the EFLRs that resolved, not the raw stored values.
				return Eflrs.Count;
			}
		}

		/// <summary>
		/// Gets the IFLR's for this object
		/// </summary>
		public IList<IFLR> Iflrs
		{
			get
			{
				if (iflrs == null)
				{
					iflrs = new List<IFLR>();
					ValueList values = componentObject.ValueList("IFLRS");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								IFLR i = componentObject.LogicalFile.FindIFLR((OBNAME)o);
								if (i != null)
								iflrs.Add(i);
							}
						}
					}
				}
				return iflrs.AsReadOnly();
			}
		 }
		
		/// <summary>
		/// Gets the count of the number of IFLR's in this specification
		/// </summary>
		public int IflrCount
		{
			get
			{
				// Counts the resolved IFLRs, which can be fewer than the stored names.
				return Iflrs.Count;
			}
		}

		/// <summary>
		/// Gets the Representaion Codes for this object
		/// </summary>
		public IList<RepresentationCodeObject> Representations
		{
			get
			{
				if (representations == null)
				{
					representations = new List<RepresentationCodeObject>();
					ValueList values = componentObject.ValueList("REPRESENTATIONS");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								RepresentationCodeObject r = componentObject.LogicalFile.FindRepresentationCodeObject((OBNAME)o);
								if (r != null)
								representations.Add(r);
							}
						}
					}
				}
				return representations.AsReadOnly();
			}
		}
		
		/// <summary>
		/// Gets the count of the number of Representaion Codes
		/// </summary>
		public int RepCodeCount
		{
			get
			{
				// Counts the resolved representation code objects only.
				return Representations.Count;
			}
		}

		/// <summary>
		/// Gets the units for this object
		/// </summary>
		public IList<UnitSymbol> Units
		{
			get
			{
				if (units == null)
				{
					units = new List<UnitSymbol>();
					ValueList values = componentObject.ValueList("UNITS");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								UnitSymbol u = componentObject.LogicalFile.FindUnitSymbol((OBNAME)o);
								if (u != null)
								units.Add(u);
							}
						}
					}
				}
				return units.AsReadOnly();
			 }
		}
		
		/// <summary>
		/// Gets the count of the number of Units
		/// </summary>
		public int UnitCount
		{
			get
			{
				// Counts the resolved unit symbols only.
				return Units.Count;
			}
		}

		/// <summary>
		/// Gets the Description of the specification
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}
		#endregion
	}
	#endregion
}
#endregion

#region Data Descriptive Set - Dictionary

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	/// <summary>
	/// Base class for Dictionary objects
	/// </summary>
	[System.Serializable]
	public class Dictionary : BaseIPObject
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public Dictionary(ComponentObject componentObject) : base(componentObject) { }
	}
	#region Lexicon

	/// <summary>
	/// LEXICON object - used by an IDENTIFIER object
	/// </summary>
	[System.Serializable]
	public class Lexicon : Dictionary
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public Lexicon(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the NAME-PART-TYPE
		/// </summary>
		public string NamePartType
		{
			get
			{
				return componentObject.ValueAsString("NAME-PART-TYPE");
			}
		}

		/// <summary>
		/// Gets the NAME-PART-VALUE
		/// </summary>
		public string NamePartValue
		{
			get
			{
				return componentObject.ValueAsString("NAME-PART-VALUE");
			}
		}

		/// <summary>
		/// Gets the description
		/// </summary>
		public string Description
		{
			get
			{
				return componentObject.ValueAsString("DESCRIPTION");
			}
		}

		/// <summary>
		/// Gets the version
		/// </summary>
		public int Version
		{
			get
			{
				return componentObject.ValueAsInteger("VERSION");
			}
		}
		#endregion
	}
	#endregion

	#region Option

	/// <summary>
	/// OPTION object - used by an IDENTIFIER object
	/// </summary>
	[System.Serializable]
	public class Option : Dictionary
	{
		private List<Code> codes = null;

		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public Option(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the attribute
		/// </summary>
		public string Attribute
		{
			get
			{
				return componentObject.ValueAsString("ATTRIBUTE");
			}
		}

		/// <summary>
		/// Gets the CODES
		/// </summary>
		public IList<Code> Codes
		{
			get
			{
				if (codes == null)
				{
					codes = new List<Code>();
					ValueList values = componentObject.ValueList("CODES");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								// Codes are found through the generic object lookup and wrapped
								// directly as Code, unlike AttributeObject.Codes, which uses
								// FindCode.
								ComponentObject co = componentObject.LogicalFile.FindObject((OBNAME)o);
								if (co != null)
								codes.Add(new Code(co));
							}
						}
					}
				}
				return codes.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the VERSIONS
		/// </summary>
		public IList<int> Versions
		{
			get
			{
				return getIntList("VERSIONS");
			}
		}
		#endregion
	}
	#endregion

	#region Identifier

	/// <summary>
	/// IDENTIFIER object
	/// </summary>
	[System.Serializable]
	public class Identifier : Dictionary
	{
		private List<LongName> longNames = null;
		private List<Option> options = null;

		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public Identifier(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the Type
		/// </summary>
		public string Type
		{
			get
			{
				return componentObject.ValueAsString("TYPE");
			}
		}

		/// <summary>
		/// Gets the IDENTIFIER
		/// </summary>
		public string IdentifierIdentifier
		{
			get
			{
				return componentObject.ValueAsString("IDENTIFIER");
			}
		}

		/// <summary>
		/// Gets the IDENTIFIER'S version
		/// </summary>
		public int IdentifierVersion
		{
			get
			{
				return componentObject.ValueAsInteger("IDENTIFIER-VERSION");
			}
		}

		/// <summary>
		/// Gets the initial description
		/// </summary>
		public string InitialDescription
		{
			get
			{
				return componentObject.ValueAsString("INITIAL-DESCRIPTION");
			}
		}

		/// <summary>
		/// Gets the long names
		/// </summary>
		public IList<LongName> LongNames
		{
			get
			{
				// Built lazily and cached; each resolved object is wrapped as a LongName whether
				// or not it holds long name attributes.
				if (longNames == null)
				{
					longNames = new List<LongName>();
					ValueList values = componentObject.ValueList("LONG-NAMES");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								ComponentObject co = componentObject.LogicalFile.FindObject((OBNAME)o);
								if (co != null)
								longNames.Add(new LongName(co));
							}
						}
					}
				}
				return longNames.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the trademark name
		/// </summary>
		public string TrademarkName
		{
			get
			{
				return componentObject.ValueAsString("TRADEMARK-NAME");
			}
		}
		
		/// <summary>
		/// Gets the generic names
		/// </summary>
		public IList<string> GenericNames
		{
			get
			{
				// The string lists below are rebuilt on every read, and only the wrapper returned
				// is read-only.
				return getStringList("GENERIC-NAMES").AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the OPTIONS
		/// </summary>
		public IList<Option> Options
		{
			get
			{
				if (options == null)
				{
					options = new List<Option>();
					ValueList values = componentObject.ValueList("OPTIONS");
					if (values != null)
					{
						foreach (object o in values)
						{
							if (o is OBNAME)
							{
								// Options are wrapped directly as Option from the generic lookup;
								// unresolved names are skipped.
								ComponentObject co = componentObject.LogicalFile.FindObject((OBNAME)o);
								if (co != null)
								options.Add(new Option(co));
							}
						}
					}
				}
				return options.AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the versions
		/// </summary>
		public IList<int> Versions
		{
			get
			{
				return getIntList("VERSIONS").AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the aliases
		/// </summary>
		public IList<string> Aliases
		{
			get
			{
				return getStringList("ALIASES").AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the alias name spaces
		/// </summary>
		public IList<string> AliasNameSpaces
		{
			get
			{
				return getStringList("ALIAS-NAME-SPACES").AsReadOnly();
			}
		}

		/// <summary>
		/// Gets the aliases versions
		/// </summary>
		public IList<int> AliasVersions
		{
			get
			{
				return getIntList("ALIAS-VERSIONS").AsReadOnly();
			}
		}
		#endregion
	}
	#endregion

	#region BaseDictionary

	/// <summary>
	/// BASE-DICTIONARY object
	/// </summary>
	[System.Serializable]
	public class BaseDictionary : Dictionary
	{
		//Constructors
		/// <summary>
		/// Public Constructor
		/// </summary>
		/// <param name="componentObject"></param>
		public BaseDictionary(ComponentObject componentObject) : base(componentObject) { }
		#region Public Properties

		/// <summary>
		/// Gets the base name
		/// </summary>
		public string BaseName
		{
			get
			{
				return componentObject.ValueAsString("BASE-NAME");
			}
		}

		/// <summary>
		/// Gets the base version
		/// </summary>
		public int BaseVersion
		{
			get
			{
				return componentObject.ValueAsInteger("BASE-VERSION");
			}
		}

		/// <summary>
		/// Gets the current version
		/// </summary>
		public int CurrentVersion
		{
			get
			{
				return componentObject.ValueAsInteger("CURRENT-VERSION");
			}
		}

		#endregion
	}
	#endregion
}
#endregion
