/*
 * Declares a named feature with a coordinate reference system and a string-keyed dictionary of
 * attribute values.
 */
using System;
using System.Collections.Generic;

using IxteVio.Carto;

namespace IxteVio.Event
{
    public interface IFeature
    {
        String Name { get; }
        ICoordinateReferenceSystem CoordinateReferenceSystem { get; }
        IDictionary<String, Object> FeatureAttributes { get; }
    }
}
