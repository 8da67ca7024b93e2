/*
 * Checks Interpolation, which maps x and y samples onto a grid given by a start, a step and a slot
 * count, and puts the Null marker wherever no value can be given. The cases cover linear and both
 * cubic methods, repeat calls and edge inputs.
 */
using System;
using System.Linq;
using Xunit;

namespace Callemex.Tests
{
    public class InterpolationTests
    {
        /// <summary>
        /// Marks a slot with no result, and as a y value marks a sample to leave out.
        /// </summary>
        private const float Null = -1e35f;

        [Fact]
        public void LinearFillsTheGridBetweenValidSamplesAndNullsElsewhere()
        {
            var linear = new Interpolation(new float[] { 10, 12, 14 }, new[] { 2f, 6f, Null }, 9, 1, 7);

            // The grid runs from 9 to 15. Slot 9 lies before the first sample and slots 10 to 12
            // fall between 2 and 6. From 13 on, each slot touches the null sample at 14.
            Assert.Equal(new[] { Null, 2f, 4f, 6f, Null, Null, Null }, linear.GetInterpolatedPoints(InterpolationMethod.Linear));
        }

        [Fact]
        public void CubicMethodsReproduceACubic()
        {
            var x = new float[] { 0, 1, 2, 3, 4, 5 };
            var y = x.Select(v => v * v * v).ToArray();

            foreach (var method in new[] { InterpolationMethod.NevilleCubicPolynomial, InterpolationMethod.LagrangeCubicPolynomial })
            {
                var expected = Enumerable.Range(0, 11).Select(i => (float)Math.Pow(i * 0.5, 3));
                // Four neighbouring samples of x cubed fix the cubic exactly, so every half step
                // from 0 to 5 matches to the float.
                Assert.Equal(expected, new Interpolation(x, y, 0, 0.5, 11).GetInterpolatedPoints(method));
            }
        }

        [Fact]
        public void ASecondCallGivesTheSameGridAgain()
        {
            var linear = new Interpolation(new float[] { 10, 12, 14 }, new[] { 2f, 6f, 10f }, 10, 1, 5);

            Assert.Equal(new[] { 2f, 4f, 6f, 8f, 10f }, linear.GetInterpolatedPoints(InterpolationMethod.Linear));
            Assert.Equal(new[] { 2f, 4f, 6f, 8f, 10f }, linear.GetInterpolatedPoints(InterpolationMethod.Linear));
        }

        [Fact]
        public void CubicMethodsPassAParabolaThroughExactlyThreePoints()
        {
            foreach (var method in new[] { InterpolationMethod.NevilleCubicPolynomial, InterpolationMethod.LagrangeCubicPolynomial })
            {
                // With only three samples the methods give the parabola x squared, read at 0, 0.5,
                // 1, 1.5 and 2.
                Assert.Equal(new[] { 0f, 0.25f, 1f, 2.25f, 4f }, new Interpolation(new float[] { 0, 1, 2 }, new[] { 0f, 1f, 4f }, 0, 0.5, 5).GetInterpolatedPoints(method));
            }
        }

        [Fact]
        public void AGridEndingBeforeTheFirstPointStaysItsSizeAndNull()
        {
            var x = new float[] { 10, 11, 12, 13 };

            foreach (var method in new[] { InterpolationMethod.NevilleCubicPolynomial, InterpolationMethod.LagrangeCubicPolynomial })
            {
                // The grid 0, 1, 2 ends before x = 10, so all three slots stay null.
                Assert.Equal(new[] { Null, Null, Null }, new Interpolation(x, x, 0, 1, 3).GetInterpolatedPoints(method));
            }
        }

        [Fact]
        public void OnePointLandsInTheNearestSlotAndBadArgumentsAreRefused()
        {
            // The slots are 100, 100.5, 101 and 101.5. Since 101.2 is 0.2 from 101 and 0.3 from
            // 101.5, the 7 goes to the third slot. A zero step and unequal array lengths are
            // refused.
            Assert.Equal(new[] { Null, Null, 7f, Null }, new Interpolation(new[] { 101.2f }, new[] { 7f }, 100, 0.5, 4).GetInterpolatedPoints(InterpolationMethod.NevilleCubicPolynomial));
            Assert.Throws<ArgumentOutOfRangeException>(() => new Interpolation(new[] { 1f }, new[] { 1f }, 0, 0, 4));
            Assert.Throws<ArgumentException>(() => new Interpolation(new[] { 1f, 2f }, new[] { 1f }, 0, 1, 4));
        }
    }
}
