/*
 * Checks reading and writing of the project version text file. It covers the full format, which
 * has a version line and a DbSchema XML line, and the bare one-line format written for 2015. It
 * also checks that a missing file reads as Legacy, that malformed files raise InvalidDataException
 * and that bad arguments are refused. Each instance creates its own random temporary directory in
 * the constructor and deletes it in Dispose.
 */
using System;
using System.IO;
using GARRALIN.KingdomProjectInfo;
using Xunit;

public class KingdomVersionManagerTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// This helper hides System.IO.File inside the class, so file calls below use the full name.
    /// </summary>
    private string File(string name) => Path.Combine(dir, name);

    public KingdomVersionManagerTests() => Directory.CreateDirectory(dir);
    public void Dispose() => Directory.Delete(dir, true);

    [Fact]
    public void WrittenVersionFileReadsBackWithSchemaAndThisToolkitVersion()
    {
        var path = File("version.txt");
        KingdomVersionManager.WriteVersionText(path, new KingdomVersions { KingdomProjectDbSchema = KingdomVersions.Kingdom2021 });

        var lines = System.IO.File.ReadAllLines(path);
        // The first line and the DbSchema element on the fourth line both carry the version
        // written for Kingdom2021.
        Assert.Equal("9.1080.0.43", lines[0]);
        Assert.Equal("<DbSchema>9.1080.0.43</DbSchema>", lines[3]);

        var read = KingdomVersionManager.GetKingdomVersions(path);
        Assert.Equal(KingdomVersions.Kingdom2021, read.KingdomProjectDbSchema);
        // Only the schema was set, yet the TKS version reads back as Latest.
        Assert.Equal(KingdomVersions.Latest, read.KingdomProjectTKSVersion);
    }

    [Fact]
    public void Version2015FileIsABareLineGivingBothVersions()
    {
        var path = File("version.txt");
        KingdomVersionManager.WriteVersionText2015(path);

        var read = KingdomVersionManager.GetKingdomVersions(path);
        Assert.Equal(new Version(9, 0, 0, 0), read.KingdomProjectDbSchema);
        Assert.Equal(new Version(9, 0, 0, 0), read.KingdomProjectTKSVersion);
    }

    [Fact]
    public void MissingFileIsLegacyAndMalformedFileIsRejected()
    {
        // A missing file is not an error; it reads as the Legacy schema.
        Assert.Equal(KingdomVersions.Legacy, KingdomVersionManager.GetKingdomVersions(File("none.txt")).KingdomProjectDbSchema);

        var twoLines = File("two.txt");
        // Two lines without the XML part are rejected, and the message names the file.
        System.IO.File.WriteAllLines(twoLines, new[] { "9.0.0.0", "no xml here" });
        var e = Assert.Throws<InvalidDataException>(() => KingdomVersionManager.GetKingdomVersions(twoLines));
        Assert.Contains(twoLines, e.Message);

        var badVersion = File("bad.txt");
        // A line that does not parse as a version is rejected too.
        System.IO.File.WriteAllText(badVersion, "nine");
        Assert.Throws<InvalidDataException>(() => KingdomVersionManager.GetKingdomVersions(badVersion));
    }

    [Fact]
    public void WriteRefusesNullOrLegacySchema()
    {
        Assert.Throws<ArgumentNullException>(() => KingdomVersionManager.WriteVersionText(File("v.txt"), null));
        // Null versions throw ArgumentNullException, and a KingdomVersions with no schema set
        // throws ArgumentException.
        Assert.Throws<ArgumentException>(() => KingdomVersionManager.WriteVersionText(File("v.txt"), new KingdomVersions()));
    }
}
