/*
 * Gives a Kingdom project access to its data through a wrapped entity context and adds helpers
 * that read XML, build spreadsheet rows and run borehole queries. XML rows are streamed from a
 * file under the project directory, and each matching element is deserialized into T. HeaderRow
 * and DataRow share the DateTimeColumnIndex field, so HeaderRow must run first for the same
 * attribute order. The constructor needs a logged-on project and assigns the project before the
 * context, because the context setter reads the project. Borehole queries given as strings are
 * compiled into an in-memory assembly, and the resulting expressions are run against the borehole
 * set.
 */
using Microsoft.CSharp;
using Callemex.Bulk;
using Callemex.Collections;
using Callemex.Configuration;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Entities.Files;
using Callemex.Excel;
using Callemex.ServiceModel.Dto;
using Callemex.Segy;
using Callemex.ServiceModel.Clients;
using Callemex.ServiceModel.Contracts.Data;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Data.Entity;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace Callemex
{
    /// <summary>
    /// Provides methods for reading, writing, and performing other actions on data from a Kingdom project.
    /// </summary>
    public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
    {
        /// <summary>
        /// Streams elements named after T's class name at the given depth of the file, then
        /// deserializes them. An element with no same-named descendants becomes one row itself.
        /// Otherwise each same-named descendant becomes a row and the outer element is not added.
        /// For example, with depth 1 and T named Row,
        /// &lt;Root&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;Row&gt;…&lt;/Row&gt;&lt;/Root&gt; yields two
        /// rows.
        /// </summary>
        internal Collection<T> GetXmlRows<T>(string fileName, int depth)
        {
            // IsNullOrWhiteSpace also covers the empty case, so a name made only of spaces is
            // rejected as well.
            if (String.IsNullOrEmpty(fileName) || String.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentNullException(Properties.Resources.FileNameMessage);
            }

            // XmlReader depths start at 0, so a negative depth could never match.
            if (depth < 0)
            {
                throw new ArgumentOutOfRangeException(Properties.Resources.DepthMessage);
            }
            Collection<T> xmlFilesInRows = new Collection<T>();
            // The file must sit in the subfolder named by the enum member's name under the project
            // directory. For example, "events.xml" resolves to
            // <ProjectDirectory>\Project\events.xml.
            string filePath = Path.Combine(Path.Combine(Project.ProjectDirectory, MicroSeismicObjectType.Project.ToString()), fileName);
            if (!File.Exists(filePath))
            {
                // A missing file is not an error and gives an empty collection.
                return xmlFilesInRows;
            }

            // T's simple class name must equal the XML element name, because it is used both to
            // pick elements and to look for nested rows.
            var element = typeof(T).Name.ToString();
            // The select is an identity projection. The XmlReader stays open until this loop has
            // consumed every element.
            foreach (var contentsToRead in StreamElements(filePath, element, depth).Select(content => content))//get each row
            {
                // Descendants excludes the element itself, so a zero count means the streamed
                // element is the row.
                List<XElement> matchingElement = contentsToRead.Descendants(element).ToList();
                if (matchingElement.Count == 0)
                {
                    T rowItemUsingChildXml = ConvertToObject<T>(ConvertToXmlNode(contentsToRead));
                    xmlFilesInRows.Add(rowItemUsingChildXml);
                }
                else
                {
                    foreach (XElement matchElementIterator in matchingElement)
                    {
                        T rowItemUsingChildXml = ConvertToObject<T>(ConvertToXmlNode(matchElementIterator));
                        xmlFilesInRows.Add(rowItemUsingChildXml);
                    }
                }
            }
            return xmlFilesInRows;
        }

        /// <summary>
        /// A new XmlSerializer for T is built on every call, and the document is read through an
        /// XmlNodeReader. The XML must fit T's serialization shape, or XmlSerializer throws
        /// InvalidOperationException.
        /// </summary>
        private static T ConvertToObject<T>(XmlDocument xmlNode)//convert contents of Row (XML file) to the Custom class object
        {
            T obj;
            obj = default(T);
            var xs = new XmlSerializer(typeof(T));
            using (XmlReader reader = new XmlNodeReader(xmlNode))
            {
                obj = (T)xs.Deserialize(reader);
            }
            return obj;
        }

        /// <summary>
        /// Converting XElement to XmlDocument
        /// </summary>
        /// <param name="row">The row to convert.</param>
        /// <returns>An XmlDocument object.</returns>
        private static XmlDocument ConvertToXmlNode(XElement row)
        {
            // Loading through the element's reader makes the element the document root, which is
            // what the deserializer reads from.
            XmlDocument xDoc = new XmlDocument();
            using (XmlReader xr = row.CreateReader())
            {
                xDoc.Load(xr);
            }
            return xDoc;
        }
        /// <summary>
        /// Lazily yields every element with the given qualified name at exactly the given depth,
        /// using one forward-only pass. The reader is disposed when enumeration ends or the
        /// enumerator is disposed.
        /// </summary>
        private static IEnumerable<XElement> StreamElements(string uri, string name, int depth)
        {
            using (XmlReader reader = XmlReader.Create(uri))//Read the contents from the XML and fetch the contents for each row and stores in the Custom class object.
            {
                // MoveToContent lands on the root element, and the following Read steps past its
                // start tag. As a result the root itself is never yielded, and only depth 1 and
                // deeper can match.
                reader.MoveToContent();//Skip any initial non-element node
                reader.Read();
                while (!reader.EOF)
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Depth == depth && reader.Name == name)
                    {
                        // ReadFrom consumes the whole element and leaves the reader on the node
                        // after it. That is why this branch does not call Read, which would skip a
                        // directly following sibling.
                        XElement el = (XElement)XElement.ReadFrom(reader);
                        yield return el;
                    }
                    else
                    {
                        // Any other node, including end tags and text, is stepped over one node at
                        // a time until EOF.
                        reader.Read();
                    }
                }
            }
        }
        /// <summary>
        /// Holds the zero-based column of the timestamp attribute, as set by HeaderRow and read by
        /// DataRow. A value of -1 means there is no timestamp column.
        /// </summary>
        private int DateTimeColumnIndex = -1;

        /// <summary>
        /// Builds a one-cell title row that puts fileName as a string in column A with style 5. For
        /// example, index 1 gives cell reference "A1".
        /// </summary>
        internal static Row CreateTitle(uint index, string fileName)
        {
            Row row = new Row();
            row.RowIndex = index;
            uint cellValue = Convert.ToUInt32('A');
            row.Append(ExportService.AddCell(Convert.ToString((char)cellValue, CultureInfo.InvariantCulture) + index.ToString(CultureInfo.InvariantCulture), CellValues.String, 5u, fileName));
            return row;
        }

        /// <summary>
        /// Writes each attribute name as a string header cell with style 6. The column letter is
        /// 'A' plus the zero-based position, so position 2 in row 1 gives "C1". This single-letter
        /// scheme covers 26 columns.
        /// </summary>
        internal Row HeaderRow(uint index, Collection<EventPointAttributeMetadata> attributes)
        {
            Row row = new Row();
            row.RowIndex = index;

            uint i = 0;
            uint cellValue = Convert.ToUInt32('A');
            // Resetting here keeps a timestamp column from an earlier header out of this export.
            DateTimeColumnIndex = -1;
            foreach (EventPointAttributeMetadata value in attributes)
            {
                // The match is an ordinal, case-sensitive substring test, so "EVENT_TIMESTAMP"
                // matches but "Timestamp" does not. If several names match, the last one wins.
                if (value.Name.Contains("TIMESTAMP"))
                {
                    DateTimeColumnIndex = (int)i;
                }
                row.Append(ExportService.AddCell(Convert.ToString((char)(cellValue + i), CultureInfo.InvariantCulture) + index.ToString(CultureInfo.InvariantCulture),
                  CellValues.String, 6u, value.Name));

                i++;
            }
            return row;
        }

        /// <summary>
        /// Writes one cell per attribute value, and the column letter advances with i in step with
        /// colInd. The values must be in the same order as the attributes passed to HeaderRow.
        /// </summary>
        internal Row DataRow(uint excelRowIndex, EventPointRow excelRow)
        {
            Row row = new Row();
            row.RowIndex = excelRowIndex;

            uint i = 0;
            uint cellValue = Convert.ToUInt32('A');

            Collection<double> attributeValues = excelRow.AttributeValues;
            int count = attributeValues.Count();
            for (int colInd = 0; colInd < count; colInd++)// get all attribute values for each cvsFile row
            {
                // Comparing an int with a uint widens both to long, so the -1 sentinel never
                // equals any column position.
                if (DateTimeColumnIndex == i) // convert to date time
                {
                    // A NaN timestamp falls back to 0.0, which FromOADate reads as the OLE
                    // Automation epoch.
                    double dateTimeValue = 0.0;
                    if (!Double.IsNaN(attributeValues[colInd]))
                    {
                        dateTimeValue = attributeValues[colInd];
                    }

                    // The stored value is treated as an OLE Automation date and converted into an
                    // Excel date number. It is written as a number cell with style 9.
                    double excelDate = ExportService.GetExcelDateTime(DateTime.FromOADate(dateTimeValue));
                    row.Append(ExportService.AddCell(Convert.ToString((char)(cellValue + i), CultureInfo.InvariantCulture) + excelRowIndex.ToString(CultureInfo.InvariantCulture),
                        CellValues.Number, 9u, excelDate.ToString(CultureInfo.InvariantCulture)));
                }
                else
                {
                    string cellValueToAdd = string.Empty;
                    if (!Double.IsNaN(attributeValues[colInd]))
                    {
                        // Current-culture formatting decides the cell type. For example, 1234.5
                        // becomes "1234.5" under en-US and is written as a Number. Under de-DE it
                        // becomes "1234,5", and the comma check below turns it into a String.
                        cellValueToAdd = attributeValues[colInd].ToString(CultureInfo.CurrentCulture);
                    }

                    double doubleValue = 0.0;

                    // TryParse also uses the current culture. Empty text fails to parse and leaves
                    // doubleValue at 0.0.
                    CellValues cellType = !cellValueToAdd.Contains(',') && Double.TryParse(cellValueToAdd, out doubleValue) ? CellValues.Number : CellValues.String;

                    // if there is No value / null value for a particular cell then change the type of cell to string(for every row)
                    if (string.IsNullOrEmpty(cellValueToAdd) || string.IsNullOrWhiteSpace(cellValueToAdd) || Double.IsNaN(doubleValue))
                    {
                        // NaN attribute values arrive here as empty text, so they are written as
                        // the literal string "null".
                        cellType = CellValues.String;
                        cellValueToAdd = "null";
                    }

                    // Style 0 is used for every plain data cell, whether its type is number or
                    // string.
                    row.Append(ExportService.AddCell(Convert.ToString((char)(cellValue + i), CultureInfo.InvariantCulture) + excelRowIndex.ToString(CultureInfo.InvariantCulture),
                    cellType, 0u, cellValueToAdd));
                }
                i++;
            }
            return row;
        }

        /// <summary>
        /// This property and the ones that follow pass through directly to the wrapped context's
        /// object sets. Queries on them go through that context and its loading mode.
        /// </summary>
        internal System.Data.Objects.IObjectSet<Forecast> Forecasts
        {
            get
            {
                return Context.ForecastSet;
            }
        }

        internal System.Data.Objects.IObjectSet<ForecastSegment> ForecastSegments
        {
            get
            {
                return Context.ForecastSegmentSet;
            }
        }

        internal System.Data.Objects.IObjectSet<ProductionEntity> ProductionEntities
        {
            get
            {
                return Context.ProductionEntitySet;
            }
        }

        internal System.Data.Objects.IObjectSet<ObjectLink> ObjectLinks
        {
            get
            {
                return Context.ObjectLinkSet;
            }
        }

        internal System.Data.Objects.IObjectSet<WellVis> VisibleWells
        {
            get
            {
                return Context.WellVisSet;
            }
        }

        internal System.Data.Objects.IObjectSet<ForecastTemplate> ForecastTemplates
        {
            get
            {
                return Context.ForecastTemplateSet;
            }
        }

        internal System.Data.Objects.IObjectSet<Volume> Volumes
        {
            get
            {
                return Context.VolumeSet;
            }
        }

        internal System.Data.Objects.IObjectSet<VolumeLayer> VolumeLayers
        {
            get
            {
                return Context.VolumeLayerSet;
            }
        }

        internal System.Data.Objects.IObjectSet<VolumeLayerProperty> VolumeLayerProperties
        {
            get
            {
                return Context.VolumeLayerPropertySet;
            }
        }

        internal System.Data.Objects.IObjectSet<VolumeLayerResult> VolumeLayerResults
        {
            get
            {
                return Context.VolumeLayerResultSet;
            }
        }

        internal System.Data.Objects.IObjectSet<VolumePolygon> VolumePolygons
        {
            get
            {
                return Context.VolumePolygonSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoCase> EcoCases
        {
            get
            {
                return Context.EcoCaseSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoProductPrice> EcoProductPrices
        {
            get
            {
                return Context.EcoProductPriceSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoScenario> EcoScenarios
        {
            get
            {
                return Context.EcoScenarioSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoInterestConstraint> EcoInterestConstraints
        {
            get
            {
                return Context.EcoInterestConstraintSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoProductInterest> EcoProductInterests
        {
            get
            {
                return Context.EcoProductInterestSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoProductProduction> EcoProductProductions
        {
            get
            {
                return Context.EcoProductProductionSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoOpex> EcoOpexes
        {
            get
            {
                return Context.EcoOpexSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoCapex> EcoCapexes
        {
            get
            {
                return Context.EcoCapexSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoAmountConstraint> EcoAmountConstraints
        {
            get
            {
                return Context.EcoAmountConstraintSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoCapexAmortize> EcoCapexAmortizes
        {
            get
            {
                return Context.EcoCapexAmortizeSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoCapexDepreciate> EcoCapexDepreciates
        {
            get
            {
                return Context.EcoCapexDepreciateSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoTax> EcoTaxes
        {
            get
            {
                return Context.EcoTaxSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoTaxConstraint> EcoTaxConstraints
        {
            get
            {
                return Context.EcoTaxConstraintSet;
            }
        }

        internal System.Data.Objects.IObjectSet<EcoScenarioResult> EcoScenarioResults
        {
            get
            {
                return Context.EcoScenarioResultSet;
            }
        }

        /// <summary>
        /// Builds a Volume root item with one child per volume, each child taking the volume's Id
        /// and Name from a projection through Get. Every child starts selected.
        /// </summary>
        public CallemexListItem GetVolumeList()
        {
            CallemexListItem volumeItem = new CallemexListItem(CallemexListItemType.Volume);

            var volumeNames = Get(new Volume(), v => new { v.Id, v.Name }, null, true);
            foreach (var volume in volumeNames)
            {
                volumeItem.AddChild(new CallemexListItem(volume.Id, volume.Name) { IsSelected = true });
            }

            return volumeItem;
        }

        /// <summary>
        /// Validates the project, then builds the context. Then it creates ProcessQuery and shares
        /// its context as PocoContext, and applies defaults, which optional settings may override.
        /// ProjectInstance has to be set before Context, because the Context setter reads the
        /// author directory, the author names and the ids from it.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected internal Kingdom(Project project, DataAccessSettings dataAccessSettings)
        {
            if (project.IsNull())
            {
                throw new ArgumentNullException("project");
            }

            // This is stored before the logon check, so an instance that throws there already
            // refers to its project.
            ProjectInstance = project;

            if (!project.IsLoggedOn)
            {
                throw new InvalidOperationException(Properties.Resources.MustBeLoggedOnToPerformOperation);
            }

            this.Context = new KingdomContextWrapped(new KingdomContext(project.CommonContext, project.KingdomContextConnectionString));

            if (project.ProjectInfo.DatabaseInfo.Provider == ProviderType.Oracle)
            {
                // These session settings make string comparisons and sorting on this Oracle
                // connection linguistic and case-insensitive.
                this.Context.Context.ExecuteStoreCommand("ALTER SESSION SET NLS_COMP=LINGUISTIC");
                this.Context.Context.ExecuteStoreCommand("ALTER SESSION SET NLS_SORT=BINARY_CI");
            }

            // When Context was assigned, the setter copied a still-default _dataLoadingMode. This
            // property setter pushes the project's real mode into the existing context.
            this.DataLoadingMode = project.DataLoadingMode;
            this.ProcessQuery = new ProcessQuery(project);
            // Dynamic queries use ProcessQuery's context and GetBoreholeIds(wellIds) uses
            // PocoContext, so linking them here makes both read through the same context.
            this.Context.PocoContext = this.ProcessQuery.Context;

            // This forwards to ProcessQuery, so it must run after ProcessQuery is created.
            this.IncludeAuditWithQuery = project.IncludeAuditWithQuery;
            this.LogPerformance = false;
            this.SilentErrorHandling = false;

            if (dataAccessSettings != null)
            {
                // BulkSave is the same flag as SilentErrorHandling. This line therefore overrides
                // the false default set just above, and enables silent handling when the error
                // handler is set not to throw.
                this.BulkSave = !dataAccessSettings.DataAccessErrorHandler.ThrowException;
                this.ProcessQuery.ChangeTrackingForRead = dataAccessSettings.ChangeTrackingForRead;
                // This can throw InvalidOperationException when the settings object is already
                // bound to another project's notification channel.
                SetKingdomDataChangedNotificationHandler(dataAccessSettings);
                this.DuplicateNaturalKeySelector = dataAccessSettings.DataAccessErrorHandler.DuplicateNaturalKeySelector;
                this.FormationTopImportSetting = dataAccessSettings.FormationTopImportSetting;
            }
        }

        /// <summary>
        /// Binds the settings' notification handler to this project's channel. An unset channel is
        /// adopted, and the same channel is accepted. A different channel throws the reuse error
        /// unchanged. Any other failure, for example a missing handler, is wrapped in the
        /// FailedConnectNotificationSvc error.
        /// </summary>
        internal void SetKingdomDataChangedNotificationHandler(DataAccessSettings dataAccessSettings)
        {
            try
            {
                if (dataAccessSettings.DataChangedNotificationHandler._notificationChannel.IsNull())
                {
                    dataAccessSettings.DataChangedNotificationHandler._notificationChannel = this.ProjectInstance.NotificationChannel;
                }
                else if (dataAccessSettings.DataChangedNotificationHandler._notificationChannel != this.ProjectInstance.NotificationChannel)
                {
                    throw new InvalidOperationException(Properties.Resources.ReuseDataAccessSetting);
                }

                this.DataChangedNotificationHandler = dataAccessSettings.DataChangedNotificationHandler;

            }
            catch (Exception e)
            {
                // The reuse error is recognised by its message text, so it is rethrown as is
                // rather than wrapped.
                if (e.Message == Properties.Resources.ReuseDataAccessSetting)
                {
                    throw;
                }
                throw new InvalidOperationException(Properties.Resources.FailedConnectNotificationSvc, e);
            }
        }

        /// <summary>
        /// Dispose this or inhering object immediately.
        /// </summary>
        public void Dispose()
        {
            // The finally block suppresses finalization and marks the instance disposed even when
            // Dispose(true) throws.
            try
            {
                this.Dispose(true);
            }
            finally
            {
                GC.SuppressFinalize(this);
                this.IsDisposed = true;
            }
        }

        /// <summary>
        /// Releases all resources used by this <see cref="Callemex.Kingdom">Kingdom</see>.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected virtual void Dispose(bool disposing)
        {
            // Deregistration from the project runs for both values of disposing. The contexts are
            // released only on the disposing path.
            this.ProjectInstance.RemoveContext(this);

            if (disposing)
            {
                this.DisposeContexts();
            }
        }

        /// <summary>
        /// Calls StartTrackingOnDispose before Dispose when the wrapped context implements the
        /// self-tracking interface. A null context is skipped.
        /// </summary>
        private void DisposeContexts()
        {
            if (this.Context != null)
            {
                ICallemexSelfTrackingContext context = this.Context as ICallemexSelfTrackingContext;
                if (context != null)
                {
                    context.StartTrackingOnDispose();
                }
                this.Context.Dispose();
            }
        }
        public ProcessQuery ProcessQuery { get; internal set; }
        public bool LogPerformance { get; set; }

        public IProject Project
        {
            get { return ProjectInstance; }
        }
        internal Project ProjectInstance { get; private set; }
        public bool IsDisposed { get; private set; }

        internal KingdomContextWrapped Context
        {
            // Both the class property and the explicit interface member use the one setter below,
            // so the same configuration runs whichever path assigns the context.
            get { return ((IKingdomInternal)this).Context; }
            set { ((IKingdomInternal)this).Context = value; }
        }

        KingdomContextWrapped IKingdomInternal.Context
        {
            get
            {
                return this._context;
            }
            set
            {
                // After storing the context, the setter copies the file locations, the current
                // author name and id, the loading mode and the public author id into it when it
                // supports those interfaces. ProjectInstance must therefore already be set.
                this._context = value;

                IFileContext fileContext;
                fileContext = this._context as IFileContext;
                if (fileContext != null)
                {
                    fileContext.AuthorDirectory = this.ProjectInstance.AuthorDirectory;
                    fileContext.TksxFile = this.ProjectInstance.TksxFile;
                }

                ICurrentAuthor currentAuthor;
                currentAuthor = this._context as ICurrentAuthor;
                if (currentAuthor != null)
                {
                    currentAuthor.CurrentAuthorName = this.ProjectInstance.CurrentAuthorName;
                    // The author id is looked up by name through the project.
                    currentAuthor.CurrentAuthorId = this.ProjectInstance.GetAuthorId(currentAuthor.CurrentAuthorName);
                }

                this._context.DataLoadingMode = this._dataLoadingMode;
                this._context.PublicAuthorId = this.ProjectInstance.PublicAuthorId;
            }
        }

        /// <summary>
        /// Get fault.
        /// </summary>
        /// <returns>Fault</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public IEnumerable<Fault> GetFault()
        {
            // Returns the context's fault set directly, so enumerating it queries through the live
            // context.
            return this.Context.FaultSet;
        }

        internal bool UnitTestMode
        {
            get
            {
                // This reads and writes the flag on the inner context that the wrapper holds.
                return this.Context.Context.UnitTestMode;
            }
            set
            {
                this.Context.Context.UnitTestMode = value;
            }
        }

        internal bool SilentErrorHandling
        {
            get
            {
                return this.Context.SilentErrorHandling;
            }
            set
            {
                this.Context.SilentErrorHandling = value;
            }
        }

        /// <summary>
        /// Taken from the data access settings in the constructor when those are supplied.
        /// </summary>
        public Func<IEnumerable<CallemexEntity>, CallemexEntity> DuplicateNaturalKeySelector { get; set; }

        public bool BulkSave
        {
            get
            {
                // BulkSave has no storage of its own and reads and writes SilentErrorHandling on
                // the context.
                return this.SilentErrorHandling;
            }
            set
            {
                this.SilentErrorHandling = value;
            }
        }

        public ICollection<BulkSaveResult> BulkSaveResult
        {
            get
            {
                // Read straight from the context, so it reflects saves made through this
                // instance's current context.
                return this.Context.BulkSaveResult;
            }
        }

        public bool DataLoadingMode
        {
            get
            {
                // The field keeps the mode for contexts assigned later. The setter also updates
                // the current context when there is one.
                return this._dataLoadingMode;
            }
            set
            {
                if (this.Context != null)
                {
                    this.Context.DataLoadingMode = value;
                }
                this._dataLoadingMode = value;
            }
        }

        public static string AssemblyVersion
        {
            // Static, so one value is shared by every Kingdom instance.
            get { return _assemblyVersion; }
            internal set { _assemblyVersion = value; }
        }

        internal bool IncludeAuditWithQuery
        {
            // Stored on ProcessQuery, so reading or writing this before ProcessQuery exists would
            // fail.
            get { return this.ProcessQuery.IncludeAuditWithQuery; }
            set { this.ProcessQuery.IncludeAuditWithQuery = value; }
        }

        internal Collection<object> ObjectSets
        {
            get
            {
                // The list is fetched from the context on first use and then cached. It stays
                // cached even if Context is replaced later.
                if (this._objectSets == null)
                {
                    this._objectSets = this.Context.GetObjectSetList();
                }
                return this._objectSets;
            }
        }

        internal DataChangedNotificationHandler DataChangedNotificationHandler { get; set; }

        public FormationTopImportMode FormationTopImportSetting { get; set; }

        /// <summary>
        /// This method is used for compiling the given predicate or projection string into an executable assembly.
        /// It modifies these strings into a class with the same string and returns this class text back.
        /// </summary>
        /// <param name="expression">The string to convert into class</param>
        /// <param name="typeName">Datatype of the string</param>
        /// <param name="className">A unique class name for this string</param>
        /// <param name="main">"Main"</param>
        /// <returns>A complete class text for the string</returns>
        private static string GetClass(string expression, string typeName, string className, string main)
        {
            // Produces C# source for namespace First with a public class that has an empty static
            // method named by main. It also has a static ExpressionItem that returns the
            // expression text as an Expression of Func from GARRALIN.Kingdom.POCO.Borehole to
            // typeName. For example, expression "b => b.Id > 5" with typeName "Boolean" becomes
            // "return b => b.Id > 5;". typeName is a simple type name, so it must resolve through
            // the using list.
            return
                "using System;\r" +
                    "using System.Globalization;\r" +
                    "using Microsoft.CSharp;\r" +
                    "using Callemex.Bulk;\r" +
                    "using Callemex.Collections;\r" +
                    "using Callemex.Configuration;\r" +
                    "using Callemex.Data;\r" +
                    "using Callemex.Data.Objects;\r" +
                    "using Callemex.Entities;\r" +
                    "using Callemex.Entities.Data;\r" +
                    "using Callemex.Entities.Files;\r" +
                    "using Callemex.Geometry;\r" +
                    "using Callemex.Segy;\r" +
                    "using Callemex.ServiceModel.Clients;\r" +
                    "using Callemex.ServiceModel.Contracts.Data;\r" +
                    "using System;\r" +
                    "using System.Collections.Generic;\r" +
                    "using System.Collections.ObjectModel;\r" +
                    "using System.Data;\r" +
                    "using System.Data.Objects;\r" +
                    "using System.IO;\r" +
                    "using System.Linq;\r" +
                    "using System.Linq.Expressions;\r" +
                    "using System.Reflection;\r" +
                    "namespace First\r" +
                    "{\r" +
                        "public class " + className + "\r" +
                        "       {\r" +
                            "public static void " + main + "()\r" +
                            "       {\r" +
                            "       }\r" +
                            "public static Expression<Func<GARRALIN.Kingdom.POCO.Borehole," + typeName + ">> ExpressionItem()\r" +
                            "       {\r" +
                            "           return " + expression + ";\r" +
                            "       }\r" +
                        "   }\r" +
                    "}";
        }

        /// <summary>
        /// Get Boreholes using Dynamic queries based on the predicate passed and the projection passed
        /// </summary>
        /// <typeparam name="TResult">Type of projection</typeparam>
        /// <param name="predicate">string based predicate</param>
        /// <param name="projection">string based projection</param>
        /// <returns>IEnumerable of type TResult</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison", MessageId = "System.String.StartsWith(System.String)")]
        public IEnumerable<TResult> GetBoreholesByDynamicQuery<TResult>(string predicate, string projection)
        {
            // If either string is null or empty, the method returns an empty list without
            // compiling anything.
            if (String.IsNullOrEmpty(predicate) || String.IsNullOrEmpty(projection))
            {
                return new List<TResult>();
            }

            // Two separate classes with distinct names are generated, one for the filter and one
            // for the projection, so the compiled assembly can be searched for each by name.
            string predicateClass = GetClass(predicate, typeof(Boolean).Name, "PredicateClass", "Main");
            string projectionClass = GetClass(projection, typeof(TResult).Name, "ProjectionClass", "Main1");

            using (CSharpCodeProvider provider = new CSharpCodeProvider())
            {
                CompilerParameters compilerParams = new CompilerParameters()
                {
                    GenerateInMemory = true
                };

                // Non-System references are resolved as files in the same directory as this
                // assembly.
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // Builds the reference list from this assembly's own references, leaving out the
                // names filtered below. Names starting with "System" are passed as bare file
                // names, and the others as full paths. For example, "System.Xml" becomes
                // "System.Xml.dll", and "Callemex.Data" becomes <dir>\Callemex.Data.dll.
                string[] assemblies = Assembly.GetExecutingAssembly().GetReferencedAssemblies().
                    Where(b =>
                        !b.Name.Contains("SqlServerCe") &&
                        !b.Name.Contains("mscorlib") &&
                        !b.Name.Equals("WindowsBase") &&
                        !b.Name.Contains("System.Management.Automation") &&
                        !b.Name.Equals("PresentationFramework")
                    ).Select(b =>
                    {
                        string DllToBeLoaded = b.Name + ".dll";
                        if (!DllToBeLoaded.StartsWith("System")) // through this you can also restrict loading certain third party dlls which are not be used in this context
                        {
                            return Path.Combine(path, DllToBeLoaded);
                        }
                        else
                        {
                            return DllToBeLoaded;
                        }
                    }).ToArray();

                compilerParams.ReferencedAssemblies.AddRange(assemblies);
                // The bulk save (Callemex.Bulk) is built into this assembly.
                compilerParams.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);

                // Both source texts are compiled together into one in-memory assembly.
                CompilerResults results = provider.CompileAssemblyFromSource(compilerParams, predicateClass, projectionClass);

                // Every compiler error is joined with CRLF and thrown as one
                // InvalidOperationException, and no query is run.
                if (results.Errors.HasErrors)
                {
                    StringBuilder errors = new StringBuilder();
                    foreach (var err in results.Errors)
                    {
                        errors.Append(err.ToString());
                        errors.Append("\r\n");
                    }
                    throw new InvalidOperationException(errors.ToString());
                }

                Assembly assembly = results.CompiledAssembly;

                // The expressions are pulled out of the compiled classes by reflection, as shown
                // in GetExpression.
                Expression<Func<GARRALIN.Kingdom.POCO.Borehole, bool>> predicateExpression = GetExpression<bool>(assembly, "PredicateClass");
                Expression<Func<GARRALIN.Kingdom.POCO.Borehole, TResult>> projectionExpression = GetExpression<TResult>(assembly, "ProjectionClass");

                var dbSet = this.ProcessQuery.Context.BoreholeSet;
                // The filter runs before the projection, and both are translated by the context's
                // LINQ provider. The predicate and projection may only use members that the
                // provider can translate.
                var goo = from item in dbSet.Where(predicateExpression).Select(projectionExpression) select item;
                // ToList runs the query while the provider is still in scope, and the caller gets
                // a fully materialized list.
                return goo.ToList();
            }
        }

        /// <summary>
        /// Get borehole ids based on predicate
        /// </summary>
        /// <param name="predicate">string based predicate</param>
        /// <returns>Lits of borehole ids</returns>
        public IEnumerable<int> GetBoreholeIds(string predicate, bool visibleOnly)
        {
            // The projection is fixed to the borehole Id, so only the predicate varies. An empty
            // predicate gives no ids.
            IEnumerable<int> rseult = this.GetBoreholesByDynamicQuery<int>(predicate, "borehole => borehole.Id");

            if (!visibleOnly)
            {
                return rseult;
            }

            // Limits the result to boreholes of visible wells. Intersect also removes duplicate
            // ids.
            return rseult.Intersect(this.GetBoreholeIds(this.VisibleWellIds));
        }

        /// <summary>
        /// Gets the borehole ids.
        /// </summary>
        /// <param name="wellIds">The well ids.</param>
        /// <returns>The collection of borehole ids.</returns>
        public IEnumerable<int> GetBoreholeIds(IEnumerable<int> wellIds)
        {
            // Loads every borehole's id and well id into memory once and groups them by well. It
            // then yields the borehole ids for each requested well in input order. For example,
            // wells [7, 9] with boreholes 1→7, 2→7 and 3→8 yield 1 and 2, and well 9 is skipped.
            var dbSet = this.Context.PocoContext.BoreholeSet;
            var lookups = dbSet.Select(x => new { BoreholeId = x.Id, x.WellId }).ToList();

            var lookUpByWellId = lookups.ToLookup(x => x.WellId);

            // The input is enumerated lazily against the lookup that is already built, so a well
            // id repeated in the input repeats its borehole ids.
            return wellIds
                .Where(x => lookUpByWellId.Contains(x))
                .SelectMany(wellId => lookUpByWellId[wellId], (wellId, lookUp) => lookUp.BoreholeId);
        }

        /// <summary>
        /// Static, so the lock is shared across every Kingdom instance in the process.
        /// </summary>
        private static readonly object _directSqlQueryLock = new object();

        /// <summary>
        /// Gets borehole ids based on the query provided
        /// </summary>
        /// <param name="query">The comma-separated query to get the borehole ids</param>
        /// <returns>The collection of borehole ids</returns>
        [SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities")]
        public IEnumerable<int> GetBoreholeIdsByDirectSqlQuery(string query)
        {
            // Only one direct SQL query runs at a time across all instances.
            lock (_directSqlQueryLock)  // This lock to prevent concurrency exception from coming while executing several threads for reading
            {
                using (BulkSave bulk = this.GetBulkSaveObject())
                {
                    // The query runs inside a transaction that is always rolled back after the ids
                    // are read, so nothing the query changes is kept.
                    bulk.StartTransaction();
                    Collection<int> boreholeIds = Callemex.Bulk.BulkSave.GetBoreholeIds(bulk.RunSqlQuery(query));
                    bulk.OnlyRollbackTransaction();
                    return boreholeIds;
                }
            }
        }

        /// <summary>
        /// Loads First.&lt;className&gt; from the compiled assembly and calls its parameterless
        /// static ExpressionItem. The as-cast yields null when the returned expression does not
        /// match the requested result type.
        /// </summary>
        private static Expression<Func<GARRALIN.Kingdom.POCO.Borehole, TResult>> GetExpression<TResult>(Assembly assembly, string className)
        {
            return assembly.GetType("First." + className).GetMethod("ExpressionItem").Invoke(null, null)
                as Expression<Func<GARRALIN.Kingdom.POCO.Borehole, TResult>>;
        }
    }
}
