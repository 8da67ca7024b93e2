/*
 * Checks orientation and coordinate arithmetic against hand-worked values: dip rotation between
 * true, apparent and structurally derotated frames; latitude/longitude to UTM and back; the eigen
 * mean of a pole cluster; the azimuth of a point; pad-one azimuth; and trace length. Only the
 * first test needs a database well, because derotation reads structural dip from zone attributes
 * of a pick set. The other tests call static or value-type members directly.
 */
using System;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.Coordinates;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;
using FENVITEC.IP.ImageAnalysis.Data.Statistics;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Units;
using Xunit;

namespace FENVITEC.IP.ImageAnalysis.Data.Tests
{
    /// <summary>
    /// xUnit runs classes in the same named collection one after another, which matters because the
    /// well fixture registers services into process-wide singletons.
    /// </summary>
    [Collection("ImageAnalysisWell")]
    public class OrientationTests
    {
        [Fact]
        public void DipsTurnBetweenTrueAndApparentThroughTheHoleAndAreDerotatedByTheirZone()
        {
            using (var db = new ImageAnalysisWell())
            {
                // The cast to the concrete ImagePickSet gives access to DipTypesToRotate and
                // ZoneSet, which the service interface does not expose.
                var pickSet = (ImagePickSet)ServiceContainer.Instance.GetServiceThrowIfMissing<IImagePickSetService>().CreateImagePickSet(db.Well, "Picks");
                // With the All mode, the bedding type is among the dip types that get rotated.
                pickSet.DipTypesToRotate = new DataTypeFilter(DataTypeFilter.FilterMode.All);
                var bedding = DataTypeFactory.CreateDataType(pickSet, DataTypes.DataTypes.PlanarBedding);
                // Single asserts that a newly created pick set has exactly one zone; its
                // attributes set the structural dip that derotation removes.
                IZone zone = pickSet.ZoneSet.Zones.Single();
                // The four attribute columns are added to the zone set first, and the zone's
                // values are then set under the same names.
                foreach (string name in new[] { StructuralDerotationParameterSet.DipAngleName, StructuralDerotationParameterSet.DipAzimuthName,
                    StructuralDerotationParameterSet.InterpolationMethodName, StructuralDerotationParameterSet.PerformDerotationName })
                    pickSet.ZoneSet.AddAttribute(name);
                // Structure dipping 30 towards 90, applied as one block, with derotation switched
                // on.
                zone.set_Attribute(StructuralDerotationParameterSet.DipAngleName, "30");
                zone.set_Attribute(StructuralDerotationParameterSet.DipAzimuthName, "90");
                zone.set_Attribute(StructuralDerotationParameterSet.InterpolationMethodName, "Block");
                zone.set_Attribute(StructuralDerotationParameterSet.PerformDerotationName, "true");

                // A bed dipping as the structure does lies flat once the structure is taken off.
                var derotated = DipOrientator.ConvertDip(db.Well, null, pickSet, bedding, null,
                    DipOrientator.Orientation.True, DipOrientator.Orientation.Derotated, 1005, 90, 30);
                // The third argument to Assert.Equal is the number of decimal places compared.
                Assert.Equal(0, derotated.Angle, 3);

                // A hole deviated 30 degrees towards 90 crosses a bed dipping 30 towards 270 square
                // on, and sees one dipping 30 towards 90 at 60; a dip turns back as it was.
                double apparentAngle = 0, apparentAzimuth = 0, trueAngle = 0, trueAzimuth = 0;
                // Apparent dip is measured against the hole axis, so a 30-degree deviation cancels
                // a bed dipping 30 the opposite way and adds to one dipping 30 the same way,
                // giving 0 and 60.
                DipOrientator.DipRotate(DipOrientator.RotationDirection.TrueToApparent, 270, 30, 30, 90, ref apparentAngle, ref apparentAzimuth);
                Assert.Equal(0, apparentAngle, 3);
                DipOrientator.DipRotate(DipOrientator.RotationDirection.TrueToApparent, 90, 30, 30, 90, ref apparentAngle, ref apparentAzimuth);
                Assert.Equal(60, apparentAngle, 3);
                // An arbitrary bed at 200/50 checks the round trip; the ref outputs from the
                // earlier calls are simply overwritten.
                DipOrientator.DipRotate(DipOrientator.RotationDirection.TrueToApparent, 200, 50, 30, 90, ref apparentAngle, ref apparentAzimuth);
                // The apparent results go back in azimuth-then-angle order, while the outputs come
                // back angle first.
                DipOrientator.DipRotate(DipOrientator.RotationDirection.ApparentToTrue, apparentAzimuth, apparentAngle, 30, 90, ref trueAngle, ref trueAzimuth);
                Assert.Equal(50, trueAngle, 3);
                Assert.Equal(200, trueAzimuth, 3);
            }
        }

