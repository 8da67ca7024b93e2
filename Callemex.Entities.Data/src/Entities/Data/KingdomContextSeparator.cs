/*
 * Turns view-level entities into base-table rows and hands each row to
 * KingdomContextWrapped.InternalApplyChanges, choosing an add, modify or delete path from each
 * entity's ChangeTracker.State. Added rows are built with CreateBaseTableEntityFromViewEntity,
 * modified rows with CreateModifiedBaseTableEntityFromViewEntity keyed by an id, and deletions use
 * a stub that carries only the Id and is marked deleted. Shared names are grouped by namespace so
 * that missing namespaces are created before any name row points at them. Faults, grids, horizons,
 * contours and fault polygons are stamped with the current author, an open lock and creation
 * dates. The FixEntity overloads then copy the modification date and author back from the
 * BaseManagerObject row onto the view entity.
 */
using System;
using System.Linq;

using Callemex.Entities;


using System.Runtime.CompilerServices;
using GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;
using System.Collections.Generic;
using Callemex.Entities.Files;
using System.IO;
using Callemex.Segy;
using System.Data;

namespace Callemex.Entities.Data
{
    /// <summary>
    /// Separator class for huge entities
    /// </summary>
    internal partial class KingdomContextSeparator
    {
        #region Constants

        private const string ParentGuid = "{70A00017-1D5F-11D1-8BD2-006008A4FABF}";
        private const string ControlPointSetNamespace = "ControlPointSet";
        private const int ControlPointSet3DLocationType = 3;
        /// <summary>
        /// Written into ParentIId on every TPointSetAttributes row, by both the add path
        /// (AddPointSetAttributes) and the modify path (SeparateModifiedEntityExtension).
        /// </summary>
        private const string PointSetAttributeParentIID = "{70A00142-1D5F-11D1-8BD2-006008A4FABF}";

        #endregion

        #region Well Footage related

        /// <summary>
        /// Copies the nine footage fields from the underscore-suffixed properties onto the table
        /// row. The overloads for BoreholeFootage and WellFootage copy the same nine fields, so a
        /// new footage column has to be added to all three.
        /// </summary>
        internal static void ToTableWellFootage(TWellFootage temp, BoreholeLandingFootage entity)
        {
            temp.FootageType = entity.FootageType_;
            temp.NorthSouthFootage = entity.NorthSouthFootage_;
            temp.NorthSouthDirection = entity.NorthSouthDirection_;
            temp.EastWestFootage = entity.EastWestFootage_;
            temp.EastWestDirection = entity.EastWestDirection_;
            temp.FootageReference = entity.FootageReference_;
            temp.LineDirection = entity.LineDirection_;
            temp.SectionCornerReference = entity.SectionCornerReference_;
            temp.QuarterCallReference = entity.QuarterCallReference_;
        }

        internal static void ToTableWellFootage(TWellFootage temp, BoreholeFootage entity)
        {
            temp.FootageType = entity.FootageType_;
            temp.NorthSouthFootage = entity.NorthSouthFootage_;
            temp.NorthSouthDirection = entity.NorthSouthDirection_;
            temp.EastWestFootage = entity.EastWestFootage_;
            temp.EastWestDirection = entity.EastWestDirection_;
            temp.FootageReference = entity.FootageReference_;
            temp.LineDirection = entity.LineDirection_;
            temp.SectionCornerReference = entity.SectionCornerReference_;
            temp.QuarterCallReference = entity.QuarterCallReference_;
        }

        #endregion Well Footage related

        #region LogCurveValueRelated

        /// <summary>
        /// Delete TLogAliasParam by id
        /// </summary>
        /// <param name="context"></param>
        /// <param name="id"></param>
        private static void DeleteLogAliasParamById (KingdomContextWrapped context, int id)
        {
            // Deletion stub: only Id is set, so that id alone identifies the row that
            // InternalApplyChanges deletes.
            RasterLogAliasParam entity = new RasterLogAliasParam () { Id = id };
            entity.InternalMarkAsDeleted ();
            context.InternalApplyChanges (entity);
        }
        #endregion

        #region Log related


