using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using GARRALIN.Kingdom.POCO;
using Callemex.Bulk;
using Callemex.Collections;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Entities.Files;
using Callemex.Properties;
using Callemex.ServiceModel;
using Callemex.ServiceModel.Dto;

namespace Callemex
{
  /// <summary>
  ///   A Private implementation of IKingdom.  This class mirrors gMOCKdataGlobals.
  /// </summary>
  /// <remarks>
  ///   Some of the methods are moved to Internal interfaces (they were moved their intentionally)
  ///   so publicly(SDK) the method wasn't really hidden.  This problem will self-solves when usage of Internal
  ///   interface methods decreases.
  /// </remarks>
  public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
  {
    private KingdomContextWrapped _context;
    private const int __defaultMaxListSize = 500;
    private const int __defaultMaxChunkSize = 1000;
    private const string _miniDatabaseFileMicroSeismic = "MicroSeismic.sdf";
    private const string _miniDatabaseSubfolderMicroSeismic = "PointSet";
    private const string _miniDatabaseSchemaResourceName = "EmbeddedFiles.MicroSeismic.sql";
    private const string _logDataNameSpace = "LogData";
    private const string _logTypeNameSpace = "LogType";
    private bool _dataLoadingMode;
    private Collection<object> _objectSets;

    /// <summary>
    ///   Persist MicroSeismicPointset
    /// </summary>
    /// <param name="eventPointset">Dto for MicroSeismicPointset</param>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
      Justification = "Many errors could occur during serialization to xml file. Send errors to GUI for display.")]
    public void SaveEventPointset(EventPointSet eventPointset)
    {
      if (eventPointset == null)
        throw new ArgumentNullException(Resources.MicroSeismicPointSetName);
      if (eventPointset.Name == null)
        throw new ArgumentNullException(Resources.MicroSeismicPointSetName);

      using (var ctx = GetMicroSeismicContext())
      {
        MicroSeismicPointSet existingPointSet = ctx.MicroSeismicPointSets.Where(p => p.Name == eventPointset.Name)
          .FirstOrDefault();
        if (existingPointSet != null)
          ctx.DeleteObject(existingPointSet);
        MicroSeismicPointSet seisPointSet = ConvertEventPointSetDtoToEntities(eventPointset);
        ctx.ApplyChanges(seisPointSet);
        ctx.SaveChanges();
      }
    }

    /// <summary>
    ///   Get the EventPointsets from the database.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public Collection<EventPointSet> EventPointSets
    {
      get
      {
        var pointSetList = new Collection<MicroSeismicPointSet>();

        using (MicroSeismicModelEntities ctx = GetMicroSeismicContext())
        {
          foreach (MicroSeismicPointSet pointSet in ctx.MicroSeismicPointSets)
          {
            // for some reason entity framework doesn't set the loading parameters or attributes or name histories
            // for header objects parts
            var headersWhere =
              from h in ctx.PointSetHeaders
              where h.MicroSeismicPointSetId == pointSet.Id
              select
                new
                {
                  h,
                  h.PointSetAttributes,
                  h.PointSetLoadingParameter,
                  h.PointSetNameHistories,
                  h.PointSetSubsets
                };
            // The query pulls the header collections into the context together; the loop then
            // links each header back to its point set and looks up calculation parameters that
            // share the attribute's Id.
            headersWhere.ToList().
              ForEach(
                headerInfo =>
                {
                  headerInfo.h.MicroSeismicPointSet = pointSet;
                  foreach (PointSetAttribute attr in headerInfo.PointSetAttributes)
                  {
                    PointSetAttributeCalculationParameters calculationParameterse =
                      ctx.PointSetAttributeCalculationParametersSet.Where(c => c.Id == attr.Id).FirstOrDefault();
                    attr.PointSetAttributeCalculationParameters = calculationParameterse;
                  }
                });
            // Point sets are collected inside the context and converted only after it is disposed,
            // so the conversion must rely solely on data loaded here.
            pointSetList.Add(pointSet);
          }
        }

        var eventPointsetList = new Collection<EventPointSet>();
        foreach (MicroSeismicPointSet pointSet in pointSetList)
        {
          EventPointSet eventPointset = ConvertEntitiesToEventPointSetDto(pointSet);
          eventPointsetList.Add(eventPointset);
        }

        return eventPointsetList;
      }
    }

    /// <summary>
    ///   Get EventPointset dto
    /// </summary>
    /// <param name="eventPointsetName">EventPointset name</param>
    public EventPointSet GetEventPointset(string eventPointsetName)
    {
      MicroSeismicPointSet pointSet = null;

      using (MicroSeismicModelEntities ctx = GetMicroSeismicContext())
      {
        // First throws when no point set has this name; there is no null result for a missing
        // name.
        pointSet = ctx.MicroSeismicPointSets.Where(p => p.Name == eventPointsetName).First();

        var headersWhere =
          from header in ctx.PointSetHeaders
          where header.MicroSeismicPointSetId == pointSet.Id
          select
            new
            {
              header,
              header.PointSetAttributes,
              header.PointSetLoadingParameter,
              header.PointSetNameHistories,
              header.PointSetSubsets
            };

        headersWhere.ToList().
          ForEach(
            headerInfo =>
            {
              headerInfo.header.MicroSeismicPointSet = pointSet;

              foreach (PointSetAttribute attr in headerInfo.PointSetAttributes)
              {
                PointSetAttributeCalculationParameters calculationParameterse =
                  ctx.PointSetAttributeCalculationParametersSet.Where(c => c.Id == attr.Id).FirstOrDefault();
                attr.PointSetAttributeCalculationParameters = calculationParameterse;
              }
            });
      }

      // Conversion runs after the context is disposed, so everything it needs must already be
      // loaded above.
      return ConvertEntitiesToEventPointSetDto(pointSet);
    }

    /// <summary>
    ///   Delete EventPointset from the database.
    /// </summary>
    /// <param name="eventPointsetName">Name of the EventPointset</param>
    public void DeleteEventPointset(string eventPointsetName)
    {
      if (eventPointsetName == null)
        throw new ArgumentNullException("eventPointsetName");

      using (MicroSeismicModelEntities ctx = GetMicroSeismicContext())
      {
        MicroSeismicPointSet eventPointSet = ctx.MicroSeismicPointSets.Where(p => p.Name == eventPointsetName)
          .FirstOrDefault();
        // The delete is committed before the context is disposed.
        ctx.DeleteObject(eventPointSet);
        ctx.SaveChanges();
      }
    }

    /// <summary>
    ///   Get EventPointsetNames from the database as a Collection of strings.
    /// </summary>
    public Collection<string> EventPointsetNames
    {
      // Goes through the project's Kingdom list, which may create the database and import older
      // XML files on first use.
      get { return new Collection<string>((from c in Project.GetKingdom().MicroSeismicPointsetList.Children select c.Name).ToArray()); }
    }

    /// <summary>
    ///   Get the MicroSeismic point sets from the database as a list item tree.
    /// </summary>
    public CallemexListItem MicroSeismicPointsetList
    {
      get
      {
        // GetMicroSeismicContext imports older XML point sets when the database file is missing.
        var root = new CallemexListItem(CallemexListItemType.MicroseismicList);
        using (MicroSeismicModelEntities ctx = GetMicroSeismicContext())
        {
          foreach (CallemexListItem child in from p in ctx.MicroSeismicPointSets select new CallemexListItem { Id = p.Id, Name = p.Name, IsSelected = true })
            root.AddChild(child);
        }

        return root;
      }
    }

    /// <summary>
    ///   Create and return MicroSeismic database context
    /// </summary>
    internal MicroSeismicModelEntities GetMicroSeismicContext()
    {
      // Ensures the database file and schema exist before the context opens a connection to it.
      // When the file is missing, older XML point sets are imported as it is created.
      if (!File.Exists(GetMiniDatabasePath(ModelType.MicroSeismicContext)))
        UpgradeMicroSeismicPointSetsFromXmlFiles();
      CreateMicroSeismicDatabase();

      return new MicroSeismicModelEntities(ProjectInstance.MicroSeismicContextConnectionString, true);
    }

    /// <summary>
    ///   Upgrades point set xml files to database.
    /// </summary>
    internal void UpgradeMicroSeismicPointSetsFromXmlFiles()
    {
      // The import is not guarded against duplicates; calling it again would add every XML point
      // set a second time, since conversion drops Ids.
      CreateMicroSeismicDatabase(); // Idempotent...will not modify DB if it already exists.

      string[] fileNames = GetProjectDirectoryFiles(MicroSeismicObjectType.MicroSeismicPointSet.ToString());
      if (!fileNames.IsNull() && fileNames.Any())
      {
        foreach (string pointSetFile in fileNames)
        {
          // A new context for each file commits each point set separately, so a failure partway
          // through leaves the earlier files already stored.
          using (MicroSeismicModelEntities ctx = GetMicroSeismicContext())
          {
            EventPointSet pointSet = DeserializeEventPointSetFile(pointSetFile);
            ctx.ApplyChanges(ConvertEventPointSetDtoToEntities(pointSet));
            ctx.SaveChanges();
          }
        }
      }
    }

    /// <summary>
    ///   Deserialize event point set file to pointset instance
    /// </summary>
    /// <param name="pointSetFile"></param>
    private static EventPointSet DeserializeEventPointSetFile(string pointSetFile)
    {
      EventPointSet pointSet = null;

      var serializer = new XmlSerializer(typeof(EventPointSet));
      // DTD processing is prohibited and no resolver is set, so point set files cannot pull in
      // external entities.
      using (XmlReader reader = new XmlTextReader(pointSetFile) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
        pointSet = (EventPointSet)serializer.Deserialize(reader);
      return pointSet;
    }

    /// <summary>
    ///   Ensures that MicroSeismicPointSet database is created.
    /// </summary>
    internal void CreateMicroSeismicDatabase()
    {
      // if database already exits, nothing to do.
      if (File.Exists(GetMiniDatabasePath(ModelType.MicroSeismicContext)))
        return;
      // The database file lives in this subfolder of the project directory, which must exist
      // before the file is created.
      string destFolder = Path.Combine(Project.ProjectDirectory, _miniDatabaseSubfolderMicroSeismic);
      if (!Directory.Exists(destFolder))
        Directory.CreateDirectory(destFolder);

      // create mini microseismic database
      CreateMiniDatabase(ModelType.MicroSeismicContext);
      // The schema is applied only when the file was just created; an existing file is never
      // altered here.
      RealizeMiniDatabaseSchema(ModelType.MicroSeismicContext);
    }

    /// <summary>
    ///   Converts EventPointSet Dto into entities for EF persistance
    /// </summary>
    /// <param name="eventPointSet">The point set.</param>
    internal static MicroSeismicPointSet ConvertEventPointSetDtoToEntities(EventPointSet eventPointSet)
    {
      var eventPointSetEntity = new MicroSeismicPointSet();
      // Ids are not copied, so every save produces new entities instead of updating existing rows
      // by key.
      eventPointSetEntity.ClonePropertyValuesWithoutId(eventPointSet);
      eventPointSetEntity.TimeDepthId = eventPointSet.TDCurveWellId.GetValueOrDefault();

      PointSetHeader loadedEventPointSet = ConvertPointSetHeaderPartFromDtoToEntities(eventPointSet);
      loadedEventPointSet.MicroSeismicPointSet = eventPointSetEntity;

      // any non open microsesimic point set must be event type
      loadedEventPointSet.TypeInt = (int)PointSetType.EventType;

      // Convert pressure curve, if it's included
      if (eventPointSet.PressureCurve != null)
      {
        PointSetHeader loadedPressCurve =
          ConvertPointSetHeaderPartFromDtoToEntities(eventPointSet.PressureCurve);
        loadedPressCurve.MicroSeismicPointSet = eventPointSetEntity;
        loadedPressCurve.TypeInt = (int)PointSetType.PressureCurveType;
      }

      return eventPointSetEntity;
    }

    /// <summary>
    ///   Converts the Dto part of EventPointSet, to PointSetHeader
    /// </summary>
    /// <param name="eventPointSet">The point set.</param>
    internal static PointSetHeader ConvertPointSetHeaderPartFromDtoToEntities(EventPointSet eventPointSet)
    {
      var pointSetHeaderEntity = new PointSetHeader();
      pointSetHeaderEntity.ClonePropertyValuesWithoutId(eventPointSet);

      PointSetLoadingParameters loadingParamsEntity = pointSetHeaderEntity.PointSetLoadingParameter =
        new PointSetLoadingParameters();
      loadingParamsEntity.ClonePropertyValuesWithoutId(eventPointSet);

      // Deal with specialized cases that were incorrectly serialized
      loadingParamsEntity.StageColumnTypeInt = (int)eventPointSet.StageColumnType;
      loadingParamsEntity.DateTimeFormatTypeInt = (int)eventPointSet.DateTimeFormatType;
      loadingParamsEntity.DateFormatTypeInt = (int)eventPointSet.DateFormatType;
      loadingParamsEntity.TimeIncrementColumnTypeInt = (int)eventPointSet.TimeIncrementColumnType;
      loadingParamsEntity.TimeColumnTypeInt = (int)eventPointSet.TimeColumnType;
      loadingParamsEntity.TimeFormatTypeInt = (int)eventPointSet.TimeFormatType;
      loadingParamsEntity.TimeIncrementTypeInt = (int)eventPointSet.TimeIncrementType;
      loadingParamsEntity.IsProjectXYInt = (int)eventPointSet.IsProjectXY;

      CopyNameHistoryRecords(eventPointSet, pointSetHeaderEntity);
      DecomposeEventRows(eventPointSet, pointSetHeaderEntity);
      // Must run after DecomposeEventRows, because ConstructSubset reads the EventPointDate list
      // that LoadAttributeValues sets on the header.
      ConstructSubset(eventPointSet, pointSetHeaderEntity);

      return pointSetHeaderEntity;
    }

    /// <summary>
    ///   Builds the point set subsets of the header from the subsets of the event point set.
    /// </summary>
    /// <param name="eventPointSet">The event point set.</param>
    /// <param name="pointSetHeader">The point set header.</param>
    private static void ConstructSubset(EventPointSet eventPointSet, PointSetHeader pointSetHeader)
    {
      foreach (Subset subset in eventPointSet.Subsets)
      {
        var pointSetSubset = new PointSetSubset();
        // Assumes that the collections are always in sync with each other

        pointSetSubset.ClonePropertyValuesWithoutId(subset);
        // OLD SubsetDto permits non contiguous events within a subset. ;A new Dto is required to
        // represent this type of subset! To achieve this, we will add the neccessary information to 
        // support it. The original Dto did not use date or stagenumber so we should be safe
        var events = new Collection<int>();
        // l is shared across all rows of this subset, so each row claims the next unclaimed date
        // index; an index is never reused within one subset.
        int l = 0;
        for (int n = 0; n < subset.EventPointRows.Count; n++)
        {
          DateTime backup = DateTime.MinValue;
          // Skips forward past every stored date later than the row's probe date, which is
          // DateTime.MinValue plus n years (row 0 probes year 1, row 2 probes year 3). The loop
          // body is empty because the work is done by advancing l.
          for (DateTime cd = backup.AddYears(n); l < pointSetHeader.EventPointDate.Count && cd < pointSetHeader.EventPointDate[l]; l++)
          {
          }
          // Only adds an index while one remains; once l reaches the date count, further rows add
          // nothing, so Indices can be shorter than EventPointRows.
          if (l < pointSetHeader.EventPointDate.Count)
            events.Add(l++);
        }
        pointSetSubset.Indices = events;
        pointSetHeader.PointSetSubsets.Add(pointSetSubset);
      }
    }

    /// <summary>
    ///   Copies the attribute name history records to the point set header.
    /// </summary>
    /// <param name="pointSet">The point set.</param>
    /// <param name="pointSetHeader">The point set header.</param>
    private static void CopyNameHistoryRecords(EventPointSet pointSet, PointSetHeader pointSetHeader)
    {
      if (pointSet.AttributeNameRecords.Count > 0)
      {
        foreach (NameHistory record in pointSet.AttributeNameRecords)
        {
          var nameHistory = new PointSetNameHistory();

          nameHistory.ClonePropertyValuesWithoutId(record);
          // Setting the header reference is what attaches the record; the new history object is
          // not otherwise kept.
          nameHistory.PointSetHeader = pointSetHeader;
        }
      }
    }

    /// <summary>
    ///   Splits the event rows into point set attributes and their values.
    /// </summary>
    /// <param name="pointSet">The point set.</param>
    /// <param name="pointSetHeader">The point set header.</param>
    private static void DecomposeEventRows(EventPointSet pointSet, PointSetHeader pointSetHeader)
    {
      if (pointSet.EventPointRows.Count > 0)
      {
        PreparePointSetAttributesFromEventPointRows(pointSet, pointSetHeader);
        LoadAttributeValues(pointSet, pointSetHeader);
      }
    }

    /// <summary>
    ///   Loads the attribute values of the event rows into the point set attributes.
    /// </summary>
    /// <param name="pointSet">The point set.</param>
    /// <param name="pointSetHeader">The point set header.</param>
    private static void LoadAttributeValues(EventPointSet pointSet, PointSetHeader pointSetHeader)
    {
      var eventPointDates = new Collection<DateTime>();
      var eventPointStages = new Collection<int>();

      // Sizes the per-attribute columns from the first row, so every row must carry at least as
      // many attribute values as the first, or attribValues[j] runs past the array end. Calling
      // this with no rows would throw from First(); DecomposeEventRows only calls it when rows
      // exist.
      var attribValues = new Collection<double?>[pointSet.EventPointRows.First().EventPointAttributes.Count];

      int i = 0;
      foreach (EventPointRow row in pointSet.EventPointRows)
      {
        //Treat the extended columns as special
        eventPointDates.Add(DateTime.MinValue);
        eventPointStages.Add(0);

        // Add entries for this row to the ea collection
        int j = 0;
        foreach (double? value in row.EventPointAttributes)
        {
          // Columns are created while reading the first row only; later rows append to them, so
          // each column ends up holding one value per row in row order.
          if (i == 0)
            attribValues[j] = new Collection<double?>();
          attribValues[j++].Add(value);
        }
        i++;
      }


      // Collate results
      i = 0;
      // Pairs columns with attributes by position, so the attributes built in
      // PreparePointSetAttributesFromEventPointRows must follow the same order as the row values
      // and must not outnumber the columns.
      foreach (PointSetAttribute attr in pointSetHeader.PointSetAttributes)
        attr.Values = attribValues[i++];
      // Every row gets DateTime.MinValue and stage 0, so one date and one stage exists per event
      // row.
      pointSetHeader.SetEventPointDateAndStageNumber(eventPointDates.ToArray(), eventPointStages.ToArray());
    }
  }
}
