/*
 * Routes zone attribute text views to the helpers that write matching TZoneIntervalAV2 base-table
 * rows into a KingdomContextWrapped, based on each view's change-tracker state. SeparateView
 * splits the views into added, modified and deleted sets, and passes each entity to an extension
 * method on KingdomZoneAttributeContextSeparator. Each of those methods builds a row, fills it
 * from the view and hands it to InternalApplyChanges. Views in any other state are passed to none
 * of them. A separate helper fills a SeismicData2 record with fixed loading defaults plus sample
 * layout taken from a SeismicData2D entity.
 */
using GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;
using Callemex.Entities.Files;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;
    using System.CodeDom.Compiler;
    using System.Dynamic;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.Entities.Files;
    using System.Data.Objects;
    using Callemex.IO;
/// <summary>
    /// Kingdom Context Separator
    /// </summary>
    internal partial class KingdomContextSeparator
    {
        //if namespace isn't provided, use GUID to identify it in KingDom
        internal static Dictionary<string, Tuple<string, string>> PredefinedNameSpace = new Dictionary<string, Tuple<string,string>>
        { 
            {"IID_IProdVolCum", new Tuple<string, string>("{70A00063-1D5F-11D1-8BD2-006008A4FABF}","{00000000-0000-0000-0000-000000000000}") },
            {"RasterLogName", new Tuple<string, string>("{8D89F53F-1DC6-4692-8D3A-00036F496C8D}", "{00000000-0000-0000-0000-000000000000}") },
        };
        /// <summary>
        /// Computed once, when the class's static fields are initialized, by constructing a
        /// Borehole and reading its table GUID.
        /// </summary>
        private static readonly String _boreholeGuid = new Borehole().TableGuid();
        /// <summary>
        /// separate the view by state.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="views">The views.</param>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<ZoneAttributeText> views)
        {
            // Each Where is lazy and is evaluated only when its loop runs, so a lazy views
            // sequence is enumerated three times, in the order added, modified, deleted. Views in
            // any other state, such as unchanged, match none of the filters.
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == ObjectState.Deleted));
        }
        #region Add Modified Deleted
        /// <summary>
        /// Separates the added entity.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeText> entities)
        {
            // An empty set makes no calls; each entity goes through the IZoneAttribute extension
            // method, which calls InternalApplyChanges for that single entity.
            foreach (var entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateAddedEntity(entity, context);
            }
        }
        /// <summary>
        /// Separates the modified entity.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeText> entities)
        {
            foreach (var entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateModifiedEntity(entity, context);
            }
        }
        /// <summary>
        /// Separates the deleted entity.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="entities">The entities.</param>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<ZoneAttributeText> entities)
        {
            foreach (var entity in entities)
            {
                KingdomZoneAttributeContextSeparator.SeparateDeletedEntity(entity, context);
            }

        }
        #endregion

        #region init seimic data 2d
        /// <summary>
        /// Initializes the seismic data2 D properties.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="temp2">The temp2.</param>
        /// <param name="temp1">The temp1.</param>
        private static void InitSeismicData2DProperties(SeismicData2D entity, SeismicData2 temp2, SeismicType temp1)
        {
            // Every field except StartingTrace is overwritten. Scales and multipliers default to
            // 1, offsets and phases to 0, and flags are "Y"/"N" strings.
            temp2.NumLines = 1;
            temp2.SeismicTypeId = temp1.Id;
            temp2.SeismicData1Id = entity.Id;
            temp2.MistieAmpScale = 1;
            temp2.MistieCommittedScale = 1;
            temp2.MistieUncommittedScale = 1;
            temp2.MistieTimeShift = entity.UnAuthoredMistieShift;
            temp2.LineByteOffset = 0;
            temp2.TraceByteOffset = 0;
            temp2.SGIStartOffset = 0;
            temp2.SGITraceOffset = 0;
            temp2.MistiePhaseRotation = 0d;
            temp2.MistieUncommittedPhase = 0d;
            temp2.MistieCommittedPhase = 0d;
            temp2.LoadFormat = 0;
            temp2.LineFormat = 1;
            temp2.TraceFormat = 1;
            temp2.SpecifyRange = "N";
            temp2.RangeStart = 0;
            temp2.RangeEnd = 0;
            // StartingTrace is only defaulted when it is unset, so a value already on temp2, such
            // as 5, is kept rather than reset to 1.
            if (!temp2.StartingTrace.HasValue)
            {
                temp2.StartingTrace = 1;
            }
            temp2.TraceIncrement = 1;
            temp2.LineMultiplier = 1;
            temp2.LineOffset = 0;
            temp2.TraceMultiplier = 1;
            temp2.TraceOffset = 0;
            temp2.AdvanceLoading = "N";
            // The load and original timing come from the entity's sample layout, with StartTime
            // copied into both LoadStartTime and OriginalStartTime.
            temp2.LoadNumSamples = entity.NumSamplesPerTrace;
            temp2.LoadSampleInterval = entity.SampleInterval;
            temp2.LoadStartTime = entity.StartTime;
            temp2.IEEEFloating = "Y";
            temp2.VariableStartTime = "Y";
            temp2.VariableTraceLength = "N";
            temp2.OriginalStartTime = entity.StartTime;
            temp2.KeyWords = "";
            temp2.IsStructure = "N";
            temp2.IsStratigraphy = "N";
            temp2.PhaseOfInterest = null;
            temp2.AverageFrequency = null;
            temp2.BandWidth = null;
            temp2.SeismicDataLength = 0;
        }
        #endregion
    }

    /// <summary>
    /// Extension methods on IZoneAttribute that map one view entity onto a TZoneIntervalAV2 row for
    /// each change state.
    /// </summary>
    internal static class KingdomZoneAttributeContextSeparator
    {
        internal static void SeparateAddedEntity(this IZoneAttribute entity, KingdomContextWrapped context)
        {
            // The cast yields null if the zone attribute is not a CallemexEntity; the base table
            // row is built from that cast result.
            var temp = entity as CallemexEntity;
            // The context creates a new base-table row from the view entity; the owner, zone and
            // value fields are then set on it explicitly.
            var temp2 = context.CreateBaseTableEntityFromViewEntity<TZoneIntervalAV2>(temp);
            temp2.OwningAuthorId = entity.OwningAuthorId;
            temp2.ZoneId = entity.ZoneId;
            temp2.ZoneAttribDefId = entity.ZoneAttributeDefinitionId;
            // The date, string and double slots are all copied as returned, whichever of them the
            // attribute actually uses.
            var values = entity.SetZoneAttributeValue();
            temp2.DateValue = values.DateTimeValue;
            temp2.TextValue = values.StringValue;
            temp2.AttrValue = values.DoubleValue;
            // Registers the filled row with the context so that it is written together with the
            // other separated rows.
            context.InternalApplyChanges(temp2);
        }
        internal static void SeparateModifiedEntity(this IZoneAttribute entity, KingdomContextWrapped context)
        {
            var temp = entity as CallemexEntity;
            // The row is keyed by temp.Id, so the view must be a CallemexEntity here. Unlike the
            // add path, the owning author and the zone are not copied; only the values and the
            // definition id are updated.
            var temp2 = context.CreateModifiedBaseTableEntityFromViewEntity<TZoneIntervalAV2, GARRALIN.Kingdom.POCO.TZoneIntervalAV2>(temp, temp.Id);
            var values = entity.SetZoneAttributeValue();
            temp2.DateValue = values.DateTimeValue;
            temp2.TextValue = values.StringValue;
            temp2.AttrValue = values.DoubleValue;
            temp2.ZoneAttribDefId = entity.ZoneAttributeDefinitionId;
            context.InternalApplyChanges(temp2);
        }
        internal static void SeparateDeletedEntity(this IZoneAttribute entity, KingdomContextWrapped context)
        {
            var temp = entity as CallemexEntity;
            // A deleted row only needs its key, so a bare instance carrying just the view's Id is
            // marked deleted and applied.
            var temp2 = new TZoneIntervalAV2();
            temp2.Id = temp.Id;
            temp2.InternalMarkAsDeleted();
            context.InternalApplyChanges(temp2);
        }
    }
}