        [Fact]
        public void LatitudeAndLongitudeConvertToUtmAndBack()
        {
            var coordinate = new Coordinate { CoordinateSystem = new LatitudeAndLongitude() };
            // Longitude 3 east and latitude 45: 3 degrees is zone 31's central meridian, and 45
            // north falls in latitude band T (40 to 48).
            coordinate.Set(3, 45);
            // Assigning a new CoordinateSystem converts the stored values, so X and Y then read as
            // easting and northing.
            coordinate.CoordinateSystem = new UTM();
            // On the central meridian of zone 31 the easting is the false easting and the
            // northing the scaled meridian arc of WGS84 to 45 degrees.
            Assert.Equal(500000, coordinate.X, 2);
            Assert.Equal(4982950.40, coordinate.Y, 1);
            Assert.Equal(31, coordinate.UTMLongitudeZone);
            Assert.Equal('T', coordinate.UTMLatitudeZone);

            var utm = new Coordinate { CoordinateSystem = new UTM() };
            // The third argument fixes zone 32 for this easting and northing.
            utm.Set(431000, 6500000, 32);
            utm.CoordinateSystem = new LatitudeAndLongitude();
            // Built only from latitude and longitude, this coordinate has to choose zone 32 again
            // for the round trip to match, which holds because the point lies inside that zone.
            var back = new Coordinate { CoordinateSystem = new LatitudeAndLongitude() };
            back.Set(utm.X, utm.Y);
            back.CoordinateSystem = new UTM();
            Assert.Equal(431000, back.X, 2);
            Assert.Equal(6500000, back.Y, 2);
        }

        [Fact]
        public void ThePrincipalDirectionOfPolesIsTheirEigenMean()
        {
            // Five poles spread symmetrically around the same centre by 0, ±3 and ±2 degrees in
            // both angles, so their principal axis should point at the centre.
            var poles = new[] { 0.0, 3, -3, 2, -2 }.Select(tilt => Point3.FromSphericalCoordinatesDegrees(45 + tilt, 60 - tilt, 1)).ToList();
            var mean = VectorStatistics.EigenMean(poles);
            var expected = Point3.FromSphericalCoordinatesDegrees(45, 60, 1);
            // The absolute value is taken because an eigenvector's sign is arbitrary; a cosine
            // above 0.999 means the two directions are within about 2.6 degrees.
            double cosine = Math.Abs(mean.VectorMean.X * expected.X + mean.VectorMean.Y * expected.Y + mean.VectorMean.Z * expected.Z);
            Assert.True(cosine > 0.999, "The mean is " + cosine + " from the cluster's centre.");
            Assert.Equal(5, mean.NumberOfSamplePoints);
        }

        [Fact]
        public void APoleDueSouthLiesAtAzimuth180()
        {
            double azimuth, inclination, radius;
            // Zero X and negative Y give azimuth 180, so positive Y is north and azimuth is
            // measured from it.
            new Point3(0, -1, 1, 1).ToSphericalGeologicalCoordinatesDegrees(out azimuth, out inclination, out radius);
            Assert.Equal(180, azimuth, 6);
        }

        [Fact]
        public void PadOneOnTheHighSideOfAnOverturnedHoleFacesAwayFromTheHoleAzimuth()
        {
            // The expected 210 is 180 degrees round from the 30 passed first.
            Assert.Equal(210, GeometryFunctions.CalculatePad1Azimuth(30, 120, 0), 6);
        }

        [Fact]
        public void TraceLengthAddsUpRelativeStepsAndReadsPointsInTheirOwnUnits()
        {
            // For a relative trace, Length is 2 from depths 1000 and 2, so the first point's value
            // does not count and only the later steps add up.
            var relative = new Trace { Relative = true };
            relative.Points.Add(new RelativeLocation());
            relative.Points[0].MeasuredDepth.Value = 1000;
            relative.Points.Add(new RelativeLocation());
            relative.Points[1].MeasuredDepth.Value = 2;
            Assert.Equal(2, relative.Length, 6);

            // Two points a foot either side of the axis at one depth lie two feet apart.
            var feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
            var across = new Trace();
            foreach (double bearing in new[] { 0.0, 180 })
            {
                var point = new RelativeLocation();
                point.Distance.Unit = feet;
                point.Distance.Value = 1;
                point.Bearing.Value = bearing;
                across.Points.Add(point);
            }
            // Each point is 1 ft from the axis on opposite bearings, so they are 2 ft apart, which
            // is 0.6096 m: Length comes out in metres whatever unit the points use.
            Assert.Equal(0.6096, across.Length, 6);
        }
    }
}