        /// <summary>
        /// Picks the TypeIdValue stored on a SharedName row according to the runtime type. A
        /// LogType gets its own Id when TypeIdValue is unset. LogCurveName and RasterLogName pass
        /// their value through, which may be null. A ProductionCumulativeActivityType maps by name,
        /// ignoring case, so "IMPORTED" gives 1 and "calculated" gives 0. Any other entity, or any
        /// other activity name, gives -1.
        /// </summary>
        private static int? GetTypeId (CallemexEntity entity)
        {
            if (entity is LogType)
            {
                LogType t = entity as LogType;
                if (!t.TypeIdValue.HasValue)
                {
                    // This writes back to the LogType itself, so after separation the view entity
                    // keeps the defaulted TypeIdValue.
                    t.TypeIdValue = t.Id;
                }
                    return (entity as LogType).TypeIdValue;
            }
            if(entity is LogCurveName)
            {
                return (entity as LogCurveName).TypeIdValue;
            }

            if (entity is RasterLogName)
            {
                return (entity as RasterLogName).TypeIdValue;
            }
            if (entity is ProductionCumulativeActivityType)
            {
                ProductionCumulativeActivityType activity = (ProductionCumulativeActivityType)entity;
                // A null or whitespace name skips both comparisons and falls through to -1.
                if (!string.IsNullOrWhiteSpace(activity.Name))
                {
                    if ("Imported".Equals(activity.Name, StringComparison.OrdinalIgnoreCase))
                        return 1;
                    if ("Calculated".Equals(activity.Name, StringComparison.OrdinalIgnoreCase))
                        return 0;
                }
            }
            return -1;
        }

        #endregion Log related

        #region Modified methods

        /// <summary>
        /// Builds a modified SharedName from the view entity, keyed by entity.Id, and applies it.
        /// It has the same body as SeparateModifiedEntityWithSharedName.
        /// </summary>
        internal void SeparateModifiedEntityWithSharedNameBase(KingdomContextWrapped context, CallemexEntity entity)
        {
            SharedName temp = context.CreateModifiedBaseTableEntityFromViewEntity<SharedName, GARRALIN.Kingdom.POCO.SharedName>(entity, entity.Id);
            context.InternalApplyChanges(temp);
        }

        #endregion Modified methods

        #region Deleted methods

        /// <summary>
        /// Deletes the SharedName row through a stub that carries only entity.Id.
        /// </summary>
        internal void SeparateDeletedEntityWithSharedNameBase(KingdomContextWrapped context, CallemexEntity entity)
        {
            SharedName temp = new SharedName();

            temp.Id = entity.Id;
            temp.InternalMarkAsDeleted();
            context.InternalApplyChanges(temp);
        }

        #endregion Deleted methods

        #region Single Transactions

        /// <summary>
        /// Processes a batch of shared names in three passes. Added names are grouped by
        /// NamespaceName, their namespace ids are resolved (creating any missing namespace), and
        /// one SharedName row is written per name. Modified and Deleted names are then dispatched
        /// one by one. Last, unless SilentErrorHandling is set, every entity in the batch is reset
        /// to Unchanged.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ISharedName> entities)
        {
            // addedGroups is a deferred query, so Any(), the key Select below and the foreach each
            // re-run the Where and GroupBy over entities, reading ChangeTracker.State again each
            // time.
            IEnumerable<IGrouping<string, ISharedName>> addedGroups = entities.Where((e) => ((ICallemexEntity)e).ChangeTracker.State == ObjectState.Added)
                                                                       .GroupBy((e) => e.NamespaceName);


            // Find set of Namespace ids on for the groups of Added SharedNames
            if (addedGroups.Any())
            {
                // A single WhereIn query loads every namespace whose name matches a group key.
                // ToLookup followed by ToDictionary keeps all rows sharing a name, so two
                // namespace rows named "X" give dictionary["X"] an array of Length 2.
                var namespaceIdsInGroup = context.NamespaceSet.WhereIn((n) => n.Name, addedGroups.Select((e) => e.Key).ToList())
                                                 .Select((n)=> new { Id = n.Id, Name = n.Name })
                                                 .ToLookup((a)=> a.Name)
                                                 .ToDictionary((b)=> b.Key, (b) =>  b.ToArray());

                                

                // create missing namespaces that are referenced by some group of added names
                foreach (System.Linq.IGrouping<string, ISharedName> group in addedGroups)
                {
                    
                    // if the namespace is missing create it and add it to the available namespaces (dictionary)
                    if (!namespaceIdsInGroup.ContainsKey(group.Key))
                    {
                        
                        // The creation arguments come from the PredefinedNameSpace entry for the
                        // group key, so only keys present there can be created here.
                        Namespace newNamespace =context.Context.CreateNamespace(group.Key, PredefinedNameSpace[group.Key].Item1, PredefinedNameSpace[group.Key].Item2);
                        // Yield().ToArray() wraps the new namespace in a one-element array of the
                        // same anonymous type, so the Length check and First() below work the same
                        // as for namespaces that were loaded.
                        namespaceIdsInGroup[group.Key] = new{Id = newNamespace.Id, Name = newNamespace.Name}.Yield().ToArray();                            
                    }                    

                    // assign namespace attributes and apply changes for all entities related to this namespace
                    foreach (ISharedName item in group)
                    {
                        // Duplicate namespace names are reported to the validation handler once
                        // for each item. Processing still continues, and the first matching id is
                        // used.
                        if (namespaceIdsInGroup[group.Key].Length > 1)
                        {
                            KingdomContextValidator.ValidationErrorHandler((object)item as CallemexEntity, new InvalidDataException("Multiple Namespaces with same name: " + group.Key));
                        }
                        SeparateAddedEntityWithSharedName(context, (CallemexEntity)item, namespaceIdsInGroup[group.Key].First().Id);

                    }


                }
            }
            // Get all Modified and Deleted entities
            foreach (ISharedName item in entities.Where((e) => ((ICallemexEntity)e).ChangeTracker.State != ObjectState.Added))
            {
                CallemexEntity entity = (CallemexEntity)item;
                // Only the Modified and Deleted states produce table changes. Any other state
                // reaching this switch is ignored.
                switch (entity.ChangeTracker.State)
                {
                    case ObjectState.Modified:
                        SeparateModifiedEntityWithSharedName(context, entity);
                        break;

                    case ObjectState.Deleted:
                        SeparateDeletedEntityWithSharedName(context, entity);
                        break;

                    default:
                        break;
                }
            }

            // With silent error handling on, the entities keep their Added, Modified or Deleted
            // state after their rows are applied. Otherwise every entity in the batch, added ones
            // included, is marked Unchanged.
            if(!context.SilentErrorHandling)
            {
                foreach (ISharedName item in entities)
                {
                    context.MarkEntityAsUnchanged((CallemexEntity)item);
                }
            }
        }

