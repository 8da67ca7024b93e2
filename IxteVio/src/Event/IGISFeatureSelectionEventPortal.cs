/*
 * Defines a portal for sharing selections of GIS features. Callers first build point, line-string
 * and polygon features from geometry. They then group the features into layers of a single
 * geometry kind and publish the layers with SendGISFeatureSelectionEvent. Listeners added with
 * AddGISFeatureSelectionEventHandler are registered together with a coordinate reference system.
 * The portal also inherits a principal and spatial-conversion-failure listeners from its two base
 * interfaces.
 */
using System.Collections.Generic;

using IxteVio.Data.Spatial;
using IxteVio.Carto;

namespace IxteVio.Event
{
    /// <summary>
    /// Combines the user portal's principal with the spatial portal's conversion-failure listeners,
    /// so one implementing object serves both roles.
    /// </summary>
    public interface IGISFeatureSelectionEventPortal : IUserEventPortal, ISpatialEventPortal
    {
        /// <summary>
        /// Registers the handler together with a coordinate reference system. RemoveEventHandler
        /// later takes only the handler.
        /// </summary>
        void AddGISFeatureSelectionEventHandler(
                        GISFeatureSelectionEventHandler h,
                        ICoordinateReferenceSystem cs);

        /// <summary>
        /// The two-argument feature factories differ from their overloads only in leaving out the
        /// per-feature attribute dictionary.
        /// </summary>
        IPointFeature CreatePointFeature(
                        string name,
                        IMultiPoint points);

        /// <summary>
        /// featureAttributes is keyed by string, like the featureAttributeDefs dictionary the layer
        /// factories take, which maps each name to a GISAttributeTypes value.
        /// </summary>
        IPointFeature CreatePointFeature(
                        string name,
                        IMultiPoint points,
                        IDictionary<string, object> featureAttributes);

        /// <summary>
        /// Accepts only IPointFeature[], so each layer holds a single geometry kind; line strings
        /// and polygons have their own layer factories.
        /// </summary>
        IPointLayer CreatePointLayer(
                        string name,
                        IPointFeature[] features);

        /// <summary>
        /// Types and values are kept in separate name-keyed dictionaries. layerAttributeDefs gives
        /// each layer attribute's GISAttributeTypes and layerAttributes its values, while
        /// featureAttributeDefs gives the types of the attributes the features carry.
        /// </summary>
        IPointLayer CreatePointLayer(
                        string name,
                        IPointFeature[] features,
                        IDictionary<string, GISAttributeTypes> layerAttributeDefs,
                        IDictionary<string, GISAttributeTypes> featureAttributeDefs,
                        IDictionary<string, object> layerAttributes);

        /// <summary>
        /// Follows the point pattern but takes an IMultiLineString, so one feature can hold several
        /// line strings.
        /// </summary>
        ILineStringFeature CreateLineStringFeature(
                        string name,
                        IMultiLineString lineStrings);

        ILineStringFeature CreateLineStringFeature(
                        string name,
                        IMultiLineString lineStrings,
                        IDictionary<string, object> featureAttributes);

        /// <summary>
        /// Accepts only line-string features, mirroring the point-layer factories.
        /// </summary>
        ILineStringLayer CreateLineStringLayer(
                        string name,
                        ILineStringFeature[] features);

        ILineStringLayer CreateLineStringLayer(
                        string name,
                        ILineStringFeature[] features,
                        IDictionary<string, GISAttributeTypes> layerAttributeDefs,
                        IDictionary<string, GISAttributeTypes> featureAttributeDefs,
                        IDictionary<string, object> layerAttributes);

        /// <summary>
        /// Takes an IMultiPolygon, so one feature can hold several polygons.
        /// </summary>
        IPolygonFeature CreatePolygonFeature(
                        string name,
                        IMultiPolygon polygons);

        IPolygonFeature CreatePolygonFeature(
                        string name,
                        IMultiPolygon polygons,
                        IDictionary<string, object> featureAttributes);

        /// <summary>
        /// Accepts only polygon features, mirroring the point-layer factories.
        /// </summary>
        IPolygonLayer CreatePolygonLayer(
                        string name,
                        IPolygonFeature[] features);

        IPolygonLayer CreatePolygonLayer(
                        string name,
                        IPolygonFeature[] features,
                        IDictionary<string, GISAttributeTypes> layerAttributeDefs,
                        IDictionary<string, GISAttributeTypes> featureAttributeDefs,
                        IDictionary<string, object> layerAttributes);

        /// <summary>
        /// Publishes one selection that can mix all three layer kinds, each in its own typed array,
        /// with senderId and metadata passed as plain strings.
        /// </summary>
        void SendGISFeatureSelectionEvent(
                        string senderId,
                        string metadata,
                        IPolygonLayer[] polygonLayers,
                        ILineStringLayer[] lineStringLayers,
                        IPointLayer[] pointLayers);

        /// <summary>
        /// Shares its name with the removal methods of the other portals and is told apart from
        /// them by the delegate type, so a class implementing several portals has one overload per
        /// handler type.
        /// </summary>
        void RemoveEventHandler(
                        GISFeatureSelectionEventHandler l);
    }
}
