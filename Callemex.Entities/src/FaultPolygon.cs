/*
 * Wraps a stored fault polygon record so that its author, date and lock fields are read and
 * written through the base entity's property checks, and ties the record to a file that holds the
 * polygon's segments. The file path is built from the author directory and the record's locator.
 * Surface loads the segments from that file on first use. SaveToDisk writes whatever Surface holds
 * and stores the resulting file name back as the locator, so FilePath finds the same file
 * afterwards.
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
    /// The fault polygon entity over the stored FaultPolygon, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FaultPolygon : AuthoredAndFileBaseEntity
    {
        /// <summary>
        /// The stored record that every property getter and setter reads and writes; each
        /// constructor sets it before BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FaultPolygon PocoInstance;

        /// <summary>
        /// A brand-new polygon: an empty record is created and registered as added, pending a
        /// create.
        /// </summary>
        public FaultPolygon()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record already loaded from the store, so it starts unchanged with no pending
        /// create, update or delete.
        /// </summary>
        internal FaultPolygon(GARRALIN.Kingdom.POCO.FaultPolygon poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FaultPolygon();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The `as` casts give null rather than throwing when TEntity or the expression is not
            // for FaultPolygon; the selection is built with whatever results.
            return new SelectedKingdomQueryable<FaultPolygon, GARRALIN.Kingdom.POCO.FaultPolygon, TResult>(kingdomQueryable as IKingdomQueryable<FaultPolygon>, originalExpression as Expression<Func<FaultPolygon, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Same selection with a null expression, so whole entities are selected instead of a
            // projection.
            return new SelectedKingdomQueryable<FaultPolygon, GARRALIN.Kingdom.POCO.FaultPolygon, TEntity>(kingdomQueryable as IKingdomQueryable<FaultPolygon>, null, currentAuthorId);
        }

        internal override IKingdomPocoDisplayInfo DisplayInfo
        {
            // The record itself serves as the display info, so the record type must implement that
            // interface.
            get { return PocoInstance; }
        }

        internal override int? DisplayInfoAuthorIdInternal
        {
            // Unlike AuthoredNameIdInternal, this value lives on the record and so goes to the
            // store with it.
            get { return PocoInstance.DisplayInfoAuthorId; }
            set { PocoInstance.DisplayInfoAuthorId = value; }
        }

        /// <summary>
        /// The stored object has no column for it, so it is kept with the entity.
        /// </summary>
        internal override int AuthoredNameIdInternal { get; set; }

        public override string EntitySetName
        {
            // The entity set name the store uses for this type.
            get { return "FaultPolygonSet"; }
        }

        /// <summary>
        /// Nothing to clear: this entity has no navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int CreatorAuthorId
        {
            // Each getter passes its property name and the record's value to GetPropertyValue.
            // Each setter passes the name, the current value, the new value, the stored value and
            // a lambda that writes the record; the base decides whether that lambda runs.
            get { return GetPropertyValue("CreatorAuthorId", PocoInstance.CreatorAuthorId); }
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
            // Locked is a plain string on the record; the extra arguments are passed to the base
            // check as they stand.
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
        /// The file that holds the object's data: the file its locator names, in the directory of
        /// the author that owns it; none until both are known.
        /// </summary>
        internal string FilePath
        {
            get
            {
                // Null when either part is missing. For example, directory "data\\authors\\12" and
                // locator "poly.dat" give "data\\authors\\12\\poly.dat". Path.Combine returns the
                // locator alone if it is rooted.
                return string.IsNullOrEmpty(AuthorDirectory) || string.IsNullOrEmpty(PocoInstance.Locator)
                    ? null
                    : Path.Combine(AuthorDirectory, PocoInstance.Locator);
            }
        }

        /// <summary>
        /// Cached segments; nothing resets this when the locator or author directory changes.
        /// </summary>
        private FaultPolygonSurface _surface;

        /// <summary>
        /// The polygon's segments, read from its file when first needed.
        /// </summary>
        internal FaultPolygonSurface Surface
        {
            get
            {
                // Loaded only once, so a file appearing or a path changing later is not picked up
                // by this instance.
                if (_surface == null)
                {
                    // An unknown path or missing file yields an empty surface instead of an error,
                    // so a new polygon starts with no segments.
                    _surface = FilePath != null && File.Exists(FilePath) ? new FaultPolygonSurface(FilePath, null) : new FaultPolygonSurface();
                }

                return _surface;
            }
        }

        /// <summary>
        /// Writes the polygon's segments to its file in the author directory, named after the
        /// polygon's id when it has no file yet, and keeps the file name as its locator.
        /// </summary>
        internal void SaveToDisk()
        {
            // Saves into the author directory and passes the id for naming; which file is written
            // is decided by the surface.
            Surface.SaveToDisk(string.Empty, AuthorDirectory, Id);
            // Prefers the surface's FileName and otherwise takes the last part of its FilePath.
            // Either way the locator holds a bare file name, relative to the author directory,
            // which FilePath joins back on.
            PocoInstance.Locator = Surface.FileName ?? Path.GetFileName(Surface.FilePath);
        }
    }
}