        /// <summary>
        /// Builds a new SharedName row from the view entity and sets the namespace id resolved by
        /// SeparateView. GetTypeId supplies the TypeIdValue, which may be null, -1 or an id.
        /// </summary>
        internal void SeparateAddedEntityWithSharedName(KingdomContextWrapped context, CallemexEntity entity, int namespaceId)
        {
            SharedName temp = context.CreateBaseTableEntityFromViewEntity<SharedName>(entity);
            temp.NamespaceId = namespaceId;            
            temp.TypeIdValue = GetTypeId(entity);            
            context.InternalApplyChanges(temp);
        }
        internal void SeparateModifiedEntityWithSharedName(KingdomContextWrapped context, CallemexEntity entity)
        {
            SharedName temp = context.CreateModifiedBaseTableEntityFromViewEntity<SharedName, GARRALIN.Kingdom.POCO.SharedName>(entity, entity.Id);
            context.InternalApplyChanges(temp);
        }
        /// <summary>
        /// Deletion stub for the SharedName row: only Id is set before it is marked deleted.
        /// </summary>
        internal void SeparateDeletedEntityWithSharedName(KingdomContextWrapped context, CallemexEntity entity)
        {
            SharedName temp = new SharedName();

            temp.Id = entity.Id;
            temp.InternalMarkAsDeleted();
            context.InternalApplyChanges(temp);
        }


        #endregion Single Transactions

        #region ProductionCumulativeTotal

        /// <summary>
        /// Replaces a Callemex null in five fields of the entity itself with 0: the oil, gas and
        /// water cumulatives, the duration and the allowable volume. Fields that already hold a
        /// value are left alone.
        /// </summary>
        private void SetValueToZeroOnNull(ProductionCumulativeTotal entity)
        {
            if (entity.OilProductionCumulative.IsCallemexNull())
            {
                entity.OilProductionCumulative = 0;
            }

            if (entity.GasProductionCumulative.IsCallemexNull())
            {
                entity.GasProductionCumulative = 0;
            }

            if (entity.WaterProductionCumulative.IsCallemexNull())
            {
                entity.WaterProductionCumulative = 0;
            }

            if (entity.ProductionDuration.IsCallemexNull())
            {
                entity.ProductionDuration = 0;
            }
            if (entity.AllowableProductionVolume.IsCallemexNull())
            {
                entity.AllowableProductionVolume = 0;
            }
        }

        /// <summary>
        /// Looks up the ActivityType shared name spelled "CumProduction" first and "Cum Production"
        /// second. It returns that name's Id, or -1 when neither exists.
        /// </summary>
        internal static int GetCumProductionId(KingdomContextWrapped context)
        {
            var id = -1;

            SharedName typeName = context.GetName("CumProduction", "CumProduction", "ActivityType");

            if (typeName == null) typeName = context.GetName("Cum Production", "Cum Production", "ActivityType");

            if (typeName != null)
            {
                id = typeName.Id;
            }

            return id;
        }


        #endregion ProductionCumulativeTotal

        #region Fault related

