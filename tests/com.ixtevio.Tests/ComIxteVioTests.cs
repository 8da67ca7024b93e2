/*
 * Tests for the managed wrappers around a native devkit. With no devkit running, calls that need
 * it throw DevkitUnavailableException, while column type mapping, event dispatch, numeric ranges,
 * points and dates are expected to work in the test run.
 */
using System;
using com.ixtevio;
using Xunit;

namespace com.ixtevio.Tests
{
    /// <summary>
    /// Both licence check-out and check-in need the daemon and throw without it.
    /// </summary>
    public class LicenceTests
    {
        [Fact]
        public void LicenceCheckOutIsRefusedWithoutTheDaemon()
        {
            var licences = new LicenseServiceClass();

            Assert.Throws<DevkitUnavailableException>(() => licences.checkOutLicense("user", "feature"));
            Assert.Throws<DevkitUnavailableException>(() => licences.checkInLicense("user", "feature"));
        }
    }

    public class ListenerTests
    {
        [Fact]
        public void FiredEventsReachEverySubscribedHandlerUntilRemoved()
        {
            var listener = new GridSelectionEventListener();
            var sent = new GridSelectionEvent();
            GridSelectionEvent first = null, second = null;
            // The handler is kept in a variable so that the same delegate instance can be removed
            // later.
            GridSelectionDelegate firstHandler = e => first = e;
            listener.OnReceivedGridSelectionEvent += firstHandler;
            listener.OnReceivedGridSelectionEvent += e => second = e;

            listener.fireGridSelectionEvent(sent);
            Assert.Same(sent, first);
            Assert.Same(sent, second);

            first = null;
            listener.OnReceivedGridSelectionEvent -= firstHandler;
            listener.fireGridSelectionEvent(sent);
            // The removed handler no longer runs on the next fire.
            Assert.Null(first);
            listener.Dispose();
        }
    }

    public class WrapperTests
    {
        [Fact]
        public void ColumnTypesMapToNativeAndBack()
        {
            // Every enum member must survive the trip to the native type and back.
            foreach (ColumnType type in Enum.GetValues(typeof(ColumnType)))
                Assert.Equal(type, ResultSetUtilities.getManagedColumnType(ResultSetUtilities.getUnmanagedColumnType(type)));

            // The native integer type maps to the long column type.
            Assert.Equal(ColumnType.CT_TYPE_LONG, ResultSetUtilities.getManagedColumnType(galrinia_ColumnType.ColumnType.GALRINIA_INT));
            // Assert.Throws demands exactly System.Exception, so an out-of-range value must throw
            // that type and not a subclass.
            Assert.Throws<Exception>(() => ResultSetUtilities.getUnmanagedColumnType((ColumnType)99));
        }

        [Fact]
        public void WellPathTypesReachTheDevkitAndUnknownOnesAreRejected()
        {
            var bore = new WellBore();

            Assert.Throws<DevkitUnavailableException>(() => bore.getPathWithDefaultPathType());
            Assert.Throws<DevkitUnavailableException>(() => bore.getPath(IWellBore.PathType.GALRINIA_DX_DY_TVD));
            Assert.Throws<Exception>(() => bore.getPath((IWellBore.PathType)99));
        }

        [Fact]
        public void NumericRangeCountsPointsRoundingHalvesToEven()
        {
            // The expected counts fit span / step + 1 rounded half to even: 10 / 2.5 + 1 = 5, and
            // 3 / 2 + 1 = 2.5 rounds to 2.
            Assert.Equal(5f, new NumericRange(0, 10, 2.5f).count);
            Assert.Equal(2f, new NumericRange(0, 3, 2).count);
        }

        [Fact]
        public void PointsAndDatesKeepTheirValuesInTheNativeRecord()
        {
            var point = new Point2d { x = 1.5, y = -2 };
            Assert.Equal(1.5, point.x);
            Assert.Equal(-2, point.y);
            point.Dispose();

            var dates = new DateClass();
            Date date = dates.fromString("2002-05-19 10:41:00 CST");
            // The date parts are years since 1900 and a zero-based month, so 2002 gives 102 and
            // May gives 4.
            Assert.Equal(102, date.getYear());
            Assert.Equal(4, date.getMonth());
            Assert.Equal(19, date.getDay());
            Assert.Equal(10, date.getHour());
            // An empty string parses to the null date instead of throwing.
            Assert.True(dates.fromString("").isNullDate());
            Assert.False(dates.getCurrentDate().isNullDate());
        }

        [Fact]
        public void DisposingTwiceLeavesLaterPointsIntact()
        {
            new Point2d { x = 0 }.Dispose();
            var disposed = new Point2d();
            disposed.Dispose();
            var live = new Point2d { x = 1.5 };
            // A second Dispose of a point that is already disposed must not disturb the point
            // created between the two calls, nor the next one.
            disposed.Dispose();
            var next = new Point2d { x = 7 };

            Assert.Equal(1.5, live.x);
            live.Dispose();
            next.Dispose();
        }
    }
}
