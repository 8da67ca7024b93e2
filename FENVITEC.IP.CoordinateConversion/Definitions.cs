using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ProjNet.CoordinateSystems;

namespace FENVITEC.IP.CoordinateConversion
{
    /// <summary>
    /// A coordinate reference system: its code, what the user sees of it, and its definition as
    /// well-known text (WKT).
    /// </summary>
    public class CoordinateReferenceSystemDefinition
    {
        public CoordinateReferenceSystemDefinition(int id, string description, string definition)
        {
            Id = id;
            Description = description;
            Definition = definition;
        }

        public int Id { get; private set; }

        public string Description { get; private set; }

        public string Definition { get; private set; }
    }

    /// <summary>Two definitions are the same system when their codes and definitions are the same.</summary>
    public class CoordinateReferenceSystemComparer : IEqualityComparer<CoordinateReferenceSystemDefinition>
    {
        public bool Equals(CoordinateReferenceSystemDefinition x, CoordinateReferenceSystemDefinition y)
        {
            if (x == null || y == null)
                return ReferenceEquals(x, y);
            return x.Id == y.Id && string.Equals(x.Definition, y.Definition, StringComparison.Ordinal);
        }

        public int GetHashCode(CoordinateReferenceSystemDefinition obj)
        {
            return obj.Id;
        }
    }

    /// <summary>Hands out a list of coordinate reference systems.</summary>
    public interface ICoordinateReferenceSystemDefinitionsProvider
    {
        IEnumerable<CoordinateReferenceSystemDefinition> Obtain();
    }

    /// <summary>Keeps the list of the systems installed for the program.</summary>
    public interface IInstalledCoordinateReferenceSystemUpdater
    {
        void Update(IEnumerable<CoordinateReferenceSystemDefinition> definitions);
    }

    /// <summary>
    /// A definitions file (.def): each system is a line "&lt;code&gt; definition &lt;&gt;", after a
    /// comment line "# description"; other lines are passed over. The installed systems are kept
    /// in such a file in the user's profile folder.
    /// </summary>
    public class CoordinateReferenceSystemDefinitionFile : ICoordinateReferenceSystemDefinitionsProvider, IInstalledCoordinateReferenceSystemUpdater
    {
        public CoordinateReferenceSystemDefinitionFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        /// <summary>No systems when the file is missing.</summary>
        public IEnumerable<CoordinateReferenceSystemDefinition> Obtain()
        {
            var definitions = new List<CoordinateReferenceSystemDefinition>();
            if (string.IsNullOrEmpty(Path) || !File.Exists(Path))
                return definitions;
            string description = "";
            foreach (string rawLine in File.ReadAllLines(Path))
            {
                string line = rawLine.Trim();
                int id;
                if (line.StartsWith("#", StringComparison.Ordinal))
                    description = line.Substring(1).Trim();
                else if (line.StartsWith("<", StringComparison.Ordinal) && line.EndsWith("<>", StringComparison.Ordinal)
                         && int.TryParse(line.Substring(1, Math.Max(0, line.IndexOf('>') - 1)), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    string definition = line.Substring(line.IndexOf('>') + 1, line.Length - line.IndexOf('>') - 3).Trim();
                    definitions.Add(new CoordinateReferenceSystemDefinition(id, description, definition));
                    description = "";
                }
            }
            return definitions;
        }

        public void Update(IEnumerable<CoordinateReferenceSystemDefinition> definitions)
        {
            var text = new StringBuilder();
            foreach (var definition in definitions)
            {
                text.AppendLine("# " + definition.Description);
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, "<{0}> {1} <>", definition.Id, definition.Definition));
            }
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            File.WriteAllText(Path, text.ToString());
        }
    }

    /// <summary>The systems that are always installed: WGS 84 longitude and latitude.</summary>
    public class DefaultInstalledCoordinateReferenceSystems : ICoordinateReferenceSystemDefinitionsProvider
    {
        public IEnumerable<CoordinateReferenceSystemDefinition> Obtain()
        {
            var wgs84 = GeographicCoordinateSystem.WGS84;
            return new[] { new CoordinateReferenceSystemDefinition((int)wgs84.AuthorityCode, wgs84.Name, wgs84.WKT) };
        }
    }

    /// <summary>
    /// The installed systems: the defaults and those kept in a definitions file; Update keeps
    /// those that are not defaults in the file.
    /// </summary>
    public class InstalledCoordinateReferenceSystems : ICoordinateReferenceSystemDefinitionsProvider, IInstalledCoordinateReferenceSystemUpdater
    {
        private readonly ICoordinateReferenceSystemDefinitionsProvider defaults;
        private readonly CoordinateReferenceSystemDefinitionFile file;

        public InstalledCoordinateReferenceSystems(ICoordinateReferenceSystemDefinitionsProvider defaults, CoordinateReferenceSystemDefinitionFile file)
        {
            this.defaults = defaults;
            this.file = file;
        }

        /// <summary>Each code once, the defaults first.</summary>
        public IEnumerable<CoordinateReferenceSystemDefinition> Obtain()
        {
            return defaults.Obtain().Concat(file.Obtain()).GroupBy(d => d.Id).Select(g => g.First()).ToList();
        }

        public void Update(IEnumerable<CoordinateReferenceSystemDefinition> definitions)
        {
            var defaultIds = defaults.Obtain().Select(d => d.Id).ToList();
            file.Update(definitions.Where(d => !defaultIds.Contains(d.Id)).ToList());
        }
    }
}