        /// <summary>
        /// Gives the current author both the creator and last-modifier roles and clears the lock
        /// (LockingAuthorId -1, Locked "N"). It then writes the fault to disk. Both dates are set
        /// to one DateTime.Now value only after the save returns.
        /// </summary>
        private static void CreateFileAndModifyEntity(KingdomContextWrapped context, Fault entity)
        {
            entity.LastModifiedAuthorId = context.CurrentAuthorId;
            entity.CreatorAuthorId = context.CurrentAuthorId;
            entity.LockingAuthorId = -1;
            entity.Locked = "N";
            entity.SaveFaultToDisk();

            entity.DateCreated = entity.DateLastModified = DateTime.Now;
        }

        /// <summary>
        /// Copies the date and author that ModifyBaseManagerObject stamped onto the row back to the
        /// fault. Nullable.Value throws InvalidOperationException when LastModifiedAuthorId is
        /// null.
        /// </summary>
        private static void FixEntity(BaseManagerObject temp, Fault entity)
        {
            entity.DateLastModified = temp.DateLastModified;
            entity.LastModifiedAuthorId = temp.LastModifiedAuthorId.Value;
        }

        #endregion Fault related

        #region ControlPointSet + ControlPointSetAttributes

        /// <summary>
        /// Writes a new TControlPointSet row linked to the authored name, with the given location
        /// type and point count.
        /// </summary>
        private static void UpdateControlPointSet(KingdomContextWrapped context, AuthoredName authoredName,
                               CallemexEntityWithDisplayInfo entity, int locationNumberPoints, int locationType)
        {
            var temp = context.CreateBaseTableEntityFromViewEntity<TControlPointSet>(entity);
            temp.AuthoredNameId = authoredName.Id;
            temp.LocationType = locationType;
            temp.Location3dNumberPoints = locationNumberPoints;
            context.InternalApplyChanges(temp);
        }

        /// <summary>
        /// Same as UpdateControlPointSet, except that the row is built as a modified copy keyed by
        /// entity.Id.
        /// </summary>
        private static void ModifiedUpdateControlPointSet(KingdomContextWrapped context, AuthoredName authoredName,
                               CallemexEntityWithDisplayInfo entity, int locationNumberPoints, int locationType)
        {
            var temp = context.CreateModifiedBaseTableEntityFromViewEntity<TControlPointSet, GARRALIN.Kingdom.POCO.TControlPointSet>(entity, entity.Id);
            temp.AuthoredNameId = authoredName.Id;
            temp.LocationType = locationType;
            temp.Location3dNumberPoints = locationNumberPoints;
            context.InternalApplyChanges(temp);
        }

        private static void TrackAuthoredNameChanges(KingdomContextWrapped context, AuthoredName authoredName)
        {
            // An unchanged authored name is not applied, so no update is issued for it.
            if (authoredName.ChangeTracker.State != ObjectState.Unchanged)
            {
                context.InternalApplyChanges(authoredName);
            }
        }

        /// <summary>
        /// Runs the attributes in a fixed order: added, then modified, then deleted. An ILookup
        /// returns an empty sequence for a missing key, so any of the three states may be absent.
        /// The deleted attributes are materialised into a list and returned to the caller.
        /// </summary>
        private static IEnumerable<PointSetAttributes> UpdateAttributes(KingdomContextWrapped context, int entityId, ILookup<ObjectState, PointSetAttributes> lookup)
        {
            AddControlPointSetAttributes(context, entityId, lookup[ObjectState.Added]);
            ModifyControlPointSetAttributes(context, entityId, lookup[ObjectState.Modified]);
            return DeleteControlPointSetAttributes(context, lookup[ObjectState.Deleted].ToList());
        }

        private static void AddControlPointSetAttributes(KingdomContextWrapped context, int entityId, IEnumerable<PointSetAttributes> addedAttributes)
        {
            foreach (var attribute in addedAttributes)
            {
                SeparateAddedEntityExtension(context, attribute, entityId);
            }
        }

        private static void ModifyControlPointSetAttributes(KingdomContextWrapped context, int entityId, IEnumerable<PointSetAttributes> modifiedAttributes)
        {
            foreach (var attribute in modifiedAttributes)
            {
                SeparateModifiedEntityExtension(context, attribute, entityId);
            }
        }

        private static IEnumerable<PointSetAttributes> DeleteControlPointSetAttributes(KingdomContextWrapped context, List<PointSetAttributes> deletedAttributes)
        {
            foreach (var attribute in deletedAttributes)
            {
                SeparateDeletedEntityExtension(context, attribute);
            }
            return deletedAttributes;
        }

