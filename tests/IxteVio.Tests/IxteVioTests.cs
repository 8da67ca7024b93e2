/*
 * Exercises IxteVio value types in independent test classes that share no state. The quantity
 * tests cover the text, ordering and equality of series with null markers and unit conversion. The
 * geometry tests cover 2D and 3D points and vectors whose NaN coordinates make them null. The
 * search-constraint tests cover parameters and range values whose equality and hashes ignore order
 * and name case. The remaining tests check the WGS84 UTM EPSG constants, the provider type
 * mapping, exception serialization, typed scalar access and cardinality reuse.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using IxteVio.Carto;
using IxteVio.Carto.Factory;
using IxteVio.Common;
using IxteVio.Data;
using IxteVio.Data.Bulk;
using IxteVio.Event;
using IxteVio.Metamodel;
using IxteVio.Unit;
using Xunit;

namespace IxteVio.Tests
{
    public class QuantityTests
    {
        [Fact]
        public void SeriesTextShowsNullsAndFollowsChangesMadeThroughValues()
        {
            // -999 is the null marker, so that element prints as null, and the unit symbol follows
            // in quotes.
            var series = new FloatQuantitySeries(TestUnit.Ft, new float[] { 1, -999, 2 }, -999);
            Assert.Equal("(1, null, 2) 'ft'", series.ToString());

            // Writing into Values changes the text, so ToString reflects the current array rather
            // than the values at construction.
            series.Values[1] = 7;
            Assert.Equal("(1, 7, 2) 'ft'", series.ToString());
            // A unitless series prints no unit part.
            Assert.Equal("(3)", new FloatQuantitySeries(TestUnit.None, new float[] { 3 }).ToString());
        }

        [Fact]
        public void SeriesWithNaNNullsOrChangedThroughTheirArrayPrintAndCompareByEveryValue()
        {
            // NaN as the marker still prints null, even though NaN never equals itself.
            var floats = new FloatQuantitySeries(TestUnit.Ft, new float[] { 1, float.NaN, 2 }, float.NaN);
            var doubles = new DoubleQuantitySeries(TestUnit.Ft, new double[] { 1, double.NaN, 2 }, double.NaN);
            Assert.Equal("(1, null, 2) 'ft'", floats.ToString());
            Assert.Equal("(1, null, 2) 'ft'", doubles.ToString());
            // The first difference is at index 2, where 2 < 3, giving a negative result; the null
            // positions compare alike.
            Assert.True(floats.CompareTo(new FloatQuantitySeries(TestUnit.Ft, new float[] { 1, float.NaN, 3 }, float.NaN)) < 0);
            Assert.True(doubles.CompareTo(new DoubleQuantitySeries(TestUnit.Ft, new double[] { 1, double.NaN, 3 }, double.NaN)) < 0);
            // Without a marker the series still differ at index 1 (1 against 2), so they are not
            // equal.
            Assert.NotEqual(new FloatQuantitySeries(TestUnit.Ft, new[] { float.NaN, 1f }), new FloatQuantitySeries(TestUnit.Ft, new[] { float.NaN, 2f }));

            // Swapped elements leave the checksum as it was; the text still follows them.
            float[] held = floats.Values;
            // Text is produced once before the array is changed, so the check below shows that
            // later writes are still seen.
            floats.ToString();
            held[0] = 2;
            held[2] = 1;
            Assert.Equal("(2, null, 1) 'ft'", floats.ToString());
            double[] heldDoubles = doubles.Values;
            doubles.ToString();
            // Changing one element is also reflected.
            heldDoubles[0] = 5;
            Assert.Equal("(5, null, 2) 'ft'", doubles.ToString());
        }

        [Fact]
        public void SeriesInConvertibleUnitsCompareByConvertedValues()
        {
            // 0.3048 m and 1 ft are the same length once converted.
            var metres = new DoubleQuantitySeries(TestUnit.M, new[] { 0.3048 });
            var feet = new DoubleQuantitySeries(TestUnit.Ft, new[] { 1.0 });

            Assert.Equal(0, metres.CompareTo(feet));
            Assert.True(metres.Equals(feet));
            // 1 m converts to more than 1 ft, so it compares greater.
            Assert.True(new FloatQuantity(TestUnit.M, 1).CompareTo(new FloatQuantity(TestUnit.Ft, 1)) > 0);
            // GetQuantity returns the stored value in the series' own unit, not a converted one.
            Assert.Equal(0.3048, metres.GetQuantity(0).Value);
        }

        [Fact]
        public void SeriesWithoutConversionSortByMeasurementThenSymbol()
        {
            var metres = new DoubleQuantitySeries(TestUnit.M, new[] { 5.0 });

            // Metres sort before seconds at equal values.
            Assert.True(metres.CompareTo(new DoubleQuantitySeries(TestUnit.S, new[] { 5.0 })) < 0);
            // A unitless series sorts before metres even with the larger value, 9 against 5.
            Assert.Equal(-1, new DoubleQuantitySeries(TestUnit.None, new[] { 9.0 }).CompareTo(metres));
            // The same unit and value with a -1 null marker still compare unequal, and metres
            // without a marker sorts first.
            Assert.Equal(-1, metres.CompareTo(new DoubleQuantitySeries(TestUnit.M, new[] { 5.0 }, -1)));
        }
    }

    public class PointTests
    {
        [Fact]
        public void NullPointsSortLastAndEqualEachOther()
        {
            // A default point is null.
            Assert.True(new Point2d().IsNull);
            // A real point sorts before a null one.
            Assert.Equal(-1, new Point2d(1, 2).CompareTo(new Point2d()));
            // A NaN y makes a point null, and null points are equal with equal hashes whatever
            // their x.
            Assert.Equal(new Point2d(1, double.NaN), new Point2d(5, double.NaN));
            Assert.Equal(new Point2d(1, double.NaN).GetHashCode(), new Point2d(5, double.NaN).GetHashCode());
            // x decides first: 1 < 2 even though 9 > 0 for y.
            Assert.Equal(-1, new Point2d(1, 9).CompareTo(new Point2d(2, 0)));
        }

        [Fact]
        public void VectorsAreEqualOnlyToVectorsWithTheSameAzimuth()
        {
            // The third argument is the azimuth.
            var vector = new Vector2d(1, 2, 90);

            Assert.True(vector.Equals(new Vector2d(1, 2, 90)));
            Assert.False(vector.Equals(new Vector2d(1, 2, 45)));
            // A vector never equals a point at the same coordinates and sorts after it.
            Assert.False(vector.Equals(new Point2d(1, 2)));
            Assert.Equal(1, vector.CompareTo(new Point2d(1, 2)));
            // A NaN azimuth sorts after a real one.
            Assert.Equal(-1, vector.CompareTo(new Vector2d(1, 2, double.NaN)));
        }
    }

    public class SearchConstraintTests
    {
        [Fact]
        public void EqualParametersAndVectorsHashAlikeAndEqualBothWays()
        {
            // Names differing only in case and ranges listed in reverse collapse to one entry, so
            // both equality and hashing ignore case and order.
            var names = new System.Collections.Generic.HashSet<Parameter>
            {
                new Parameter("Scale", new IntRangeParameterValue(new[] { 16383, 32767 })),
                new Parameter("SCALE", new IntRangeParameterValue(new[] { 32767, 16383 })),
            };
            Assert.Single(names);
            // Reversing six strings leaves the hash unchanged.
            string[] words = { "alpha", "beta", "gamma", "delta", "epsilon", "zeta" };
            Assert.Equal(new StringRangeParameterValue(words).GetHashCode(),
                new StringRangeParameterValue(words.Reverse().ToArray()).GetHashCode());

            var flat = new Vector2d(1, 2, 90);
            var steep = new Vector3d(1, 2, 3, 90, 10);
            // Only checks that the comparison gives the same answer from both sides.
            Assert.Equal(steep.Equals(flat), flat.Equals(steep));
            // Vectors with a NaN z that differ in their last argument are still unequal.
            Assert.False(new Vector3d(1, 2, double.NaN, 90, 10).Equals(new Vector3d(1, 2, double.NaN, 90, 20)));
        }

        [Fact]
        public void RangeParameterValuesCheckMembership()
        {
            // The range is stored sorted: {10, 3} becomes {3, 10}; 5 is inside, 11 is outside, and
            // a long 5 is not taken as an int.
            var ints = new IntRangeParameterValue(new[] { 10, 3 });
            Assert.Equal(new[] { 3, 10 }, ints.Range);
            Assert.True(ints.IsInRange(5));
            Assert.False(ints.IsInRange(11));
            Assert.False(ints.IsInRange(5L));
            Assert.Equal(new IntRangeParameterValue(new[] { 3, 10 }), ints);

            var strings = new StringRangeParameterValue(new[] { "a", "b" });
            Assert.True(strings.IsInRange("b"));
            // Null is never in range.
            Assert.False(strings.IsInRange(null));
            Assert.Equal(new StringRangeParameterValue(new[] { "b", "a" }), strings);
            // Duplicates count: {"a", "a"} is not the same range as {"a"}.
            Assert.NotEqual(new StringRangeParameterValue(new[] { "a", "a" }), new StringRangeParameterValue(new[] { "a" }));
        }

        [Fact]
        public void ParametersMatchByNameIgnoringCaseAndByValue()
        {
            ParameterValue range = new IntRangeParameterValue(new[] { 1, 2 });

            // The third argument has no effect on equality; name case and range order are ignored
            // as well.
            Assert.Equal(new Parameter("Scale", range, 8805), new Parameter("SCALE", new IntRangeParameterValue(new[] { 2, 1 })));
            Assert.NotEqual(new Parameter("Scale", range), new Parameter("Scale", new IntRangeParameterValue(new[] { 1, 3 })));
        }
    }

    public class EpsgCodeTests
    {
        [Fact]
        public void Wgs84UtmCodesFollowZoneAndHemisphere()
        {
            // Collects every constant by name through reflection; 120 is 60 zones times two
            // hemispheres.
            var utm = typeof(CommonEPSGCodes).GetFields().Where(f => f.Name.StartsWith("WGS84_UTM_")).ToList();

            Assert.Equal(120, utm.Count);
            foreach (var field in utm)
            {
                string zone = field.Name.Substring("WGS84_UTM_".Length);
                // For example 33N gives 32600 + 33 = 32633 and 33S gives 32733.
                int expected = (zone.EndsWith("N") ? 32600 : 32700) + int.Parse(zone.Substring(0, zone.Length - 1));
                Assert.Equal(expected, (int)field.GetValue(null));
            }
        }
    }

    public class ProviderTests
    {
        [Fact]
        public void EveryProviderTypeMapsToAGalriniaTypeAndBack()
        {
            // Every provider type survives the round trip, but the reverse map is not one to one:
            // BLOB maps back to Object.
            foreach (GalriniaDbType type in Enum.GetValues(typeof(GalriniaDbType)))
                Assert.Equal(type, GalriniaDbParameter.GetGalriniaDbType(GalriniaDbParameter.GetGalriniaTypes(type)));

            Assert.Equal(GalriniaTypes.VARCHAR, GalriniaDbParameter.GetGalriniaTypes(GalriniaDbType.String));
            Assert.Equal(GalriniaDbType.Object, GalriniaDbParameter.GetGalriniaDbType(GalriniaTypes.BLOB));
        }
    }

    public class ErrorTests
    {
        [Fact]
        public void BadKeyKeepsKeyAndDetailsThroughSerialization()
        {
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            // Round-trips the exception through binary serialization to check that its own fields
            // are kept.
            formatter.Serialize(stream, new BadKeyException("EPSG:x", "not a number"));
            stream.Position = 0;

            var copy = (BadKeyException)formatter.Deserialize(stream);

            Assert.Equal("EPSG:x", copy.BadKey);
            // Details combines the key and the given text, while Message stays fixed.
            Assert.Equal("The key 'EPSG:x' contains an error: not a number", copy.Details);
            Assert.Equal("Invalid coordinate system key.", copy.Message);
        }

        [Fact]
        public void WrongTypedOrUnknownValuesThrow()
        {
            Assert.Equal(5, new ScalarData(5).IntegerValue);
            // An integer scalar is not converted on request for a float; it throws.
            Assert.Throws<BulkException>(() => new ScalarData(5).FloatValue);
            // 99 is not a defined attribute type.
            Assert.Throws<GalriniaRuntimeException>(() => CommonGISAttributes.TypeForGISAttributeEnum((GISAttributeTypes)99));
            Assert.Equal("Color", CommonGISAttributes.LINE_COLOR.AttributeType.Name);
        }

        [Fact]
        public void CardinalityReusesTheCommonInstances()
        {
            // A negative minimum is treated as zero and a negative maximum with minimum 1 yields
            // the shared one-or-more instance; (2, -5) builds a new instance that keeps -5.
            Assert.Same(Cardinality.ZERO_OR_ONE, Cardinality.GetCardinality(-3, 1));
            Assert.Same(Cardinality.ONE_OR_MORE, Cardinality.GetCardinality(1, -7));
            Assert.Equal(-5, Cardinality.GetCardinality(2, -5).MaxValue);
        }
    }
}
