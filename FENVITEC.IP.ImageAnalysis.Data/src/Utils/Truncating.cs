/*
 * Records which picks truncate a surface or surface trace by keeping the truncator's Guid in the
 * target's uphole or downhole ID list. Truncate is the entry point: it accepts only surface or
 * trace targets and passes them to truncateSurface. That method acts only when the target is also
 * an AbuttingBase, adding or removing the link both in the truncator's FeaturesThatAbutTheFeature
 * list and in the target's lists. Adding goes through AddSurfaceTruncationID, which dispatches to
 * the surface or trace helper; removal drops the ID from both direction lists. Lists are created
 * on first use, and each add checks Contains first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using DT = FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.ThirdParty.GeneralMatrix;
using FENVITEC.IP.ImageAnalysis.Data.Utils;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    /// <summary>
    /// Helper class to handle truncation of surfaces and traces
    /// </summary>
    public static class Truncating
    {
        /// <summary>
        /// Returns true whenever the target is an AbuttingBase, whether or not any list changed.
        /// Any other target is left alone and yields false.
        /// </summary>
        private static bool truncateSurface(PickBase truncate, PickBase truncator, bool doTruncate, HoleDirection direction)
        {
            bool result = false;

            if (truncate is AbuttingBase)
            {
                if (doTruncate)
                {
                    // AbuttingBase does not add itself to the truncate list, so we make it happen here
                    AbuttingBase ab = truncator as AbuttingBase;
                    // Records the target in the truncator's list, creating the list if it is null.
                    // A truncator that is not an AbuttingBase skips this step, but the target's
                    // lists are still updated.
                    if (ab != null)
                    {
                        if (ab.FeaturesThatAbutTheFeature == null) ab.FeaturesThatAbutTheFeature = new List<Guid>();
                        if (!ab.FeaturesThatAbutTheFeature.Contains(truncate.ID)) ab.FeaturesThatAbutTheFeature.Add(truncate.ID);
                    }

                    AddSurfaceTruncationID(truncate, truncator, direction);
                }
                else
                {
                    AbuttingBase ab = truncator as AbuttingBase;
                    if (ab != null)
                        if ((ab.FeaturesThatAbutTheFeature != null) && ab.FeaturesThatAbutTheFeature.Contains(truncate.ID))
                            ab.FeaturesThatAbutTheFeature.Remove(truncate.ID);
                    // Removal ignores direction and takes the truncator's ID out of both of the
                    // target's lists.
                    RemoveSurfaceTruncationID(truncate, truncator.ID);
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// An explicit Uphole or Downhole moves the ID: it is added to that list and taken out of
        /// the other, so afterwards the ID sits in only that list.
        /// </summary>
        private static void addSurfaceTruncationID(Surface surface, PickBase truncator, HoleDirection direction)
        {
            if (surface != null)
            {
                switch (direction)
                {
                    case HoleDirection.Uphole:
                        if (surface.UpholeTruncationIDs == null) surface.UpholeTruncationIDs = new List<Guid>();
                        if (!surface.UpholeTruncationIDs.Contains(truncator.ID)) surface.UpholeTruncationIDs.Add(truncator.ID);

                        if (surface.DownholeTruncationIDs != null && surface.DownholeTruncationIDs.Contains(truncator.ID))
                            surface.DownholeTruncationIDs.Remove(truncator.ID);
                        break;

                    case HoleDirection.Downhole:
                        if (surface.DownholeTruncationIDs == null) surface.DownholeTruncationIDs = new List<Guid>();
                        if (!surface.DownholeTruncationIDs.Contains(truncator.ID)) surface.DownholeTruncationIDs.Add(truncator.ID);

                        if (surface.UpholeTruncationIDs != null && surface.UpholeTruncationIDs.Contains(truncator.ID))
                            surface.UpholeTruncationIDs.Remove(truncator.ID);
                        break;

                    // Any other direction picks the list by depth: a truncator with smaller
                    // nominal depth goes uphole, and an equal or greater one goes downhole. For
                    // example, a truncator at 12.0 against a surface at 15.0 goes uphole. An ID
                    // already in the opposite list stays there and is not added, so an earlier
                    // explicit choice wins.
                    default:
                        // Compare the depth of the truncator to the depth of the surface
                        if (truncator.NominalDepth.Value < surface.NominalDepth.Value)
                        {
                            // Don't move it from one list to another
                            bool addIt = true;

                            if (surface.DownholeTruncationIDs != null)
                                addIt = !surface.DownholeTruncationIDs.Contains(truncator.ID);
                            
                            if (addIt)
                            {
                                if (surface.UpholeTruncationIDs == null) surface.UpholeTruncationIDs = new List<Guid>();
                                if (!surface.UpholeTruncationIDs.Contains(truncator.ID)) surface.UpholeTruncationIDs.Add(truncator.ID);
                            }
                        }
                        else
                        {
                            // Don't move it from one list to another
                            bool addIt = true;

                            if (surface.UpholeTruncationIDs != null)
                                addIt = !surface.UpholeTruncationIDs.Contains(truncator.ID);

                            if (addIt)
                            {
                                if (surface.DownholeTruncationIDs == null) surface.DownholeTruncationIDs = new List<Guid>();
                                if (!surface.DownholeTruncationIDs.Contains(truncator.ID)) surface.DownholeTruncationIDs.Add(truncator.ID);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Does for traces what addSurfaceTruncationID does for surfaces, with the same move
        /// behaviour for explicit directions.
        /// </summary>
        private static void addTraceTruncationID(SurfaceTraceType surfaceTrace, PickBase truncator, HoleDirection direction)
        {
            if (surfaceTrace != null)
            {
                switch (direction)
                {
                    case HoleDirection.Uphole:
                        if (surfaceTrace.UpholeTruncationIDs == null) surfaceTrace.UpholeTruncationIDs = new List<Guid>();
                        if (!surfaceTrace.UpholeTruncationIDs.Contains(truncator.ID)) surfaceTrace.UpholeTruncationIDs.Add(truncator.ID);

                        if (surfaceTrace.DownholeTruncationIDs != null && surfaceTrace.DownholeTruncationIDs.Contains(truncator.ID))
                            surfaceTrace.DownholeTruncationIDs.Remove(truncator.ID);
                        break;

                    case HoleDirection.Downhole:
                        if (surfaceTrace.DownholeTruncationIDs == null) surfaceTrace.DownholeTruncationIDs = new List<Guid>();
                        if (!surfaceTrace.DownholeTruncationIDs.Contains(truncator.ID)) surfaceTrace.DownholeTruncationIDs.Add(truncator.ID);

                        if (surfaceTrace.UpholeTruncationIDs != null && surfaceTrace.UpholeTruncationIDs.Contains(truncator.ID))
                            surfaceTrace.UpholeTruncationIDs.Remove(truncator.ID);
                        break;

                    // Unlike the surface version, this branch does not check the opposite list. An
                    // ID already there is also added to the list chosen by depth.
                    default:
                        // Compare the depth of the truncator to the depth of the surface
                        if (truncator.NominalDepth.Value < surfaceTrace.NominalDepth.Value)
                        {
                            if (surfaceTrace.UpholeTruncationIDs == null) surfaceTrace.UpholeTruncationIDs = new List<Guid>();
                            if (!surfaceTrace.UpholeTruncationIDs.Contains(truncator.ID)) surfaceTrace.UpholeTruncationIDs.Add(truncator.ID);
                        }
                        else
                        {
                            if (surfaceTrace.DownholeTruncationIDs == null) surfaceTrace.DownholeTruncationIDs = new List<Guid>();
                            if (!surfaceTrace.DownholeTruncationIDs.Contains(truncator.ID)) surfaceTrace.DownholeTruncationIDs.Add(truncator.ID);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// SurfaceType targets are resolved through DataUtils.GetSurface, and a null result is
        /// skipped. SurfaceTraceType targets are updated directly, and any other pick is ignored.
        /// SurfaceType is tested first, so a pick of both types takes the surface path.
        /// </summary>
        public static void AddSurfaceTruncationID(PickBase truncate, PickBase truncator, HoleDirection direction)
        {
            if (truncate is SurfaceType)
            {
                addSurfaceTruncationID(DataUtils.GetSurface(truncate), truncator, direction);
            }
            else if (truncate is SurfaceTraceType)
            {
                addTraceTruncationID((truncate as SurfaceTraceType), truncator, direction);
            }
        }

        /// <summary>
        /// Only Uphole and Downhole remove anything; other direction values leave both lists
        /// untouched. A null list or an absent ID is a no-op.
        /// </summary>
        public static void RemoveSurfaceTruncationID(PickBase truncate, Guid id, HoleDirection direction)
        {
            if (direction == HoleDirection.Uphole)
            {
                List<Guid> guids = truncate.GetUpholeTruncationIDs();

                if (guids != null && guids.Contains(id))
                {
                    guids.Remove(id);
                }
            }
            else if (direction == HoleDirection.Downhole)
            {
                List<Guid> guids = truncate.GetDownholeTruncationIDs();
                if (guids != null && guids.Contains(id))
                {
                    guids.Remove(id);
                }
            }
        }

        /// <summary>
        /// Drops the ID from both lists, wherever it was filed. Remove takes only the first match,
        /// and the add helpers check Contains before adding, so one removal per list is enough for
        /// IDs added through them.
        /// </summary>
        public static void RemoveSurfaceTruncationID(PickBase truncate, Guid id)
        {
            List<Guid> guids = truncate.GetUpholeTruncationIDs();

            if (guids != null && guids.Contains(id))
            {
                guids.Remove(id);
            }

            guids = truncate.GetDownholeTruncationIDs();
            if (guids != null && guids.Contains(id))
            {
                guids.Remove(id);
            }
        }

        /// <summary>
        /// Adds or removes truncator ID to/from truncate. May need to add to either the uphole or downhole list.
        /// Note that truncate and truncator can be either PickBase or SurfaceType
        /// </summary>
        /// <param name="truncate"></param>
        /// <param name="truncator"></param>
        /// <param name="doTruncate"></param>
        public static bool Truncate(PickBase truncate, PickBase truncator, bool doTruncate, HoleDirection direction)
        {
            bool result = false;

            // Traces can only be truncated by PickBase type things
            if (truncate is SurfaceTraceType || truncate is SurfaceType)
            {
                // The result is truncateSurface's; any other target type returns false and changes
                // nothing.
                result = truncateSurface(truncate, truncator, doTruncate, direction);
            }

            return result;
        }
    }
}