        /// <summary>
        /// Packed data is synchronised before the table row is copied from the attributes, so the
        /// row gets the current packed values.
        /// </summary>
        private static void SeparateAddedEntityExtension(KingdomContextWrapped context, CallemexEntity attributes,
                                                             int entityId)
        {
            var localAttributes = (PointSetAttributes)attributes;

            SynchronizePackedData(localAttributes);
            AddPointSetAttributes(context, localAttributes, entityId);
        }

        /// <summary>
        /// Links the new row to its control point set through ControlPointSet3DId. It then marks
        /// the view attributes Unchanged, so they are not applied a second time.
        /// </summary>
        private static void AddPointSetAttributes(KingdomContextWrapped context, PointSetAttributes attributes, int entityId)
        {
            var temp = context.CreateBaseTableEntityFromViewEntity<TPointSetAttributes>(attributes);
            temp.ParentIId = PointSetAttributeParentIID;
            temp.ControlPointSet3DId = entityId;
            context.InternalApplyChanges(temp);
            context.MarkEntityAsUnchanged(attributes);
        }

        /// <summary>
        /// Sync only ichanges if this is a modified entity.
        /// </summary>
        /// <param name="attributes"></param>
        private static void SynchronizePackedData(PointSetAttributes attributes)
        {
            // Saves the caller's tracking flag so it can be restored after SyncData.
            var tracking = attributes.ChangeTracker.ChangeTrackingEnabled;

            // Force packeddata to be returned updated
            if (attributes.ChangeTracker.State == ObjectState.Modified)
            {
                // Tracking is forced on only for Modified attributes. For the Added attributes
                // passed in by SeparateAddedEntityExtension, the flag stays as it was.
                attributes.ChangeTracker.ChangeTrackingEnabled = true;
            }
            ((ICallemexEntitiesWithPackedData)attributes).SyncData();

            attributes.ChangeTracker.ChangeTrackingEnabled = tracking;
        }

        /// <summary>
        /// Builds the modified row by hand rather than through the context helper. The parent IID
        /// and control point set id are set, the property values are cloned from the view
        /// attributes, and the row is marked modified. Afterwards the view attributes are reset to
        /// Unchanged.
        /// </summary>
        private static void SeparateModifiedEntityExtension(KingdomContextWrapped context, CallemexEntity attributes, int entityId)
        {
            var localAttributes = (PointSetAttributes)attributes;

            var temp = new TPointSetAttributes { ParentIId = PointSetAttributeParentIID, ControlPointSet3DId = entityId };
            temp.ClonePropertyValues(localAttributes);
            temp.MarkAsModified();

            context.InternalApplyChanges(temp);
            localAttributes.MarkAsUnchanged();
        }

        /// <summary>
        /// Deletes the TPointSetAttributes row through an Id-only stub from GetEntityByKey.
        /// </summary>
        private static void SeparateDeletedEntityExtension(KingdomContextWrapped context, CallemexEntity entity)
        {
            var temp = GetEntityByKey<TPointSetAttributes>(context, entity.Id);
            temp.InternalMarkAsDeleted();
            context.InternalApplyChanges(temp);
        }

        #endregion ControlPointSet + ControlPointSetAttributes

        #region Grid related

        /// <summary>
        /// Same stamping as the Fault overload, except that the grid is written with
        /// SaveNewGridToFile. The creator and last modifier are assigned in one chained statement.
        /// </summary>
        private static void CreateFileAndModifyEntity(KingdomContextWrapped context, Grid entity)
        {
            entity.CreatorAuthorId = entity.LastModifiedAuthorId = context.CurrentAuthorId;
            entity.LockingAuthorId = -1;
            entity.Locked = "N";
            entity.SaveNewGridToFile();
            entity.DateCreated = entity.DateLastModified = DateTime.Now;
        }
        private static void FixEntity(BaseManagerObject temp, Grid entity)
        {
            entity.DateLastModified = temp.DateLastModified;
            entity.LastModifiedAuthorId = temp.LastModifiedAuthorId.Value;
        }
        #endregion Grid related

        #region Contour related

        /// <summary>
        /// Contours are only stamped with author, lock and dates; nothing is saved to disk here.
        /// </summary>
        private static void UpdateEntityInfo(KingdomContextWrapped context, Contour entity)
        {
            entity.CreatorAuthorId = entity.LastModifiedAuthorId = context.CurrentAuthorId;
            entity.LockingAuthorId = -1;
            entity.Locked = "N";
            entity.DateCreated = entity.DateLastModified = DateTime.Now;
        }

        /// <summary>
        /// Unlike the other FixEntity overloads, this one leaves LastModifiedAuthorId unchanged
        /// when the row has none.
        /// </summary>
        private static void FixEntity(BaseManagerObject temp, Contour entity)
        {
            entity.DateLastModified = temp.DateLastModified;
            if (temp.LastModifiedAuthorId != null)
                entity.LastModifiedAuthorId = temp.LastModifiedAuthorId.Value;
        }

