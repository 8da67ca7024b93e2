/*
 * Wraps a stored Grid object as an entity whose public properties read through GetPropertyValue
 * and write through the base class's value-check helpers. Each setter passes those helpers a
 * lambda that assigns the stored object. The public constructor makes a fresh stored object marked
 * Added with a Create operation. The internal one wraps an existing object as Unchanged with no
 * operation. The grid's nodes come from a surface object built once from the file path, and both
 * save methods write through that surface.
 */
namespace Callemex.Entities
{
    using System;
    using Callemex.Entities.Files;
    using System.IO;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The grid entity over the stored Grid, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class Grid : AuthoredAndFileBaseEntity
    {
        /// <summary>
        /// The stored object behind every property; each constructor sets it before calling
        /// BaseInitialize, so the base class receives a non-null object.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Grid PocoInstance;

        public Grid()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an already stored grid, so it starts Unchanged with CRUDOption.None, unlike the
        /// public constructor's Added/Create.
        /// </summary>
        internal Grid(GARRALIN.Kingdom.POCO.Grid poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Grid();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The queryable and expression are cast to their Grid forms with as, so a mismatched
        /// TEntity passes null rather than throwing.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Grid, GARRALIN.Kingdom.POCO.Grid, TResult>(kingdomQueryable as IKingdomQueryable<Grid>, originalExpression as Expression<Func<Grid, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// No projection is asked for, so the expression argument is null.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Grid, GARRALIN.Kingdom.POCO.Grid, TEntity>(kingdomQueryable as IKingdomQueryable<Grid>, null, currentAuthorId);
        }

        internal override IKingdomPocoDisplayInfo DisplayInfo
        {
            get { return PocoInstance; }
        }

        /// <summary>
        /// Unlike AuthoredNameIdInternal, this value has a column and is read from and written to
        /// the stored object.
        /// </summary>
        internal override int? DisplayInfoAuthorIdInternal
        {
            get { return PocoInstance.DisplayInfoAuthorId; }
            set { PocoInstance.DisplayInfoAuthorId = value; }
        }

        /// <summary>
        /// The stored object has no column for it, so it is kept with the entity.
        /// </summary>
        internal override int AuthoredNameIdInternal { get; set; }

        public override string EntitySetName
        {
            get { return "GridSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int CreatorAuthorId
        {
            get { return GetPropertyValue("CreatorAuthorId", PocoInstance.CreatorAuthorId); }
            // The helper receives the property name, the current value, the new value, the stored
            // value and a lambda that writes the stored object.
            set { ValidateIntNonReferenceIdProperty("CreatorAuthorId", CreatorAuthorId, value, PocoInstance.CreatorAuthorId, p => PocoInstance.CreatorAuthorId = p); }
        }

        [DataMember]
        public DateTime? DateCreated
        {
            get { return GetPropertyValue("DateCreated", PocoInstance.DateCreated); }
            set { ValidateDateTimeProperty("DateCreated", DateCreated, value, PocoInstance.DateCreated, p => PocoInstance.DateCreated = p); }
        }

        [DataMember]
        public DateTime? DateLastModified
        {
            get { return GetPropertyValue("DateLastModified", PocoInstance.DateLastModified); }
            set { ValidateDateTimeProperty("DateLastModified", DateLastModified, value, PocoInstance.DateLastModified, p => PocoInstance.DateLastModified = p); }
        }

        [DataMember]
        public int LastModifiedAuthorId
        {
            get { return GetPropertyValue("LastModifiedAuthorId", PocoInstance.LastModifiedAuthorId); }
            set { ValidateIntNonReferenceIdProperty("LastModifiedAuthorId", LastModifiedAuthorId, value, PocoInstance.LastModifiedAuthorId, p => PocoInstance.LastModifiedAuthorId = p); }
        }

        [DataMember]
        public string Locked
        {
            get { return GetPropertyValue("Locked", PocoInstance.Locked); }
            set { ValidateStringProperty("Locked", Locked, value, PocoInstance.Locked, true, 0, false, p => PocoInstance.Locked = p); }
        }

        [DataMember]
        public int? LockingAuthorId
        {
            get { return GetPropertyValue("LockingAuthorId", PocoInstance.LockingAuthorId); }
            set { ValidateIntNonReferenceIdProperty("LockingAuthorId", LockingAuthorId, value, PocoInstance.LockingAuthorId, p => PocoInstance.LockingAuthorId = p); }
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// The depth type of a depth grid; a time grid has none.
        /// </summary>
        internal DepthType DepthType
        {
            // A null stored value reads as DepthType.Undefined, so a grid with no depth type never
            // casts null.
            get { return (DepthType)(PocoInstance.DepthType ?? (int)DepthType.Undefined); }
            // Uses PropertySet with TrackChanges rather than a value-check helper. The enum is
            // cast to int? to compare with the nullable stored column.
            set { PropertySet("DepthType", PocoInstance.DepthType, (int?)value, () => PocoInstance.DepthType = (int)value, TrackChanges); }
        }

        [DataMember]
        public int SeismicTypeId
        {
            get { return GetPropertyValue("SeismicTypeId", PocoInstance.SeismicTypeId); }
            set { ValidateIntNonReferenceIdProperty("SeismicTypeId", SeismicTypeId, value, PocoInstance.SeismicTypeId, p => PocoInstance.SeismicTypeId = p); }
        }

        /// <summary>
        /// The file that holds the object's data: the file its locator names, in the directory of
        /// the author that owns it; none until both are known.
        /// </summary>
        internal string FilePath
        {
            get
            {
                // Null when either the author directory or the locator is null or empty. For
                // example, directory "d" and locator "g.grd" give "d" joined to "g.grd" with the
                // platform's separator.
                return string.IsNullOrEmpty(AuthorDirectory) || string.IsNullOrEmpty(PocoInstance.Locator)
                    ? null
                    : Path.Combine(AuthorDirectory, PocoInstance.Locator);
            }
        }

        private GridSurface _surface;

        /// <summary>
        /// The grid's nodes, read from its file when first needed.
        /// </summary>
        internal GridSurface Surface
        {
            get
            {
                if (_surface == null)
                {
                    // Built once and cached, so a later change of locator or author directory does
                    // not rebuild it. With no path, or no file at that path, the parameterless
                    // surface is used.
                    _surface = FilePath != null && File.Exists(FilePath) ? new GridSurfaceTks(FilePath) : new GridSurfaceTks();
                }

                return _surface;
            }
        }

        /// <summary>
        /// Writes a new grid to its file.
        /// </summary>
        internal void SaveNewGridToFile()
        {
            // Writes to FilePath, which stays null until both AuthorDirectory and the locator are
            // set.
            Surface.SaveGridToFile(FilePath);
        }

        /// <summary>
        /// Writes the changed grid to the given file.
        /// </summary>
        internal void SaveModifiedGridToFile(string filePath)
        {
            // Unlike SaveNewGridToFile, the caller chooses the target path instead of using
            // FilePath.
            Surface.SaveModifiedGridToFile(filePath);
        }
    }
}
