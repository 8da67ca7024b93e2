/*
 * Checks StringUtils field splitting, key lookup, number checks and depth formatting under the
 * invariant culture.
 */
using System.Globalization;
using System.Threading;
using DALDELIO.Common.Utils;
using Xunit;

namespace DALDELIO.Common.Utils.Tests
{
    public class StringUtilsTests
    {
        public StringUtilsTests()
        {
            // Set in the constructor, which runs before each test, so parsing and formatting don't
            // follow the machine's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void SplitsFieldsOneAndZeroBased()
        {
            string[] fields = null;
            short n = 0;
            Assert.Equal(3, StringUtils.SplitFields("a,,c", ",", ref fields, ref n));
            // By default the array is one-based: slot 0 is left empty and the empty middle field
            // is kept.
            Assert.Equal(new[] { "", "a", "", "c" }, fields);

            // The extra true makes the array zero-based.
            StringUtils.SplitFields("a,b", ",", ref fields, ref n, true);
            Assert.Equal(new[] { "a", "b" }, fields);
            Assert.Equal(2, n);
        }

        [Fact]
        public void LooksUpKeyValues()
        {
            // Keys match regardless of case, and a missing key gives an empty string.
            Assert.Equal("2", StringUtils.GetKeyValue("a:1;B:2", "b"));
            Assert.Equal("", StringUtils.GetKeyValue("a:1", "c"));
        }

        [Fact]
        public void ChecksNumbersWrittenWithEitherSeparator()
        {
            double value;
            // A comma is taken as the decimal separator too.
            Assert.True(StringUtils.IsNumeric("12,5", out value));
            Assert.Equal(12.5, value);
            Assert.False(StringUtils.IsNumeric("twelve"));
            Assert.Equal(0, StringUtils.ConvertToDouble("x"));
            Assert.True(StringUtils.ValidateNumericString("3.2", 0, 5));
            Assert.False(StringUtils.ValidateNumericString("6", 0, 5));
        }

        [Fact]
        public void FormatsDepthAndReadsItBack()
        {
            // The unit f adds an apostrophe after two decimals; an unknown unit is appended as
            // given.
            Assert.Equal("1234.50'", StringUtils.FormatDepth(1234.5, "f"));
            Assert.Equal("10.00unknown", StringUtils.FormatDepth(10, "unknown"));
#pragma warning disable CS0618
            // CDoublet reads back the number ahead of a unit suffix; its obsolete warning is
            // silenced for these lines.
            Assert.Equal(1234.5, StringUtils.CDoublet("1234.50'"));
            Assert.Equal(2.5, StringUtils.CDoublet("2.5km"));
#pragma warning restore CS0618
        }
    }
}