        #endregion Contour related

        #region Horizon related

        /// <summary>
        /// Stamps author, lock and dates like the Fault overload, with SaveHorizonToDisk called
        /// between the lock fields and the dates.
        /// </summary>
        private static void UpdateEntityInfo(KingdomContextWrapped context, Horizon entity)
        {
            entity.CreatorAuthorId = entity.LastModifiedAuthorId = context.CurrentAuthorId;
            entity.LockingAuthorId = -1;
            entity.Locked = "N";
            entity.SaveHorizonToDisk();
            entity.DateCreated = entity.DateLastModified = DateTime.Now;
        }

        private static void FixEntity(BaseManagerObject temp, Horizon entity)
        {
            entity.DateLastModified = temp.DateLastModified;
            entity.LastModifiedAuthorId = temp.LastModifiedAuthorId.Value;
        }

        #endregion Horizon related

        #region Raster Log Value related

        /// <summary>
        /// Delete file path
        /// </summary>
        /// <param name="filePath">Path to the file</param>
        private static void DeleteFile (string filePath)
        {
            // Null or empty paths and missing files are skipped. Only InvalidOperationException,
            // IOException and UnauthorizedAccessException are swallowed, leaving the file in
            // place; any other exception propagates.
            try
            {
                if (!String.IsNullOrEmpty (filePath) && File.Exists (filePath))
                {
                    File.Delete (filePath);
                }
            }
            catch (InvalidOperationException)
            {
                // Not going to delete this file
            }
            catch (IOException)
            {
                // Not going to delete this file
            }
            catch (UnauthorizedAccessException)
            {
                // Not going to delete this file
            }
        }
        #endregion Raster Log Value related

        #region BaseManagerObject related

        /// <summary>
        /// Creates the BaseManagerObject row and sets ActualObjectGuid by parsing
        /// entity.ObjectGuid(); new Guid throws FormatException on text it cannot parse. The row is
        /// returned so callers can read values back from it.
        /// </summary>
        private static BaseManagerObject CreateBaseManagerObject(KingdomContextWrapped context, CallemexEntity entity)
        {
            var temp = context.CreateBaseTableEntityFromViewEntity<BaseManagerObject>(entity);
            temp.ActualObjectGuid = new Guid(entity.ObjectGuid());
            context.InternalApplyChanges(temp);
            return temp;
        }
        /// <summary>
        /// Stamps DateLastModified with the current time and LastModifiedAuthorId with the current
        /// author. These are the values the FixEntity overloads later copy back onto the view
        /// entity.
        /// </summary>
        private static BaseManagerObject ModifyBaseManagerObject(KingdomContextWrapped context, CallemexEntity entity)
        {
            var temp = context.CreateModifiedBaseTableEntityFromViewEntity<BaseManagerObject, GARRALIN.Kingdom.POCO.BaseManagerObject>(entity, entity.Id);
            temp.DateLastModified = DateTime.Now;
            temp.LastModifiedAuthorId = context.CurrentAuthorId;
            temp.ActualObjectGuid = new Guid(entity.ObjectGuid());
            context.InternalApplyChanges(temp);
            return temp;
        }


        private static AuthoredName AddAuthoredName(KingdomContextWrapped context, FormationTopName entity,
                                                    string namespaceName)
        {

            // Passes the entity's own Id, name, abbreviation, owner and description, with -1 for
            // the last two arguments.
            return context.CreateAuthoredName(entity.Id, namespaceName, entity.Name, entity.Abbreviation,
                entity.OwningAuthorId, entity.Description, -1, -1);
        }
        private static AuthoredName ModifyAuthoredName(KingdomContextWrapped context, CallemexEntity entity)
        {
            return context.CreateModifiedBaseTableEntityFromViewEntity<AuthoredName, GARRALIN.Kingdom.POCO.AuthoredName>(entity, entity.Id);
        }

        /// <summary>
        /// Points the view entity at the authored name's id and applies the entity through
        /// ApplyChanges.
        /// </summary>
        private static void FixAuthoredNameId(KingdomContextWrapped context, CallemexEntityWithDisplayInfo entity,
                                              IEntityWithCallemexId authoredName)
        {
            entity.AuthoredNameId = authoredName.Id;
            context.ApplyChanges(entity);
        }

        #endregion BaseManagerObject related

        #region Delete data

