/*
 * Builds small SEG-Y and navigation files in a temporary folder and checks the SEG-Y project model
 * around them. Covered are a survey, line, version and data type tree saved and reloaded with its
 * traces, templates saved and removed, header fields guessed for a file without a template, UKOOA
 * and delimited navigation reading, and a gather index over pre-stack traces. Each test gets its
 * own folder, deleted in Dispose, with a project subfolder as the project root.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Callemex;
using Callemex.Collections;
using Callemex.Geometry;
using Callemex.Segy;
using Callemex.Segy.Geometry;
using Callemex.Segy.SegyNavigationFiles;
using Callemex.Segy.Template;
using Xunit;

public class SegyTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "segy-" + Guid.NewGuid().ToString("N"));

    public SegyTests()
    {
        Directory.CreateDirectory(Path.Combine(_folder, "project"));
    }

    public void Dispose()
    {
        Directory.Delete(_folder, true);
    }

    private string ProjectRoot => Path.Combine(_folder, "project");

    /// <summary>
    /// Writes value big-endian into size bytes at offset, most significant byte first, and drops
    /// bits that do not fit. For size 2, 2000 becomes 0x07 then 0xD0.
    /// </summary>
    private static void Put(byte[] bytes, int offset, int value, int size)
    {
        for (var i = 0; i < size; i++)
        {
            bytes[offset + i] = (byte)(value >> (8 * (size - 1 - i)));
        }
    }

    /// <summary>
    /// A big-endian SEG-Y file with an EBCDIC text header, IEEE samples worth trace * 100 +
    /// sample, shot points 101, 101, 102, 102... and X stepping by 25.
    /// </summary>
    private string WriteSegy(string name, int traces, int shotpointAt, int xAt)
    {
        var path = Path.Combine(_folder, name);
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            // A 3200-byte text header of one repeated byte comes first, then the 400-byte binary
            // header. At offsets 16, 20 and 24 it holds a sample interval of 2000, 4 samples per
            // trace and format code 5 (IEEE float), where the SEG-Y layout places them.
            writer.Write(Enumerable.Repeat((byte)0x40, 3200).ToArray());
            var binary = new byte[400];
            Put(binary, 16, 2000, 2);
            Put(binary, 20, 4, 2);
            Put(binary, 24, 5, 2);
            writer.Write(binary);
            for (var t = 0; t < traces; t++)
            {
                var header = new byte[240];
                // Each 240-byte trace header gets a trace number counted from 1, a CDP number of
                // 200 + t, and 4 samples at offset 114. Shot point and X go at the offsets the
                // caller picks, with Y 6000000 right after X.
                Put(header, 0, t + 1, 4);
                Put(header, 20, 200 + t, 4);
                Put(header, 114, 4, 2);
                Put(header, shotpointAt, 101 + (t / 2), 4);
                Put(header, xAt, 500000 + (25 * t), 4);
                Put(header, xAt + 4, 6000000, 4);
                writer.Write(header);
                for (var s = 0; s < 4; s++)
                {
                    // The bytes are reversed from BitConverter's order on a little-endian machine
                    // to make a big-endian float, so trace 4 holds 400, 401, 402 and 403.
                    writer.Write(BitConverter.GetBytes((float)((t * 100) + s)).Reverse().ToArray());
                }
            }
        }

        return path;
    }

    [Fact]
    public void ASavedProjectLoadsItsSurveyLineVersionDataTypeAndTraces()
    {
        var segyPath = WriteSegy("line1.sgy", 6, 196, 180);
        var project = new SegyProject();
        project.Initialize(ProjectRoot);
        var survey = new SegySurvey2D { Name = "Gulf" };
        project.Add(survey);
        var line = new SegyLine { Name = "L1" };
        survey.Add(line);
        var version = new SegyVersion { Name = "Final" };
        line.Add(version);
        var dataType = new SegyDataType { Name = "Amplitudes" };
        version.Add(dataType);
        var file = new SegyFile(segyPath);
        dataType.Add(file);
        // Master index i maps to trace i of the single file, and each annotation repeats the
        // header values written for that trace.
        var map = new SerializableDictionary<int, SegyFileNameTraceIndex>();
        for (var i = 0; i < 6; i++)
        {
            map[i] = new SegyFileNameTraceIndex(file) { TraceIndex = i };
            version.Add(new VersionAnnotation { MasterIndex = i, TraceLabel = i + 1, CDPLabel = 200 + i, ShotpointLabel = (101 + (i / 2)).ToString(), XY = new Point2D(500000 + (25 * i), 6000000) });
        }

        dataType.MasterIndex2SegyFileNameTraceIndex = map;
        // Saving writes the tree under the project root, and a new SegyProject on the same root
        // has to rebuild it from disk.
        project.Save();

        var reopened = new SegyProject();
        reopened.Initialize(ProjectRoot);
        Assert.Equal(new[] { "Gulf" }, reopened.LoadSurveys().Select(s => s.Name));
        var loadedSurvey = reopened.GetSurvey(survey.SurveyFileNameId);
        var loadedVersion = (SegyVersion)loadedSurvey.LoadLine("L1").GetVersion(version.Id);
        var loadedDataType = loadedVersion.GetDataType(dataType.Id);
        // Traces are requested in the order 4, 1 and come back in that order: samples 400 to 403
        // from trace 4, and shot point 101 from trace 1.
        var traces = loadedDataType.GetTraces(new Collection<int> { 4, 1 }).ToList();

        Assert.Equal(new[] { 400f, 401f, 402f, 403f }, traces[0].GetSamples());
        Assert.Equal(101, (double)traces[1].TraceHeader.Shotpoint);
        Assert.Equal(6, loadedVersion.MasterIndex2VersionAnnotation.Count);
        // The shot points run 101, 101, 102, 102, 103, 103, which makes one segment with 2 traces
        // per shot point.
        Assert.Equal(2, loadedVersion.GetShotTraceSegments().Single().TracesPerShotpoint);
        reopened.SanityCheck(ProjectRoot, survey.SurveyFileNameId, line.LineFileNameId, version.Id, dataType.Id);
    }

    [Fact]
    public void ATemplateIsSavedAsXmlReloadedAndRemoved()
    {
        var project = new SegyProject();
        project.Initialize(ProjectRoot);
        var template = new SegyTemplate(true, true, false) { Name = "Custom" };
        // Moves the template's shot point field to byte 16 before saving it.
        template.TraceHeaderTemplate[HeaderFieldName.Shotpoint.ToString()].ByteLocation = 16;
        project.AddAndSave(template);

        var reopened = new SegyProject();
        reopened.Initialize(ProjectRoot);
        Assert.Equal(16, reopened.GetTemplate("Custom").TraceHeaderTemplate[HeaderFieldName.Shotpoint.ToString()].ByteLocation);
        Assert.Contains("Custom", reopened.GetTemplateNames(true, FileDataType.Any, false));

        reopened.RemoveTemplate("Custom");
        var again = new SegyProject();
        again.Initialize(ProjectRoot);
        // RemoveTemplate also takes the template off disk, since a third project on the same root
        // no longer finds it.
        Assert.Null(again.GetTemplate("Custom"));
    }

    [Fact]
    public void AFileWithoutTemplateHasItsShotpointAndXYFieldsGuessed()
    {
        // Twenty traces with the shot point at 16 and X at 72. With no template set, the file
        // guesses these locations and places Y 4 bytes after X, at 76.
        var file = new SegyFile(WriteSegy("odd.sgy", 20, 16, 72));

        var template = file.SegyTemplate;

        Assert.True(template.IsGuessTemplate);
        Assert.Equal(16, template.TraceHeaderTemplate[HeaderFieldName.Shotpoint.ToString()].ByteLocation);
        Assert.Equal(72, template.TraceHeaderTemplate[HeaderFieldName.XLocation.ToString()].ByteLocation);
        Assert.Equal(76, template.TraceHeaderTemplate[HeaderFieldName.YLocation.ToString()].ByteLocation);
        // X 500025 belongs to the second trace written (t = 1), so the two arguments name trace 2
        // to trace 2, counted from 1.
        Assert.Equal(500025, (double)file.GetRangeOfTraceHeaders(2, 2).Single().XLocation);
    }

    [Fact]
    public void AUkooaFileIsReadIntoLinesOfLocatedShotpoints()
    {
        var path = Path.Combine(_folder, "nav.uko");
        // Builds a V record: the line name padded to 12, a 6-wide field holding 1, the shot point
        // in 6, latitude and longitude as degrees, minutes and seconds with a hemisphere letter,
        // then X and Y in 9 characters each.
        string Record(string line, int shotpoint, string latitude, string longitude, double x, double y) =>
            "V" + line.PadRight(12) + "1".PadLeft(6) + shotpoint.ToString().PadLeft(6) + latitude + longitude
            + x.ToString("0.0").PadLeft(9) + y.ToString("0.0").PadLeft(9);
        File.WriteAllLines(path, new[]
        {
            "H0100SURVEY AREA      GULF",
            "H0200DATE             2020",
            Record("L1", 101, "293015.25N", "0951530.50W", 500000, 3300000),
            Record("L1", 102, "293016.00N", "0951531.00W", 500025, 3300000),
            Record("L2", 201, "293100.00N", "0951600.00W", 501000, 3301000),
        });
        var service = new NavigationService();

        Assert.Equal(NavigationFileFormat.Ukooa, service.GuessFormat(path));
        var lines = service.CreateUkooaStrategy(path).NavigationLines;

        Assert.Equal(new[] { "L1", "L2" }, lines.Select(l => l.Name));
        var first = lines[0].NavigationShotpoints[0];
        Assert.Equal("101", first.Shotpoint);
        Assert.Equal(500000.0, first.XLocation);
        // 293015.25N reads as 29 degrees, 30 minutes and 15.25 seconds, and a W longitude becomes
        // negative.
        Assert.Equal(29 + (30 + (15.25 / 60)) / 60, first.Latitude, 6);
        Assert.Equal(-(95 + (15 + (30.5 / 60)) / 60), first.Longitude, 6);
    }

    [Fact]
    public void ADelimitedFileIsReadByTheColumnsTheUserGives()
    {
        var path = Path.Combine(_folder, "nav.csv");
        File.WriteAllLines(path, new[] { "line,sp,x,y", "A,1,100.5,200.5", "A,2,110.5,210.5", "B,7,300,400" });
        // One header line is skipped and the fields are taken by column index: name 0, shot point
        // 1, X 2, Y 3.
        var information = new NavigationFileParsingInformation { SkipLines = 1, NameStart = 0, ShotpointStart = 1, NavigationStartX = 2, NavigationStartY = 3 };

        var lines = new NavigationService().CreateDelimitedStrategy(path, information).NavigationLines;

        // Rows are grouped into lines by name in file order, with 2 shot points in A and 1 in B.
        Assert.Equal(new[] { 2, 1 }, lines.Select(l => l.NavigationShotpoints.Count));
        Assert.Equal(210.5, lines[0].NavigationShotpoints[1].YLocation);
        Assert.Equal("7", lines[1].NavigationShotpoints[0].Shotpoint);
    }
    [Fact]
    public void AGatherIndexKeepsTracesWhoseOffsetsWereMergedByTheTolerance()
    {
        // Two gathers 100 apart; the second has offsets 103 and 200, and 103 falls within the
        // tolerance 10 of the first gather's unique offset 100.
        var path = Path.Combine(_folder, "gathers.sgy");
        // Traces 0 and 1 form the first gather and traces 2 and 3 the second, since CDP, shot
        // point and X change every two traces.
        var offsets = new[] { 100, 200, 103, 200 };
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(Enumerable.Repeat((byte)0x40, 3200).ToArray());
            var binary = new byte[400];
            Put(binary, 16, 2000, 2);
            Put(binary, 20, 4, 2);
            Put(binary, 24, 5, 2);
            writer.Write(binary);
            for (var t = 0; t < offsets.Length; t++)
            {
                var header = new byte[240];
                Put(header, 0, t + 1, 4);
                Put(header, 20, 200 + (t / 2), 4);
                Put(header, 36, offsets[t], 4);
                Put(header, 114, 4, 2);
                Put(header, 196, 101 + (t / 2), 4);
                Put(header, 180, 500000 + (100 * (t / 2)), 4);
                Put(header, 184, 6000000, 4);
                writer.Write(header);
                // Four zero samples of 4 bytes each, so every trace takes 240 + 16 = 256 bytes on
                // disk.
                writer.Write(new byte[16]);
            }
        }

        var file = new SegyFile(path) { SegyTemplate = new SegyTemplate(true, true, false) { IsPreStack = true } };
        var index = new Callemex.Segy.SegyGatherFiles.SegyGatherService(file).Generate2DIndexFile(10).GatherIndexFile;

        Assert.Equal(new[] { 100.0, 200.0 }, index.UniqueOffsets);
        var second = index.Bins[1].Offsets;
        Assert.Equal(new[] { 103.0, 200.0 }, second.Select(o => o.OffsetValue));
        // Trace 2 starts after the 3200 + 400 bytes of text and binary headers plus two 256-byte
        // traces, at 4112.
        Assert.Equal(3600 + (2 * 256), second[0].DiskOffset);
    }
    [Fact]
    public void LoadingALineKeepsAnotherLinesChangesAndAddingALoadedLineAgainAddsNothing()
    {
        var project = new SegyProject();
        project.Initialize(ProjectRoot);
        var survey = new SegySurvey2D { Name = "Gulf" };
        project.Add(survey);
        survey.Add(new SegyLine { Name = "L1" });
        survey.Add(new SegyLine { Name = "L2" });
        project.Save();

        var reopened = new SegyProject();
        reopened.Initialize(ProjectRoot);
        reopened.LoadSurveys();
        var loadedSurvey = (SegySurvey2D)reopened.GetSurvey(survey.SurveyFileNameId);
        var first = (SegyLine)loadedSurvey.LoadLine("L1");
        first.Add(new SegyVersion { Name = "Final" });
        // Adding a version to a loaded line leaves the survey itself unmodified.
        Assert.False(loadedSurvey.IsModified);

        loadedSurvey.LoadLine("L2");
        // Loading L2 does not discard the pending change on L1.
        Assert.True(first.IsModified);

        loadedSurvey.Add(first);
        // Adding the already loaded L1 again does not create a third entry.
        Assert.Equal(2, loadedSurvey.LoadedLines.Count);
    }
}
