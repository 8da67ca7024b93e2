/*
 * Converts positions between coordinate reference systems held as WKT text by a definitions
 * provider. Every public call rebuilds a code-keyed table from the provider. Definitions are
 * parsed with ProjNet when they are needed, and source and destination are paired into a math
 * transform. Display objects carry only a code, a description and a geographic flag. The code is
 * what leads back to a definition, and a code that is not installed yields the Undefined object,
 * null or false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Database;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace FENVITEC.IP.CoordinateConversion
{
    /// <summary>A coordinate reference system as the screens list it.</summary>
    public class CoordinateReferenceSystemDisplayObject : ICoordinateReferenceSystemDisplayObject
    {
        /// <summary>
        /// The code of the installed definition this object stands for; UndefinedId marks none.
        /// </summary>
        public int Id { get; set; }

        public string DisplayText { get; set; }

        /// <summary>
        /// True when the definition's WKT parses to a geographic (longitude/latitude) system.
        /// </summary>
        public bool IsLongLat { get; set; }

        /// <summary>
        /// Lets list controls that show items by ToString display the description.
        /// </summary>
        public override string ToString()
        {
            return DisplayText;
        }
    }

    /// <summary>A position to convert and, once converted, its position in the destination system.</summary>
    public class CoordinateConversionObject : ICoordinateConversion
    {
        /// <summary>
        /// Together with SourceYCoordinate, a null value here makes BulkConvert skip the transform
        /// for the entry.
        /// </summary>
        public double? SourceXCoordinate { get; set; }

        public double? SourceYCoordinate { get; set; }

        public ICoordinateReferenceSystemDisplayObject SourceCoordinateSystem { get; set; }

        public string SourceCoordinateUnits { get; set; }

        public double ConvertedX { get; set; }

        public double ConvertedY { get; set; }

        /// <summary>
        /// Set by BulkConvert in invariant-culture text.
        /// </summary>
        public string ConvertedXStr { get; set; }

        public string ConvertedYStr { get; set; }
    }

    /// <summary>
    /// Converts positions between the installed systems (by default those of InstalledSystems).
    /// The undefined system has code 0.
    /// </summary>
    public class CoordinateConversionService : ICoordinateConversionService
    {
        /// <summary>
        /// Resolved to a full path through IFilePath by InstalledSystems.
        /// </summary>
        public const string InstalledDefinitionsFileName = "InstalledCoordinateReferenceSystems.def";
        /// <summary>
        /// Also used for the object returned when an id is not installed.
        /// </summary>
        public const int UndefinedId = 0;

        private readonly ICoordinateReferenceSystemDefinitionsProvider installedSystems;

        /// <summary>
        /// Resolves IFilePath from the service container while constructing. That service must be
        /// registered before this constructor runs.
        /// </summary>
        public CoordinateConversionService()
            : this(InstalledSystems())
        {
        }

        /// <summary>
        /// Lets any provider, such as a fixed list, supply the systems.
        /// </summary>
        public CoordinateConversionService(ICoordinateReferenceSystemDefinitionsProvider installedSystems)
        {
            this.installedSystems = installedSystems;
        }

        /// <summary>
        /// The installed systems of the program: the defaults and those of the file
        /// InstalledCoordinateReferenceSystems.def in the profile folder (the program's IFilePath).
        /// </summary>
        public static InstalledCoordinateReferenceSystems InstalledSystems()
        {
            var filePath = ServiceContainer.Instance.GetServiceThrowIfMissing<IFilePath>();
            var file = new CoordinateReferenceSystemDefinitionFile(filePath.ResolveApplicationFilePath(InstalledDefinitionsFileName, true));
            return new InstalledCoordinateReferenceSystems(new DefaultInstalledCoordinateReferenceSystems(), file);
        }

        /// <summary>
        /// Rebuilt on each call, so a change to the definitions file is seen by the next call. This
        /// is also why BulkConvert caches its transforms.
        /// </summary>
        private Dictionary<int, CoordinateReferenceSystemDefinition> Installed()
        {
            // The first definition of a code stands.
            return installedSystems.Obtain().GroupBy(d => d.Id).ToDictionary(g => g.Key, g => g.First());
        }

        /// <summary>
        /// A new factory parses on every call. Text that CreateFromWkt cannot read makes the call
        /// fail, and the failure reaches whichever public method needed this system.
        /// </summary>
        private static CoordinateSystem Parse(CoordinateReferenceSystemDefinition definition)
        {
            return new CoordinateSystemFactory().CreateFromWkt(definition.Definition);
        }

        /// <summary>
        /// Parses the WKT only to set IsLongLat, so a projected system gives false.
        /// </summary>
        private static ICoordinateReferenceSystemDisplayObject Display(CoordinateReferenceSystemDefinition definition)
        {
            return new CoordinateReferenceSystemDisplayObject
            {
                Id = definition.Id,
                DisplayText = definition.Description,
                IsLongLat = Parse(definition) is GeographicCoordinateSystem
            };
        }

        public IEnumerable<ICoordinateReferenceSystemDisplayObject> GetAllReferenceSystems()
        {
            // ToList makes all parsing happen here, not when the caller enumerates.
            return Installed().Values.Select(Display).ToList();
        }

        /// <summary>
        /// "4326" with that code installed gives its object. "abc", null, or a code that is not
        /// installed gives a new object with Id 0 and the text "Undefined".
        /// </summary>
        public ICoordinateReferenceSystemDisplayObject ObtainCoordinateReferenceSystemDisplayObject(string id)
        {
            int code;
            CoordinateReferenceSystemDefinition definition;
            if (int.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out code) && Installed().TryGetValue(code, out definition))
                return Display(definition);
            return new CoordinateReferenceSystemDisplayObject { Id = UndefinedId, DisplayText = "Undefined" };
        }

        /// <summary>
        /// True for null, for code 0, or for a code no longer installed.
        /// </summary>
        public bool IsDatumUndefined(ICoordinateReferenceSystemDisplayObject coordinateSystem)
        {
            return coordinateSystem == null || coordinateSystem.Id == UndefinedId || !Installed().ContainsKey(coordinateSystem.Id);
        }

        public ICoordinateReferenceSystemDisplayObject GetBaseGeodatum(ICoordinateReferenceSystemDisplayObject coordinateSystem)
        {
            var installed = Installed();
            CoordinateReferenceSystemDefinition definition;
            if (coordinateSystem == null || !installed.TryGetValue(coordinateSystem.Id, out definition))
                return null;
            var system = Parse(definition);
            // A projected system is reduced to its underlying geographic system; any other kind
            // gives null.
            var geographic = system as GeographicCoordinateSystem ?? (system as ProjectedCoordinateSystem)?.GeographicCoordinateSystem;
            if (geographic == null)
                return null;
            // The installed geographic system of the same authority code, else of the same datum.
            var match = installed.Values.Select(d => new { Definition = d, System = Parse(d) as GeographicCoordinateSystem })
                .Where(d => d.System != null)
                .FirstOrDefault(d => (geographic.AuthorityCode > 0 && d.System.AuthorityCode == geographic.AuthorityCode) ||
                                     d.System.HorizontalDatum.EqualParams(geographic.HorizontalDatum));
            // The first installed geographic system in table order wins, by authority code or by
            // equal datum parameters. A projected system whose geographic part has code 4326 finds
            // the default WGS 84 entry.
            return match == null ? null : Display(match.Definition);
        }

        /// <summary>
        /// Null when either side is null or not installed. The same system on both sides still
        /// builds a transform.
        /// </summary>
        private MathTransform Transform(ICoordinateReferenceSystemDisplayObject source, ICoordinateReferenceSystemDisplayObject destination)
        {
            var installed = Installed();
            CoordinateReferenceSystemDefinition from, to;
            if (source == null || destination == null || !installed.TryGetValue(source.Id, out from) || !installed.TryGetValue(destination.Id, out to))
                return null;
            return new CoordinateTransformationFactory().CreateFromCoordinateSystems(Parse(from), Parse(to)).MathTransform;
        }

        public bool ConvertValue(double xCoordinate, double yCoordinate,
                                 ICoordinateReferenceSystemDisplayObject sourceCoordinateSystem,
                                 ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem,
                                 out double convertedXCoordinate, out double convertedYCoordinate)
        {
            // Outputs start as the inputs, so a false result hands the source values back
            // unchanged.
            convertedXCoordinate = xCoordinate;
            convertedYCoordinate = yCoordinate;
            var transform = Transform(sourceCoordinateSystem, destinationCoordinateSystem);
            if (transform == null)
                return false;
            transform.Transform(ref convertedXCoordinate, ref convertedYCoordinate);
            return true;
        }

        /// <summary>An entry without a position, or whose system cannot be converted, keeps its source values.</summary>
        public IEnumerable<ICoordinateConversion> BulkConvert(IEnumerable<ICoordinateConversion> convertList,
                                                              ICoordinateReferenceSystemDisplayObject destinationCoordinateSystem)
        {
            // Caches transforms by source code, null results included, so a failed lookup is not
            // repeated. For example, 100 entries in two systems build only two transforms.
            var transforms = new Dictionary<int, MathTransform>();
            var converted = new List<ICoordinateConversion>();
            foreach (var conversion in convertList)
            {
                // A missing coordinate becomes 0 but blocks the transform. X = 5 with Y = null
                // gives ConvertedX 5 and ConvertedY 0.
                double x = conversion.SourceXCoordinate ?? 0, y = conversion.SourceYCoordinate ?? 0;
                MathTransform transform = null;
                // An entry with no source system skips the lookup and keeps a null transform.
                if (conversion.SourceCoordinateSystem != null && !transforms.TryGetValue(conversion.SourceCoordinateSystem.Id, out transform))
                {
                    transform = Transform(conversion.SourceCoordinateSystem, destinationCoordinateSystem);
                    transforms.Add(conversion.SourceCoordinateSystem.Id, transform);
                }
                if (transform != null && conversion.SourceXCoordinate.HasValue && conversion.SourceYCoordinate.HasValue)
                    transform.Transform(ref x, ref y);
                // The entries are changed in place; the returned list holds the same objects.
                conversion.ConvertedX = x;
                conversion.ConvertedY = y;
                // Formats without regard to culture, so 1234.5 always becomes "1234.5".
                conversion.ConvertedXStr = x.ToString(CultureInfo.InvariantCulture);
                conversion.ConvertedYStr = y.ToString(CultureInfo.InvariantCulture);
                converted.Add(conversion);
            }
            // Holds the input entries in input order. The input is enumerated once.
            return converted;
        }
    }
}