        /// <summary>
        /// Deletes the row of type T identified by entityId through an Id-only stub and returns
        /// that stub.
        /// </summary>
        private static T DeleteEntity<T>(KingdomContextWrapped context, int entityId) where T : CallemexEntity, new()
        {
            var temp = GetEntityByKey<T>(context, entityId);
            temp.InternalMarkAsDeleted();
            context.InternalApplyChanges(temp);

            return temp;
        }

        /// <summary>
        /// Deletes the BaseManagerObject row for the entity. ActualObjectGuid is set on the stub
        /// from the entity's ObjectGuid before it is marked deleted.
        /// </summary>
        private static void DeleteEntity(KingdomContextWrapped context, CallemexEntity entity)
        {
            var originalEntity = GetEntityByKey<BaseManagerObject>(context, entity.Id);
            originalEntity.ActualObjectGuid = new Guid(entity.ObjectGuid());
            originalEntity.InternalMarkAsDeleted();

            context.InternalApplyChanges(originalEntity);
        }


        /// <summary>
        /// Makes a new T carrying only Id and attaches it with ApplyChanges. The callers shown then
        /// mark it deleted.
        /// </summary>
        private static T GetEntityByKey<T>(KingdomContextWrapped context, int entityId ) where T: CallemexEntity, new()
        {
            T entity = new T() { Id = entityId };
            context.ApplyChanges(entity);
            return entity;
        }
        #endregion Delete data

        #region DisplayInfo related

        /// <summary>
        /// The DisplayInfo owner is the entity's OwningAuthorId in data-loading mode, and the
        /// current author otherwise. The DisplayInfo is applied before FixEntityDisplayInfo, so the
        /// Id and owner written back to the entity are read after that call. The entity is then
        /// applied with those values.
        /// </summary>
        private static void CreateDisplayInfo(KingdomContextWrapped context, ICallemexEntity baseObject, CallemexEntityWithDisplayInfo entity)
        {
            var displayInfo = context.GetSharedDisplayInfo(baseObject.TableGuid(), baseObject.Id,
                context.DataLoadingMode ? entity.OwningAuthorId : context.CurrentAuthorId, entity);
            displayInfo.EntityCRUDOption = CRUDOption.Create;
            FixDisplayInfoProperties(context, entity, displayInfo);

            context.ApplyChanges(displayInfo);
            FixEntityDisplayInfo(entity, displayInfo);
            context.InternalApplyChanges(entity);
        }

        private static void FixEntityDisplayInfo(CallemexEntityWithDisplayInfo entity, DisplayInfo displayInfo)
        {
            entity.DisplayInfoAuthorId = displayInfo.OwningAuthorId;
            entity.DisplayInfoId = displayInfo.Id;
        }

        private static void FixDisplayInfoProperties(KingdomContextWrapped context, CallemexEntityWithDisplayInfo entity, DisplayInfo displayInfo)
        {
            // Display info for a public-owned entity is reassigned to the current author. For
            // example, with PublicAuthorId 1 and CurrentAuthorId 7, an entity owned by 1 gets
            // display info owned by 7.
            if (entity.OwningAuthorId == context.PublicAuthorId)
            {
                displayInfo.OwningAuthorId = context.CurrentAuthorId;
            }
            displayInfo.Visibility = entity.Visibility;
            displayInfo.Color = new IndexedColor(entity.ColorIndex);
        }

        /// <summary>
        /// An entity without a DisplayInfoId goes through CreateDisplayInfo instead. Otherwise a
        /// modified DisplayInfo row keyed by DisplayInfoId is applied, carrying the entity's CRUD
        /// option.
        /// </summary>
        private static void UpdateDisplayInfo(KingdomContextWrapped context, ICallemexEntity baseObject, CallemexEntityWithDisplayInfo entity)
        {
            if (!entity.DisplayInfoId.HasValue)
            {
                CreateDisplayInfo(context, baseObject, entity);
                return;
            }

            var displayInfo = context.CreateModifiedBaseTableEntityFromViewEntity<DisplayInfo, GARRALIN.Kingdom.POCO.DisplayInfo>(entity, entity.DisplayInfoId.Value);
            displayInfo.EntityCRUDOption = entity.EntityCRUDOption;
            context.InternalApplyChanges(displayInfo);
        }

        private static void DeleteDisplayInfo(KingdomContextWrapped context, CallemexEntity entity, string parentTableGuid)
        {
            // Selects every DisplayInfo row whose ParentId is the entity's Id and whose ParentIid
            // equals the given table GUID string. Each match is marked deleted on the entity, set
            // to Deleted in the context, and applied.
            foreach (var displayInfo in context.DisplayInfoSet.Where(d => d.ParentId == entity.Id && d.ParentIid.Equals(parentTableGuid)))
            {
                displayInfo.InternalMarkAsDeleted();
                context.ChangeObjectState(displayInfo, System.Data.EntityState.Deleted);
                context.InternalApplyChanges(displayInfo);
            }
        }

