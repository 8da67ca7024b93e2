/*
 * Gathers what the point, line-string and polygon layers share: a name, feature names, a
 * coordinate reference system, name-keyed attribute types for the layer and its features, and the
 * layer's attribute values.
 */
using System.Collections.Generic;

namespace IxteVio.Event
{
    public interface ILayer
    {
        string Name
        {
            get;
        }

        string[] FeatureNames
        {
            get;
        }

        Carto.ICoordinateReferenceSystem CoordinateReferenceSystem
        {
            get;
        }

        IDictionary<string, GISAttributeTypes> LayerAttributeDefinitions
        {
            get;
        }

        IDictionary<string, GISAttributeTypes> FeatureAttributeDefinitions
        {
            get;
        }

        IDictionary<string, object> LayerAttributes
        {
            get;
        }
    }
}
