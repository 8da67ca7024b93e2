/*
 * Writes the one-well sample: first the explicit records a reader needs to describe the file, then
 * five rows of indirect frame data. The other helpers make a fresh folder for saving the file and
 * parse a saved copy back into a DlisFile.
 */
using System;
using System.IO;

namespace FENVITEC.ExternalDB.DLIS.Reader.Tests
{
    /// <summary>
    /// A one-well DLIS file: file header, origin, two parameters, a tool, three channels (depth
    /// index, GR and a three-element array) and five rows of frame data from 1000 m every 0.5 m.
    /// </summary>
    public static class SampleFile
    {
        public static DlisWriter Build(int segmentSize = 8000)
        {
            DlisWriter w = new DlisWriter(segmentSize);
            // Record type bytes: 0 file header, 1 origin, 5 static sets such as parameter and
            // tool, 3 channel, 4 frame.
            w.Explicit(0, new DlisWriter.Set("FILE-HEADER")
                .Attribute("SEQUENCE-NUMBER", DlisWriter.ASCII).Attribute("ID", DlisWriter.ASCII)
                .Object("5", "7", "WELL A MAIN LOG"));
            w.Explicit(1, new DlisWriter.Set("ORIGIN")
                .Attribute("FILE-ID", DlisWriter.ASCII).Attribute("FILE-SET-NAME", DlisWriter.IDENT)
                .Attribute("FILE-SET-NUMBER", DlisWriter.UVARI).Attribute("FILE-TYPE", DlisWriter.IDENT)
                .Attribute("PRODUCT", DlisWriter.ASCII).Attribute("CREATION-TIME", DlisWriter.DTIME)
                .Attribute("PRODUCER-NAME", DlisWriter.IDENT).Attribute("COMPANY", DlisWriter.ASCII)
                .Attribute("WELL-NAME", DlisWriter.ASCII).Attribute("FIELD-NAME", DlisWriter.ASCII)
                .Object("DEFINING_ORIGIN", "MAIN LOG", "SET1", 3, "LOG", "Writer", new DateTime(2019, 6, 1, 12, 30, 0),
                    "ACME", "Acme Oil", "WELL A", "NORTH FIELD"));
            w.Explicit(5, new DlisWriter.Set("PARAMETER")
                .Attribute("LONG-NAME", DlisWriter.ASCII).Attribute("DIMENSION", DlisWriter.UVARI).Attribute("VALUES", DlisWriter.FDOUBL)
                .Object("BHT", "Bottom hole temperature", 1, 150.5)
                .Object("MDWT", null, 1, 1.2));
            w.Explicit(5, new DlisWriter.Set("TOOL")
                .Attribute("DESCRIPTION", DlisWriter.ASCII).Attribute("CHANNELS", DlisWriter.OBNAME)
                .Object("GRT", "Gamma ray tool", new[] { "GR" }));
            w.Explicit(3, new DlisWriter.Set("CHANNEL")
                .Attribute("LONG-NAME", DlisWriter.ASCII).Attribute("REPRESENTATION-CODE", DlisWriter.USHORT)
                .Attribute("UNITS", DlisWriter.IDENT).Attribute("DIMENSION", DlisWriter.UVARI)
                .Object("DEPT", "Depth", DlisWriter.FDOUBL, "m", 1)
                .Object("GR", "Gamma ray", DlisWriter.FSINGL, "gAPI", 1)
                .Object("ARR", "Array", DlisWriter.FSINGL, "", 3));
            w.Explicit(4, new DlisWriter.Set("FRAME")
                .Attribute("CHANNELS", DlisWriter.OBNAME).Attribute("INDEX-TYPE", DlisWriter.IDENT).Attribute("SPACING", DlisWriter.FDOUBL)
                .Object("60B", new[] { "DEPT", "GR", "ARR" }, "BOREHOLE-DEPTH", 0.5));
            for (int i = 0; i < 5; i++)
            {
                // Row i holds depth 1000 + 0.5i, GR 10i, and ARR values i, i+1 and i+2; rows are
                // numbered from 1. For example, row 4 holds depth 1001.5 and GR 30.
                w.FrameData("60B", i + 1, DlisWriter.FDOUBL, 1000.0 + i * 0.5, DlisWriter.FSINGL, 10f * i,
                    DlisWriter.FSINGL, (float)i, DlisWriter.FSINGL, i + 1f, DlisWriter.FSINGL, i + 2f);
            }
            return w;
        }

        /// <summary>A fresh folder under the temporary folder.</summary>
        public static string NewFolder()
        {
            // A GUID in "N" form, 32 hex digits, keeps folders from colliding; nothing here
            // deletes them.
            string folder = Path.Combine(Path.GetTempPath(), "dlis-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static DlisFile Parse(string path)
        {
            // ParseAndReturn's result is not used; callers read the parsed content from the
            // returned file object.
            DlisFile file = new DlisFile(path, 0, null, null, null, null);
            file.ParseAndReturn();
            return file;
        }
    }
}