        #endregion DisplayInfo related

        #region Symbol related

        /// <summary>
        /// Copies the symbol id onto the authored name and returns that same id.
        /// </summary>
        private static int UpdateSymbolId(Symbol symbol, AuthoredName authoredName)
        {
            authoredName.SymbolId = symbol.Id;
            return symbol.Id;
        }

        #endregion Symbol related

        #region Fault Polygon

        /// <summary>
        /// Same stamping as the Fault overload, using SaveToDisk for the polygon file.
        /// </summary>
        private static void CreateFileAndModifyEntity(KingdomContextWrapped context, FaultPolygon entity)
        {
            entity.CreatorAuthorId = entity.LastModifiedAuthorId = context.CurrentAuthorId;
            entity.LockingAuthorId = -1;
            entity.Locked = "N";
            entity.SaveToDisk();

            entity.DateCreated = entity.DateLastModified = DateTime.Now;
        }

        private static void FixEntity(BaseManagerObject temp, FaultPolygon entity)
        {
            entity.DateLastModified = temp.DateLastModified;
            entity.LastModifiedAuthorId = temp.LastModifiedAuthorId.Value;
        }

        #endregion Fault Polygon

        #region Well Footage related

        internal static void ToTableWellFootage(TWellFootage temp, WellFootage entity)
        {
            temp.FootageType = entity.FootageType_;
            temp.NorthSouthFootage = entity.NorthSouthFootage_;
            temp.NorthSouthDirection = entity.NorthSouthDirection_;
            temp.EastWestFootage = entity.EastWestFootage_;
            temp.EastWestDirection = entity.EastWestDirection_;
            temp.FootageReference = entity.FootageReference_;
            temp.LineDirection = entity.LineDirection_;
            temp.SectionCornerReference = entity.SectionCornerReference_;
            temp.QuarterCallReference = entity.QuarterCallReference_;
        }

        #endregion Well Footage related

        #region Zone related

        /// <summary>
        /// Sets ZoneTypeNameId to -1 and copies the zone's name id onto the table row.
        /// </summary>
        private static void FixupZone(Zone entity, TZone tzone)
        {
            tzone.ZoneTypeNameId = -1;
            tzone.NameId = entity.ZoneNameId;
        }

        /// <summary>
        /// Does nothing if the zone, the table row or the surface is null. Otherwise the surface id
        /// goes onto both the zone and the row, and a null UpperSurfaceOffset becomes 0.
        /// </summary>
        private static void FixupZoneUpperSurface(TZone tzone, Zone zone, Surface surface)
        {
            if (zone.IsNull() || tzone.IsNull() || surface.IsNull())
                return;

            tzone.UpperSurfaceId = zone.UpperSurfaceId = surface.Id;
            tzone.UpperSurfaceDepthOffset = zone.UpperSurfaceOffset ?? 0;
        }

        /// <summary>
        /// Does nothing if the zone, the table row or the surface is null. Otherwise the surface id
        /// goes onto both the zone and the row, and a null LowerSurfaceOffset becomes 0.
        /// </summary>
        private static void FixupZoneLowerSurface(TZone tzone, Zone zone, Surface surface)
        {
            if (zone.IsNull() || tzone.IsNull() || surface.IsNull())
                return;

            tzone.LowerSurfaceId = zone.LowerSurfaceId = surface.Id;
            tzone.LowerSurfaceDepthOffset = zone.LowerSurfaceOffset ?? 0;
        }

        /// <summary>
        /// Returns null only when both UpperSurface and _upperSurface are null. Otherwise the
        /// _upperSurface field is passed to ConstructSurfaceEntity.
        /// </summary>
        internal static Surface CreateUpperSurfaceEntity(KingdomContextWrapped context, Zone zone)
        {
            if (zone.UpperSurface.IsNull() && zone._upperSurface.IsNull())
            {
                return null;
            }
            ZoneAbstractSurface surface = zone._upperSurface;
            return ConstructSurfaceEntity(zone, surface);
        }

        /// <summary>
        /// Returns null only when both LowerSurface and _lowerSurface are null. Otherwise the
        /// _lowerSurface field is passed to ConstructSurfaceEntity.
        /// </summary>
        internal static Surface CreateLowerSurfaceEntity(KingdomContextWrapped context, Zone zone)
        {
            if (zone.LowerSurface.IsNull() && zone._lowerSurface.IsNull())
            {
                return null;
            }
            ZoneAbstractSurface surface = zone._lowerSurface;
            return ConstructSurfaceEntity(zone, surface);
        }

        #endregion Zone related

    }
}
