/*
 * Tests for the DLIS reader. Each test writes a file to a new folder, either the standard sample
 * from SampleFile.Build or a small file put together with DlisWriter, and opens it with
 * SampleFile.Parse inside a using block. It then checks the parsed label, origin, parameters,
 * tools and frames, the streamed channel rows and progress, the text and HTML listings, the
 * browser form, the errors for a file that is not DLIS, and the sorting of files into depth and
 * time lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.ExternalDB.DLIS.Reader.Controls;
using FENVITEC.ExternalDB.DLIS.Reader.Forms;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using Xunit;

namespace FENVITEC.ExternalDB.DLIS.Reader.Tests
{
    public class DlisReaderTests
    {
        /// <summary>
        /// ReadChannelRows takes one progress entry per curve; CurveFraction is the only member
        /// this stub carries.
        /// </summary>
        private class Progress : IReadProgressData
        {
            public double CurveFraction { get; set; }
        }

        [Fact]
        public void Parse_ReadsLabelOriginParametersToolsChannelsAndFrames()
        {
            // Save returns the full path of the written sample, and every later step works from
            // that path.
            string path = SampleFile.Build().Save(SampleFile.NewFolder(), "well.dlis");
            using (DlisFile dlis = SampleFile.Parse(path))
            {
                // With no errors recorded, the storage unit label fields must have been read
                // exactly as the sample wrote them.
                Assert.Empty(dlis.Errors);
                Assert.Equal(1, dlis.StorageUnitLabel.MajorVersion);
                Assert.Equal(8192, dlis.StorageUnitLabel.MaxRecordLength);
                Assert.Equal("TEST STORAGE SET", dlis.StorageUnitLabel.StorageSetIdentifier);

                // Assert.Single both requires exactly one logical file and returns it for the
                // checks that follow.
                LogicalFile file = Assert.Single(dlis.LogicalFiles);
                Assert.Equal("WELL A MAIN LOG", file.ID);
                Assert.Equal("7", file.SequenceNumber);
                Assert.Equal("WELL A", file.DefiningOrigin.WellName);
                Assert.Equal("NORTH FIELD", file.DefiningOrigin.FieldName);
                Assert.Equal(3, file.DefiningOrigin.FileSetNumber);
                Assert.Equal(new DateTime(2019, 6, 1, 12, 30, 0), file.DefiningOrigin.CreationTime);

                // Parameters keep their written order, so index 0 is BHT and index 1 is MDWT.
                Assert.Equal(new[] { "BHT", "MDWT" }, file.Parameters.Select(p => p.Name));
                Assert.Equal("Bottom hole temperature", file.Parameters[0].LongName);
                Assert.Equal("150.5", file.Parameters[0].ValuesAsString);
                // A parameter written without a long name reads back as an empty string, not null.
                Assert.Equal("", file.Parameters[1].LongName);
                // The nested Single calls require one tool that holds exactly one channel, GR.
                Assert.Equal("GR", Assert.Single(Assert.Single(file.Tools).Channels).Name);

                Frame frame = Assert.Single(file.Frames);
                Assert.Equal("DEPT", frame.IndexChannelAsString);
                // The index channel DEPT sits in IndexChannel and not in Channels, which holds
                // only GR and the three-element array channel ARR.
                Assert.Equal(new[] { "GR", "ARR" }, frame.Channels.Select(c => c.Name));
                Assert.Equal(RepresentationCode.FDOUBL, frame.IndexChannel.RepresentationCode);
                Assert.Equal("gAPI", frame.Channels[0].Units);
                Assert.Equal(new[] { 3 }, frame.Channels[1].Dimensions);
                Assert.Equal(5, file.IndirectRecords.Count);
                // Five rows from 1000 to 1002 at a spacing of 0.5: (1002 - 1000) / 0.5 + 1 = 5,
                // which is why the row test below expects five rows per curve.
                Assert.Equal(1000.0, frame.IndexMin);
                Assert.Equal(1002.0, frame.IndexMax);
                Assert.Equal(0.5, frame.Spacing);
                Assert.Equal("INCREASING", frame.Direction);

                // Through ILogicalFile the same file reports a depth well from its index unit, and
                // the parameter lookup matches "bht" to BHT regardless of case.
                ILogicalFile logical = file;
                Assert.Equal(WellType.Depth, logical.WellType);
                Assert.Equal("m", logical.IndexUnit);
                Assert.Equal("150.5", logical.ParameterValueAsString("bht"));
            }
        }

        [Fact]
        public void ReadChannelRows_DeliversEveryRowAndReportsProgress()
        {
            string path = SampleFile.Build().Save(SampleFile.NewFolder(), "well.dlis");
            using (DlisFile dlis = SampleFile.Parse(path))
            {
                ILogicalFile file = dlis.LogicalFiles[0];
                List<ILogicalCurve> curves = file.LogicalCurves.ToList();
                var rows = new List<Tuple<string, object, ValueList>>();
                var progress = new List<double>();
                int begun = 0, ended = 0;

                // The arguments are the begin, row, end and progress callbacks, then the curves to
                // read and one progress entry per curve; the row callback takes the row index by
                // ref.
                file.ReadChannelRows(
                    (s, e) => begun++,
                    (object s, IRowReadEvent e, ref int index) => rows.Add(Tuple.Create(e.Channel.Name, e.IndexValue, e.Values)),
                    (s, e) => ended++,
                    (s, v) => { progress.Add(v); return true; },
                    curves, new List<IReadProgressData> { new Progress { CurveFraction = 0.5 }, new Progress { CurveFraction = 0.5 } });

                // Two curves give one begin call and one end call each.
                Assert.Equal(2, begun);
                Assert.Equal(2, ended);
                // Five rows for each of the two curves make 10 rows.
                Assert.Equal(10, rows.Count);
                // Each GR row carries a single value, 10 times the row number: 0, 10, 20, 30, 40.
                Assert.Equal(new object[] { 0f, 10f, 20f, 30f, 40f }, rows.Where(r => r.Item1 == "GR").Select(r => r.Item3.Single()));
                // The last row delivered belongs to ARR at the deepest index, 1002, and holds its
                // three values.
                Assert.Equal(new object[] { 4f, 5f, 6f }, rows.Last().Item3);
                Assert.Equal(1002.0, rows.Last().Item2);
                Assert.NotEmpty(progress);
                // With two fractions of 0.5, every progress value reported equals 5.0.
                Assert.All(progress, v => Assert.Equal(5.0, v));

                ILogicalCurve gr = curves[0];
                // Row 3 of GR lies at 1000 + 3 * 0.5 = 1001.5 and holds 10 * 3 = 30.
                Assert.Equal(1001.5, gr.DepthAtIndex(3));
                Assert.Equal(30.0, gr.ValueAtIndex(3, 0, 0));
                // The identity converter passes the values of rows[5] through unchanged, and they
                // are expected to read 2, 3, 4.
                Assert.Equal(new[] { 2.0, 3.0, 4.0 }, curves[1].ValuesAtIndex(rows[5].Item3, 0, 0, v => v));
            }
        }

        [Fact]
        public void GenerateLog_WritesTextAndHtmlListings()
        {
            string folder = SampleFile.NewFolder();
            string path = SampleFile.Build().Save(folder, "well.dlis");
            string template = Path.Combine(folder, "template.htm");
            // Lines between BEGIN and END FRAMES form the frames section. Lines between BEGIN and
            // END FRAME are repeated once per frame, and each bracketed name is replaced by that
            // frame's value.
            File.WriteAllLines(template, new[]
            {
                "<!-- BEGIN FRAMES -->", "<h2>Frames of [FileID]</h2>", "<!-- FRAME -->",
                "<!-- BEGIN FRAME -->", "<tr><td>[FRAME_NAME]</td><td>[FRAME_START]</td><td>[FRAME_STOP]</td><td>[FRAME_INDEXCHANNEL]</td></tr>", "<!-- END FRAME -->",
                "<!-- END FRAMES -->",
            });
            using (DlisFile dlis = SampleFile.Parse(path))
            {
                string listing = Path.Combine(folder, "listing.txt");
                // When given a path, GenerateLog writes the listing to that file and also returns
                // it, so the returned text and the file must match.
                string text = dlis.GenerateLog(listing, null, false);
                Assert.Equal(text, File.ReadAllText(listing));
                Assert.Contains("< DLIS information >", text);
                Assert.Contains("Well Name    : WELL A", text);
                // The listing lays out columns of fixed width, so each of these strings relies on
                // the exact spacing.
                Assert.Contains("BHT           Bottom hole temperature            150.5", text);
                Assert.Contains("GR            Gamma ray                gAPI     FSING", text);
                Assert.Contains("BOREHOLE-DEPTH       1000 m", text);

                // A null destination with a template and true returns the HTML built from the
                // template.
                string html = dlis.GenerateLog(null, template, true);
                Assert.Contains("<h2>Frames of WELL A MAIN LOG</h2>", html);
                // Depths are shown in feet and in metres: 1000 m is shown as 3280.84 ft, and 1002
                // m as 3287.4 ft.
                Assert.Contains("<tr><td>60B</td><td>3280.84 ft<br />1000 m</td><td>3287.4 ft<br />1002 m</td><td>DEPT</td></tr>", html);
                Assert.EndsWith("</html>", html);
                // Assert.Throws requires the exact type Exception, not a subtype, when the
                // template file does not exist.
                Assert.Throws<Exception>(() => dlis.GenerateLog(null, Path.Combine(folder, "missing.htm"), true));
            }
        }

        [Fact]
        public void SummaryReport_WithoutDestinationReturnsTheReport()
        {
            string path = SampleFile.Build().Save(SampleFile.NewFolder(), "well.dlis");
            using (DlisFile dlis = SampleFile.Parse(path))
                Assert.Contains("Well Name    : WELL A", ((IFileParser)dlis).SummaryReport(null));
        }

        [Fact]
        public void GenerateLog_ListsAFrameNumberedByFrame()
        {
            // Each Explicit call writes one set: its type, then its attributes with their
            // representation codes, then its objects with their values.
            DlisWriter w = new DlisWriter();
            w.Explicit(0, new DlisWriter.Set("FILE-HEADER").Attribute("ID", DlisWriter.ASCII).Object("1", "FRAMES"));
            w.Explicit(1, new DlisWriter.Set("ORIGIN").Attribute("WELL-NAME", DlisWriter.ASCII).Object("O", "WELL B"));
            w.Explicit(3, new DlisWriter.Set("CHANNEL").Attribute("REPRESENTATION-CODE", DlisWriter.USHORT).Object("SP", DlisWriter.FSINGL));
            w.Explicit(4, new DlisWriter.Set("FRAME").Attribute("CHANNELS", DlisWriter.OBNAME).Object("F1", new[] { "SP" }));
            // FrameData writes one row of F1: the frame name, the row number, then a code and a
            // value for each channel.
            w.FrameData("F1", 1, DlisWriter.FSINGL, 5f);
            using (DlisFile dlis = SampleFile.Parse(w.Save(SampleFile.NewFolder(), "frames.dlis")))
            {
                // F1 has no INDEX-TYPE attribute, and the listing is expected to name its index
                // "(FRAME NUMBER)".
                Assert.Contains("(FRAME NUMBER)", dlis.GenerateLog(null, null, false));
                // The second argument, true, makes the summary include channel SP.
                Assert.Contains("  SP", ((IFileParser)dlis).SummaryReport(null, true));
            }
        }

        [Fact]
        public void Listings_OfAFileWithoutOrigin_LeaveTheOriginFieldsEmpty()
        {
            DlisWriter w = new DlisWriter();
            // This file holds only a file header and has no ORIGIN set.
            w.Explicit(0, new DlisWriter.Set("FILE-HEADER").Attribute("ID", DlisWriter.ASCII).Object("1", "NO ORIGIN"));
            string folder = SampleFile.NewFolder();
            string template = Path.Combine(folder, "template.htm");
            File.WriteAllLines(template, new[] { "<!-- BEGIN FILE HEADER -->", "<p>[FileID]: [WellName].</p>", "<!-- END FILE HEADER -->" });
            using (DlisFile dlis = SampleFile.Parse(w.Save(folder, "plain.dlis")))
            {
                ILogicalFile file = dlis.LogicalFiles[0];
                // With no origin, the Well Name field stays empty, and the listing ends the line
                // with "\r\n".
                Assert.Contains("Well Name    : \r\n", dlis.GenerateLog(null, null, false));
                Assert.Contains("<p>NO ORIGIN: .</p>", dlis.GenerateLog(null, template, true));
                // Information fills the same template as GenerateLog; the tooltip uses a tab and a
                // colon rather than the listing's layout.
                Assert.Contains("<p>NO ORIGIN: .</p>", file.Information(template));
                Assert.Contains("Well Name\t:  \r\n", file.ToolTip);
            }
        }

        [Fact]
        public void Browser_ShowsTheLogicalFileInTreeAndGrid()
        {
            string path = SampleFile.Build().Save(SampleFile.NewFolder(), "well.dlis");
            using (DlisFile dlis = SampleFile.Parse(path))
            using (frmDlisBrowser browser = new frmDlisBrowser(dlis.LogicalFiles[0]))
            {
                browser.Show();
                TreeNode fileNode = browser.Tree.Nodes[0];
                // The root node's Tag holds the logical file object itself.
                Assert.Same(dlis.LogicalFiles[0], fileNode.Tag);
                TreeNode frames = fileNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Frames");
                browser.Tree.SelectedNode = frames.Nodes[0];
                // Selecting the frame's node fills the grid with two rows.
                Assert.Equal(2, browser.Grid.RowCount);

                browser.Tree.SelectedNode = fileNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Parameters").Nodes[0];
                // Selecting the first parameter node, BHT, shows its values as a VALUES row that
                // reads 150.5.
                Assert.Contains(browser.Grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "VALUES" && (string)r.Cells[1].Value == "150.5");
            }
        }

        [Fact]
        public void Parse_JoinsRecordsSplitOverSeveralSegments()
        {
            // A segment size of 7 spreads every record over many segments, so the parse has to
            // join them back before decoding.
            string path = SampleFile.Build(segmentSize: 7).Save(SampleFile.NewFolder(), "split.dlis");
            using (DlisFile dlis = SampleFile.Parse(path))
            {
                Assert.Empty(dlis.Errors);
                LogicalFile file = dlis.LogicalFiles[0];
                Assert.Equal("WELL A", file.DefiningOrigin.WellName);
                Assert.Equal(1002.0, file.Frames[0].IndexMax);
                // Values[4] is the fifth row of GR, whose one value is 10 * 4 = 40.
                Assert.Equal(new object[] { 40f }, file.Frames[0].Channels[0].Values[4]);
            }
        }

        [Fact]
        public void ChannelValues_AreFoundAfterValidatedSinglesAndEmptyForAFrameWithoutRows()
        {
            // A value with one bound takes 8 bytes and a value with two bounds 12, so the
            // channel after each is found where it starts. Frame F3 has no rows.
            DlisWriter w = new DlisWriter();
            w.Explicit(0, new DlisWriter.Set("FILE-HEADER").Attribute("ID", DlisWriter.ASCII).Object("1", "BOUNDS"));
            w.Explicit(3, new DlisWriter.Set("CHANNEL").Attribute("REPRESENTATION-CODE", DlisWriter.USHORT)
                .Object("DEPT", DlisWriter.FDOUBL).Object("V1", DlisWriter.FSING1).Object("A", DlisWriter.FSINGL)
                .Object("V2", DlisWriter.FSING2).Object("B", DlisWriter.FSINGL).Object("C", DlisWriter.FSINGL));
            w.Explicit(4, new DlisWriter.Set("FRAME").Attribute("CHANNELS", DlisWriter.OBNAME).Attribute("INDEX-TYPE", DlisWriter.IDENT)
                .Object("F1", new[] { "DEPT", "V1", "A" }, "BOREHOLE-DEPTH")
                .Object("F2", new[] { "DEPT", "V2", "B" }, "BOREHOLE-DEPTH")
                .Object("F3", new[] { "DEPT", "C" }, "BOREHOLE-DEPTH"));
            for (int i = 0; i < 2; i++)
            {
                // Row i of F1 holds DEPT 100 + i, a V1 value with one bound, and A = 5 + i; row i
                // of F2 holds the same depth, a V2 value with two bounds, and B = 7 + i.
                w.FrameData("F1", i + 1, DlisWriter.FDOUBL, 100.0 + i, DlisWriter.FSING1, new[] { 1f, 0.1f }, DlisWriter.FSINGL, 5f + i);
                w.FrameData("F2", i + 1, DlisWriter.FDOUBL, 100.0 + i, DlisWriter.FSING2, new[] { 2f, 0.1f, 0.2f }, DlisWriter.FSINGL, 7f + i);
            }
            using (DlisFile dlis = SampleFile.Parse(w.Save(SampleFile.NewFolder(), "bounds.dlis")))
            {
                LogicalFile file = dlis.LogicalFiles[0];
                // Channels leaves out the index, so Channels[1] is A in F1 and B in F2; in the
                // second row (i = 1) they hold 6 and 8.
                Assert.Equal(new object[] { 6f }, file.Frames[0].Channels[1].Values[1]);
                Assert.Equal(new object[] { 8f }, file.Frames[1].Channels[1].Values[1]);
                // Channels[0] of F3 is C, and with no rows written it has no values.
                Assert.Empty(file.Frames[2].Channels[0].Values);
            }
        }

        [Fact]
        public void Spacing_OfAFrameWithIrregularStepsIsIrregularThoughTheFileGivesASpacing()
        {
            DlisWriter w = new DlisWriter();
            w.Explicit(0, new DlisWriter.Set("FILE-HEADER").Attribute("ID", DlisWriter.ASCII).Object("1", "IRREGULAR"));
            w.Explicit(3, new DlisWriter.Set("CHANNEL").Attribute("REPRESENTATION-CODE", DlisWriter.USHORT)
                .Object("DEPT", DlisWriter.FDOUBL).Object("GR", DlisWriter.FSINGL));
            w.Explicit(4, new DlisWriter.Set("FRAME").Attribute("CHANNELS", DlisWriter.OBNAME).Attribute("INDEX-TYPE", DlisWriter.IDENT).Attribute("SPACING", DlisWriter.FDOUBL)
                .Object("F1", new[] { "DEPT", "GR" }, "BOREHOLE-DEPTH", 0.5));
            // The steps of 0.5 and then 1.5 are unequal, so the channel reads "Irreg" even though
            // the frame states SPACING 0.5.
            double[] depths = { 1000.0, 1000.5, 1002.0 };
            for (int i = 0; i < depths.Length; i++)
                w.FrameData("F1", i + 1, DlisWriter.FDOUBL, depths[i], DlisWriter.FSINGL, 10f * i);
            using (DlisFile dlis = SampleFile.Parse(w.Save(SampleFile.NewFolder(), "irregular.dlis")))
            {
                Frame frame = dlis.LogicalFiles[0].Frames[0];
                Assert.Equal(1002.0, frame.IndexMax);
                Assert.Equal("Irreg", frame.Channels[0].SpacingAsString);
            }
        }

        [Fact]
        public void Parse_OfAFileWithoutLabel_ReportsTheErrorAndNoFiles()
        {
            string folder = SampleFile.NewFolder();
            string path = Path.Combine(folder, "notes.txt");
            // Five hundred 'x' characters with no storage unit label at the start.
            File.WriteAllText(path, new string('x', 500));
            using (DlisFile dlis = SampleFile.Parse(path))
            {
                // The parser leaves LogicalFiles null, while the IFileParser view of it gives an
                // empty list.
                Assert.Null(dlis.LogicalFiles);
                Assert.Empty(((IFileParser)dlis).LogicalFiles);
                // The parse records exactly one error, and its key says the file is not a DLIS
                // file.
                Assert.Contains("not a DLIS file", Assert.Single(dlis.Errors.Keys));
            }
        }

        [Fact]
        public void GetDepthAndTimeFiles_SortsFilesByTheirIndex()
        {
            string folder = SampleFile.NewFolder();
            string depth = SampleFile.Build().Save(folder, "depth.dlis");
            DlisWriter w = new DlisWriter();
            w.Explicit(0, new DlisWriter.Set("FILE-HEADER").Attribute("ID", DlisWriter.ASCII).Object("1", "TIME LOG"));
            w.Explicit(3, new DlisWriter.Set("CHANNEL").Attribute("REPRESENTATION-CODE", DlisWriter.USHORT)
                .Object("TIME", DlisWriter.DTIME).Object("P", DlisWriter.FSINGL));
            // A DTIME index with INDEX-TYPE NON-STANDARD makes this file a time log.
            w.Explicit(4, new DlisWriter.Set("FRAME").Attribute("CHANNELS", DlisWriter.OBNAME).Attribute("INDEX-TYPE", DlisWriter.IDENT)
                .Object("T", new[] { "TIME", "P" }, "NON-STANDARD"));
            w.FrameData("T", 1, DlisWriter.DTIME, new DateTime(2020, 1, 1), DlisWriter.FSINGL, 1f);
            string time = w.Save(folder, "time.dlis");

            var depthFiles = new List<string>();
            var timeFiles = new List<string>();
            // The time file comes first in the input, yet each path ends up in the list that
            // matches its index; the last three arguments are passed as null.
            DLISUtils.GetDepthAndTimeFiles(new List<string> { time, depth }, depthFiles, timeFiles, null, null, null);
            Assert.Equal(new[] { depth }, depthFiles);
            Assert.Equal(new[] { time }, timeFiles);
        }
    }
}
