using System;

using System.Drawing;

using IxteVio.Common;

namespace IxteVio.Event
{
    /// <summary>
    /// A singleton representation of all defined common GIS attributes.
    /// </summary>
    public sealed class CommonGISAttributes
    {
        /// <summary>
        /// Attributes are created once as static instances. The private constructor stops callers
        /// from adding new ones.
        /// </summary>
        private static readonly CommonGISAttributes s_LineColor =
                new CommonGISAttributes(
                        "LineColor", GISAttributeTypes.COLOR,
                        "Specifies the color and opacity of the line used to render a LineStringFeature or PolygonFeature.");

        private static readonly CommonGISAttributes s_FillColor =
                new CommonGISAttributes(
                        "FillColor", GISAttributeTypes.COLOR,
                        "Specifies the color and opacity of the PolygonFeature fill.");

        private static readonly CommonGISAttributes s_LineWidth =
                new CommonGISAttributes(
                        "LineWidth", GISAttributeTypes.INTEGER,
                        "The width in pixels of the line used to render a LineStringFeature or PolygonFeature.");

        private static readonly CommonGISAttributes s_LineStyle =
                new CommonGISAttributes(
                        "LineStyle", GISAttributeTypes.STRING,
                        "The line style used to render a LineStringFeature or PolygonFeature. " + 
                        "Expected values should be one of \"SOLID\", \"DOTTED\", or \"DASHED\".");

        private static readonly CommonGISAttributes s_PointSymbolSize =
                new CommonGISAttributes(
                        "PointSymbolSize", GISAttributeTypes.INTEGER,
                        "The size in pixels of the symbol used to render a PointFeature.");

        private static readonly CommonGISAttributes s_PointSymbolColor =
                new CommonGISAttributes(
                        "PointSymbolColor", GISAttributeTypes.COLOR,
                        "Specifies the color and opacity of the symbol used to render a PointFeature.");


        private string m_attributeName;
        private Type m_attributeType;
        private GISAttributeTypes m_attributeEnumType;
        private string m_attributeDescription;

        /// <summary>
        /// The LineColor GIS attribute.
        /// </summary>
        public static CommonGISAttributes LINE_COLOR
        {
            get
            {
                return s_LineColor;
            }
        }

        /// <summary>
        /// The FillColor GIS attribute.
        /// </summary>
        public static CommonGISAttributes FILL_COLOR
        {
            get
            {
                return s_FillColor;
            }
        }

        /// <summary>
        /// The LineWidth GIS attribute.
        /// </summary>
        public static CommonGISAttributes LINE_WIDTH
        {
            get
            {
                return s_LineWidth;
            }
        }

        /// <summary>
        /// The LineStyle GIS attribute.
        /// </summary>
        public static CommonGISAttributes LINE_STYLE
        {
            get
            {
                return s_LineStyle;
            }
        }

        /// <summary>
        /// The PointSymbolSize GIS attribute.
        /// </summary>
        public static CommonGISAttributes POINT_SYMBOL_SIZE
        {
            get
            {
                return s_PointSymbolSize;
            }
        }

        /// <summary>
        /// The PointSymbolColor GIS attribute.
        /// </summary>
        public static CommonGISAttributes POINT_SYMBOL_COLOR
        {
            get
            {
                return s_PointSymbolColor;
            }
        }


        /// <summary>
        /// Convenience method to obtain the natural type for a given type of
        /// IxteVio.Event.GISAttributeTypes.
        /// 
        /// Should be synchronized with the details of the GISAttributeTypes
        /// enumeration.
        /// </summary>
        /// <param name="type">
        /// IxteVio.Event.GISAttributeTypes to match.
        /// </param>
        /// <returns>
        /// Natural type of a IxteVio.Event.GISAttribute.
        /// </returns>
        public static Type TypeForGISAttributeEnum(
                    GISAttributeTypes type)
        {
            // Every GISAttributeTypes value must have a case here. The constructor calls this
            // method during static initialisation, so an unmapped value used there would make the
            // class fail to load.
            switch (type)
            {
                case GISAttributeTypes.COLOR:
                    return typeof(Color);
                case GISAttributeTypes.DOUBLE:
                    return typeof(double);
                case GISAttributeTypes.FLOAT:
                    return typeof(float);
                case GISAttributeTypes.INTEGER:
                    return typeof(int);
                case GISAttributeTypes.STRING:
                    return typeof(string);
                case GISAttributeTypes.TIMESTAMP:
                    return typeof(DateTime);
                default:
                    // This is reached for any enum value that has no mapping above.
                    throw new GalriniaRuntimeException(
                            "Unexpected GISAttributeTypes enum value '" + type + "'",
                            "A new value must have been added to the GISAttributeTypes" +
                            " enum without updating the CommonGISAttributes.TypeForGISAttributeEnum" +
                            " method.");
            }
        }


        /// <summary>
        /// Creates a common GIS attribute with the given name, type and
        /// description.
        /// </summary>
        /// <param name="attributeEnumType">
        /// The attribute type.
        /// </param>
        /// <param name="attributeName">
        /// The attribute name.
        /// </param>
        /// <param name="attributeDescription">
        /// The attribute description.
        /// </param>
        private CommonGISAttributes(
                    string attributeName,
                    GISAttributeTypes attributeEnumType,
                    string attributeDescription)
        {
            this.m_attributeName = attributeName;
            // The .NET type is resolved once at construction, so AttributeType and
            // AttributeEnumType always agree.
            this.m_attributeType = TypeForGISAttributeEnum(attributeEnumType);
            this.m_attributeEnumType = attributeEnumType;
            this.m_attributeDescription = attributeDescription;
        }

        /// <summary>
        /// The attribute name.
        /// </summary>
        public string AttributeName
        {
            get
            {
                return m_attributeName;
            }
        }

        /// <summary>
        /// Attribute type of the element returned as a .NET Type object.
        /// </summary>
        public Type AttributeType
        {
            get
            {
                return m_attributeType;
            }
        }

        /// <summary>
        /// Attribute type of the element as an enumerated value.
        /// </summary>
        public GISAttributeTypes AttributeEnumType
        {
            get
            {
                return m_attributeEnumType;
            }
        }

        /// <summary>
        /// The Attribute description.
        /// </summary>
        public string AttributeDescription
        {
            get
            {
                return m_attributeDescription;
            }
        }
    }
}
