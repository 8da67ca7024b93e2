/*
 * Checks IniFile writing and reading one value by section and key in a temp file, which the
 * finally block deletes even when an assert fails. It also checks SetFileReader's parsing of a
 * bounds line, which succeeds only with five numeric comma-separated fields, and that its
 * constructor refuses a missing file.
 */
using System;
using System.IO;
using Callemex.Configuration;
using Callemex.IO;
using Xunit;

namespace Callemex.Tests
{
    public class ConfigurationTests
    {
        [WindowsFact]
        public void IniFileWritesAndReadsValuesBySectionAndKey()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                var ini = new IniFile(path);
                Assert.True(ini.IniWriteValue("Display", "Color", "Red"));
                Assert.Equal("Red", ini.IniReadValue("Display", "Color"));
                Assert.Equal(string.Empty, ini.IniReadValue("Display", "Missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SetFileBoundsListYBeforeX()
        {
            int flag;
            double minX, maxX, minY, maxY;

            Assert.True(SetFileReader.ParseBounds("1,0.5,9.5,2,8", out flag, out minX, out maxX, out minY, out maxY));
            // The flag comes first, then the Y range, then the X range: 0.5 and 9.5 land in minY
            // and maxY, while 2 and 8 land in minX and maxX.
            Assert.Equal(new[] { 1, 2, 8, 0.5, 9.5 }, new[] { flag, minX, maxX, minY, maxY });
            Assert.False(SetFileReader.ParseBounds("1,0.5,9.5,2", out flag, out minX, out maxX, out minY, out maxY));
            Assert.False(SetFileReader.ParseBounds("1,0.5,x,2,8", out flag, out minX, out maxX, out minY, out maxY));
            Assert.Throws<FileNotFoundException>(() => new SetFileReader(Path.Combine(Path.GetTempPath(), "missing.set")));
        }
    }
}
