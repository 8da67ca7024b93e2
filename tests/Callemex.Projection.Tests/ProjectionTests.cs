/*
 * Tests the projection managers against a RealProxy standing in for the projection service
 * contract. Each call is recorded with its method name and arguments, and a point collection comes
 * back shifted 1000 in X. The tests check how many calls are made, with which coordinate system
 * codes and units, how large lists are split, and that results return in input order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Callemex;
using Callemex.Geometry;
using Callemex.Projection;
using Callemex.ServiceModel.Contracts.Service;
using Xunit;

namespace Callemex.Projection.Tests
{
    /// <summary>
    /// Records the calls made to the projection service; a call with points gives them back
    /// moved 1000 east, so each result can be told from its input.
    /// </summary>
    public class RecordingProjectionService : RealProxy
    {
        public RecordingProjectionService()
            : base(typeof(IProjectionService))
        {
        }

        public List<IMethodCallMessage> Calls { get; } = new List<IMethodCallMessage>();

        public IProjectionService Service
        {
            get { return (IProjectionService)GetTransparentProxy(); }
        }

        /// <summary>
        /// Returns the first Collection&lt;Point2D&gt; argument with each X plus 1000, or null for
        /// a call that has none, and gives back no out arguments.
        /// </summary>
        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            Calls.Add(call);
            var points = call.Args.OfType<Collection<Point2D>>().FirstOrDefault();
            object result = points == null ? null : new Collection<Point2D>(points.Select(p => new Point2D(p.X + 1000, p.Y)).ToList());
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    public class ProjectionTests
    {
        private static Collection<Point2D> Points(int count)
        {
            // Point i is (i, -i), so a shifted result shows which input it came from.
            return new Collection<Point2D>(Enumerable.Range(0, count).Select(i => new Point2D(i, -i)).ToList());
        }

        [Fact]
        public void ProjectPointsGoToTheServiceInSlicesOfTheProjectSystem()
        {
            var service = new RecordingProjectionService();
            var manager = new ProjectionManager("PROJECT", DistanceUnit.Meters, service.Service);

            var result = manager.ProjectLatLongToXY(Points(4500));

            // The 4500 points go out as argument 1 in slices of at most 2000: 2000, 2000 and the
            // remaining 500.
            Assert.Equal(new[] { 2000, 2000, 500 }, service.Calls.Select(c => ((Collection<Point2D>)c.Args[1]).Count));
            Assert.All(service.Calls, c => Assert.Equal(new object[] { "ProjectLatLongToXYWithSpecifiedUnit", "PROJECT", DistanceUnit.Meters },
                new[] { c.MethodName, c.Args[0], c.Args[2] }));
            // The slice results are joined back in order, so point i ends up at (i + 1000, -i).
            Assert.Equal(Enumerable.Range(0, 4500).Select(i => new Point2D(i + 1000, -i)), result);
        }

        [Fact]
        public void ConversionGoesFromTheExternalSystemToTheProjectAndBack()
        {
            var service = new RecordingProjectionService();
            var conversion = new CoordinateConversionManager(new ProjectionManager("PROJECT", DistanceUnit.Meters, service.Service))
            {
                ExternalCRSGCCode = "EXTERNAL"
            };
            var shifts = new Collection<string> { "SHIFT" };

            var toProject = conversion.ConvertToProject(Points(3), shifts, PointStyle.LatLong, PointStyle.XY);
            conversion.ConvertToExternal(toProject, shifts);

            Assert.Equal(new[] { "ConvertLatLongToXYWithSpecifiedUnit", "ConvertXYToXYWithSpecifiedUnit" }, service.Calls.Select(c => c.MethodName));
            // Argument 3 holds the points and is skipped. The lat/long to XY call takes the
            // external code, the project code, the shifts and the project unit.
            Assert.Equal(new object[] { "EXTERNAL", "PROJECT", shifts, DistanceUnit.Meters }, service.Calls[0].Args.Where((a, i) => i != 3));
            // The way back passes the two systems in reverse order and adds Feet as a second unit
            // after the project's Meters.
            Assert.Equal(new object[] { "PROJECT", "EXTERNAL", shifts, DistanceUnit.Meters, DistanceUnit.Feet }, service.Calls[1].Args.Where((a, i) => i != 3));
            Assert.Equal(new Point2D(1001, -1), toProject[1]);
        }

        [Fact]
        public void SameSystemStyleAndUnitNeedNoConversion()
        {
            var service = new RecordingProjectionService();
            var conversion = new CoordinateConversionManager(new ProjectionManager("PROJECT", DistanceUnit.Feet, service.Service))
            {
                ExternalCRSGCCode = "PROJECT"
            };
            var points = Points(2);

            // With the external code equal to the project code and no styles given, the same
            // points come back and no call reaches the service.
            Assert.Equal(points, conversion.ConvertToProject(points, null));
            Assert.Empty(service.Calls);
        }
    }
}
