using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.UserApps;
using FENVITEC.IP.UserProgDotNetInterface;

namespace FENVITEC.IP.UserApps
{
    /// <summary>
    /// Runs a user application: its program, loaded by UserProgramLoader, over the zones of a zone
    /// set of a well, with the inputs, outputs and parameters of its Parameters file (the file
    /// beside the program, as the user programs parser writes it: a "~V" line, "key=value" lines,
    /// a "slots , tabs" line, then the input curves, numeric, text and logical parameters, the tab
    /// names and the output curves, one line each, fields separated by commas). Inputs and outputs
    /// are numbered from 1; a parameter set (WriteParaSet) keeps the curves and values chosen.
    /// </summary>
    public class UserApp
    {
        public const string ParametersFileName = "Parameters";

        private readonly List<string[]> inputs, parameters, textParameters, flags, outputs;
        private readonly string[] inputNames, outputNames, texts;
        private readonly float[] values;
        private readonly bool[] flagValues;
        private readonly bool plotDefined;
        private IUserProgramEx program;
        private IList<int[]> zoneIndexes;
        private int[] parameterCurveIds;

        public UserApp(IUserAppInfo info)
        {
            Info = info;
            var lines = File.ReadAllLines(Path.Combine(Folder, ParametersFileName));
            if (lines.Length == 0 || !lines[0].StartsWith("~V", StringComparison.Ordinal))
                throw new InvalidDataException("The user application " + info.Name + " has no Parameters file of a known version.");
            int line = 1;
            while (line < lines.Length && lines[line].Contains("="))
                line++;
            var counts = lines[line++].Split(',');
            int slots = int.Parse(counts[0].Trim(), CultureInfo.InvariantCulture);
            inputs = ReadSection(lines, ref line, slots);
            parameters = ReadSection(lines, ref line, slots);
            textParameters = ReadSection(lines, ref line, slots);
            flags = ReadSection(lines, ref line, slots);
            line += int.Parse(counts[1].Trim(), CultureInfo.InvariantCulture);
            outputs = ReadSection(lines, ref line, slots);
            plotDefined = lines.Skip(line).SkipWhile(l => l.Trim() != "$Tracks").Skip(1).TakeWhile(l => !l.StartsWith("$", StringComparison.Ordinal)).Any(l => l.Trim().Length > 0);

            inputNames = inputs.Select(fields => fields[0]).ToArray();
            outputNames = outputs.Select(fields => Field(fields, 2).Length > 0 ? fields[2] : fields[0]).ToArray();
            values = parameters.Select(fields => Field(fields, 2).Length > 0 ? float.Parse(fields[2], CultureInfo.InvariantCulture) : 0f).ToArray();
            texts = textParameters.Select(fields => Field(fields, 2)).ToArray();
            flagValues = flags.Select(fields => Field(fields, 2) == "1" || string.Equals(Field(fields, 2), bool.TrueString, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public IUserAppInfo Info { get; }

        public string Folder => Path.GetDirectoryName(Path.GetFullPath(Info.Path));

        public int InputCurveCount => inputs.Count;

        public int OutputCurveCount => outputs.Count;

        /// <summary>The inputs in the order they are shown, by number from 1 (entry 0 is unused).</summary>
        public int[] InputCurveDisplayOrder => Enumerable.Range(0, InputCurveCount + 1).ToArray();

        public int[] OutputCurveDisplayOrder => Enumerable.Range(0, OutputCurveCount + 1).ToArray();

        /// <summary>The kind of curve each input expects, by number from 1.</summary>
        public string[] InputCurveDefaultType => new[] { string.Empty }.Concat(inputs.Select(fields => Field(fields, 2))).ToArray();

        public string get_InCrvName(int index) => inputNames[index - 1];

        public void set_InCrvName(int index, string curveName) => inputNames[index - 1] = curveName;

        public string get_OutCrvName(int index) => outputNames[index - 1];

        /// <summary>True when the Parameters file lays out a plot of the outputs ($Tracks).</summary>
        public bool IsPlotDefined() => plotDefined;

        /// <summary>The plot formats saved for the application: the names of the *.xml files of its Plots folder.</summary>
        public IList<string> GetPlotFiles()
        {
            var plots = Path.Combine(Folder, "Plots");
            return Directory.Exists(plots) ? Directory.GetFiles(plots, "*.xml").Select(Path.GetFileNameWithoutExtension).ToList() : new List<string>();
        }

        /// <summary>Writes the chosen curves and values, one "Kind index=value" line each.</summary>
        public void WriteParaSet(TextWriter writer)
        {
            for (int i = 0; i < inputNames.Length; i++)
                writer.WriteLine("InCrv {0}={1}", i + 1, inputNames[i]);
            for (int i = 0; i < outputNames.Length; i++)
                writer.WriteLine("OutCrv {0}={1}", i + 1, outputNames[i]);
            for (int i = 0; i < values.Length; i++)
                writer.WriteLine("Par {0}={1}", i + 1, values[i].ToString("R", CultureInfo.InvariantCulture));
            for (int i = 0; i < texts.Length; i++)
                writer.WriteLine("Text {0}={1}", i + 1, texts[i]);
            for (int i = 0; i < flagValues.Length; i++)
                writer.WriteLine("Flag {0}={1}", i + 1, flagValues[i]);
        }

        /// <summary>Reads what WriteParaSet wrote; lines of other applications' entries are passed over.</summary>
        public void ReadParaSet(TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int space = line.IndexOf(' '), equals = line.IndexOf('=');
                if (space < 0 || equals < space || !int.TryParse(line.Substring(space + 1, equals - space - 1), out var number) || number < 1)
                    continue;
                string value = line.Substring(equals + 1);
                int i = number - 1;
                switch (line.Substring(0, space))
                {
                    case "InCrv" when i < inputNames.Length:
                        inputNames[i] = value;
                        break;
                    case "OutCrv" when i < outputNames.Length:
                        outputNames[i] = value;
                        break;
                    case "Par" when i < values.Length:
                        values[i] = float.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "Text" when i < texts.Length:
                        texts[i] = value;
                        break;
                    case "Flag" when i < flagValues.Length:
                        flagValues[i] = bool.Parse(value);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the program once for each zone of the zone set, from the top, over the curve set of
        /// the first input curve chosen (the well's main curve set when none is); without zones it
        /// runs once over the whole curve set. Output curves missing from the well are made in that
        /// curve set.
        /// </summary>
        public void Run(IWell well, IZoneSet zoneSet)
        {
            var loader = new UserProgramLoader();
            if (!loader.Load(Info.Path))
                throw new InvalidOperationException("The user application " + Info.Name + " could not be loaded from " + Info.Path + ".");
            program = loader.UserProgram;

            var inputCurves = inputNames.Select(name => string.IsNullOrEmpty(name) ? null : well.FindCurve(name, true)).ToArray();
            var curveSet = inputCurves.FirstOrDefault(curve => curve != null)?.CurveSet ?? well.DefaultCurveSet;
            var outputCurves = outputs.Select((fields, i) => well.FindCurve(outputNames[i], true) ?? NewOutputCurve(curveSet, outputNames[i], fields)).ToArray();
            var depth = curveSet.DepthCurve;
            var zones = zoneSet?.Zones.OrderBy(zone => zone.TopDepth).ToList();
            zoneIndexes = zones == null || zones.Count == 0
                ? new List<int[]> { new[] { 0, curveSet.NumberOfDepthSamples - 1 } }
                : zones.Select(zone => new[] { depth.GetIndex(zone.TopDepth), depth.GetIndex(zone.BottomDepth) }).ToList();
            parameterCurveIds = new int[values.Length];

            var proxy = new UserAppProxy(this, well, curveSet, zoneSet);
            program.SetupIpProxy(proxy);
            for (int zone = 1; zone <= zoneIndexes.Count; zone++)
            {
                program.SetupParameters(inputCurves.Select(curve => curve?.ID ?? 0).ToArray(), outputCurves.Select(curve => curve.ID).ToArray(),
                    values, texts, flagValues, zoneIndexes[zone - 1][0], zoneIndexes[zone - 1][1], zone, zoneIndexes.Count,
                    inputCurves.Select(curve => curve?.XDimension ?? 1).ToArray(), inputCurves.Select(curve => curve?.YDimension ?? 1).ToArray(),
                    outputCurves.Select(curve => curve.XDimension).ToArray(), outputCurves.Select(curve => curve.YDimension).ToArray(),
                    parameterCurveIds);
                program.Run();
            }
        }

        /// <summary>The program asks for the values of another zone of the run (from 1).</summary>
        internal void SetZone(int zoneNumber)
        {
            var indexes = zoneIndexes[zoneNumber - 1];
            program.ResetZoneParameters(values, texts, flagValues, parameterCurveIds, indexes[0], indexes[1], zoneNumber);
        }

        /// <summary>The units of an output (the Parameters file's fourth field); inputs name none.</summary>
        internal string GetExpectedUnits(int curveIndex, bool isInputCurve)
        {
            return isInputCurve ? string.Empty : Field(outputs[curveIndex - 1], 3);
        }

        internal bool IsInputCurveChosen(int curveIndex)
        {
            return !string.IsNullOrEmpty(inputNames[curveIndex - 1]);
        }

        /// <summary>An output of the definition's columns (eleventh field) and rows (twelfth) per depth, in its units.</summary>
        private static ICurve NewOutputCurve(ICurveSet curveSet, string name, string[] fields)
        {
            int.TryParse(Field(fields, 10), out var columns);
            int.TryParse(Field(fields, 11), out var rows);
            var curve = columns > 1 || rows > 1 ? curveSet.NewArrayCurve(name, Math.Max(columns, 1), Math.Max(rows, 1), false) : curveSet.NewCurve(name);
            curve.Units = Field(fields, 3);
            return curve;
        }

        /// <summary>The section's lines that name something, each split into its trimmed fields.</summary>
        private static List<string[]> ReadSection(string[] lines, ref int line, int slots)
        {
            var section = lines.Skip(line).Take(slots).Select(l => l.Split(',').Select(field => field.Trim()).ToArray())
                .Where(fields => fields[0].Length > 0).ToList();
            line += slots;
            return section;
        }

        private static string Field(string[] fields, int index)
        {
            return index < fields.Length ? fields[index] : string.Empty;
        }
    }
}
