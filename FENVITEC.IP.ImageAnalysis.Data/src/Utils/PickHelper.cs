/*
 * Links two picks in both directions by their IDs. Abutting records which features abut which,
 * then sets or clears truncation; Containing records bed containment and calls GenerateZones when
 * a bed itself gains or loses a container. Abut and Contain are the entry points, and the private
 * helpers edit the Guid lists, creating them on first use and skipping duplicate IDs. Contain may
 * first release a pick from its old bed. Removing containment also clears abutting against that
 * bed's top and bottom boundaries. A static flag carries the bed-modified result from containInBed
 * back to Contain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DataTypes = FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    public static class Abutting
    {
        /// <summary>
        /// Abut-abut
        /// </summary>
        /// <param name="fracture"></param>
        /// <param name="abutAgainst"></param>
        /// <param name="abut"></param>
        /// <returns></returns>
        private static bool abutFractureToFracture(DataTypes.AbuttingBase fracture, DataTypes.AbuttingBase abutAgainst,
            bool abut)
        {
            // Keeps the relation two-sided: the fracture's ID goes into abutAgainst's
            // FeaturesThatAbutTheFeature, and abutAgainst's ID goes into the fracture's
            // FeaturesAbuttedByFeature. Clearing removes the same two IDs. The result is always
            // true.
            if (abut)
            {
                // ensure the lists are initialized; if not, create them
                if (abutAgainst.FeaturesThatAbutTheFeature == null)
                {
                    abutAgainst.FeaturesThatAbutTheFeature = new List<Guid>();
                }
                if (!abutAgainst.FeaturesThatAbutTheFeature.Contains(fracture.ID))
                {
                    abutAgainst.FeaturesThatAbutTheFeature.Add(fracture.ID);
                }
                if (fracture.FeaturesAbuttedByFeature == null)
                {
                    fracture.FeaturesAbuttedByFeature = new List<Guid>();
                }
                if (!fracture.FeaturesAbuttedByFeature.Contains(abutAgainst.ID))
                {
                    fracture.FeaturesAbuttedByFeature.Add(abutAgainst.ID);
                }
            }
            else
            {
                // no longer abut
                if ((abutAgainst.FeaturesThatAbutTheFeature != null) &&
                    abutAgainst.FeaturesThatAbutTheFeature.Contains(fracture.ID))
                {
                    abutAgainst.FeaturesThatAbutTheFeature.Remove(fracture.ID);
                }
                if ((fracture.FeaturesAbuttedByFeature != null) &&
                    fracture.FeaturesAbuttedByFeature.Contains(abutAgainst.ID))
                {
                    fracture.FeaturesAbuttedByFeature.Remove(abutAgainst.ID);
                }
            }
            return true;
        }

        /// <summary>
        /// Abut fracture to other stuff
        /// </summary>
        /// <param name="fracture"></param>
        /// <param name="dataType"></param>
        /// <param name="abut"></param>
        /// <returns></returns>
        private static bool abutFractureToOther(DataTypes.AbuttingBase fracture, DataTypes.PickBase dataType, 
            bool abut)
        {
            // Only the fracture side is recorded, because the other pick is not an AbuttingBase
            // and has no abutting lists. The result is always true.
            if (abut)
            {
                // ensure the lists are initialized; if not, create them
                if (fracture.FeaturesAbuttedByFeature == null)
                {
                    fracture.FeaturesAbuttedByFeature = new List<Guid>();
                }
                if (!fracture.FeaturesAbuttedByFeature.Contains(dataType.ID))
                {
                    fracture.FeaturesAbuttedByFeature.Add(dataType.ID);
                }
            }
            else
            {
                // remove abutting attributes
                if ((fracture.FeaturesAbuttedByFeature != null) && 
                    fracture.FeaturesAbuttedByFeature.Contains(dataType.ID))
                {
                    fracture.FeaturesAbuttedByFeature.Remove(dataType.ID);
                }
            }
            return true;
        }

        private static bool setTruncationPoints(DataTypes.PickBase truncate, DataTypes.PickBase truncator,
            bool doTruncate, HoleDirection direction)
        {
            // Truncate receives the abutting pick as the one to truncate and the pick it abuts as
            // the truncator.
            return Truncating.Truncate(truncate, truncator, doTruncate, direction);
        }

        /// <summary>
        /// Returns false, and leaves truncation alone, when dataType is not an AbuttingBase.
        /// Otherwise it records or clears the abutting and then sets or clears truncation with the
        /// same flag.
        /// </summary>
        public static bool Abut(DataTypes.PickBase abutAgainst, DataTypes.PickBase dataType, bool abut,
            HoleDirection direction)
        {
            bool abuttingSet = false;
            if ((abutAgainst is DataTypes.AbuttingBase) && (dataType is DataTypes.AbuttingBase))
            {
                abuttingSet = Abutting.abutFractureToFracture(dataType as DataTypes.AbuttingBase,
                    abutAgainst as DataTypes.AbuttingBase, abut);
            }
            else if (dataType is DataTypes.AbuttingBase)
            {
                abuttingSet = Abutting.abutFractureToOther(dataType as DataTypes.AbuttingBase, abutAgainst, abut);
            }
            if (abuttingSet)
            {
                // The truncation direction is the opposite of the abut direction: Downhole becomes
                // Uphole and Uphole becomes Downhole. Any other value, Undefined included, stays
                // Undefined.
                HoleDirection truncDir = HoleDirection.Undefined;
                if (direction == HoleDirection.Downhole)
                {
                    truncDir = HoleDirection.Uphole;
                }
                else if (direction == HoleDirection.Uphole)
                {
                    truncDir = HoleDirection.Downhole;
                }
                // Truncate's own result is ignored; the return value reports only whether the
                // abutting lists were updated.
                Abutting.setTruncationPoints(dataType, abutAgainst, abut, truncDir);
            }
            return abuttingSet;
        }
    }

    public static class Containing
    {

        /// <summary>
        /// Returns false only when either argument is null. A pick that is the bed's top or bottom
        /// boundary is never recorded as contained, yet the call still returns true.
        /// </summary>
        private static bool containInBed(DataTypes.BedBase bed, DataTypes.PickBase dataType, bool contain)
        {
            if ((bed != null) && (dataType != null))
            {
                if (contain)
                {
                    if ((bed.TopBoundary != dataType.ID) && (bed.BottomBoundary != dataType.ID))
                    {
                        // ensure it is not one of the boundaries
                        if (dataType.ContainerIDs == null)
                        {
                            dataType.ContainerIDs = new List<Guid>();
                        }
                        if (!dataType.ContainerIDs.Contains(bed.ID))
                        {
                            dataType.ContainerIDs.Add(bed.ID);
                        }
                        if (bed.ContainedItemIDs == null)
                        {
                            bed.ContainedItemIDs = new List<Guid>();
                        }
                        if (!bed.ContainedItemIDs.Contains(dataType.ID))
                        {
                            bed.ContainedItemIDs.Add(dataType.ID);
                        }
                        if (dataType is DataTypes.BedBase)
                        {
                            // Only nesting a bed inside a bed sets the flag that makes Contain
                            // call GenerateZones.
                            bedContainershipModified = true;
                        }
                    }
                }
                else
                {
                    // remove containerID and containedID
                    if ((dataType.ContainerIDs != null) && (dataType.ContainerIDs.Contains(bed.ID)))
                    {
                        dataType.ContainerIDs.Remove(bed.ID);
                    }
                    if ((bed.ContainedItemIDs != null) && (bed.ContainedItemIDs.Contains(dataType.ID)))
                    {
                        bed.ContainedItemIDs.Remove(dataType.ID);
                    }
                    // remove abuttins
                    DataTypes.PickBase top = bed.PickSet.FindDataTypeByID(bed.TopBoundary);
                    DataTypes.PickBase bottom = bed.PickSet.FindDataTypeByID(bed.BottomBoundary);
                    Abutting.Abut(top, dataType, false, HoleDirection.Undefined);
                    Abutting.Abut(bottom, dataType, false, HoleDirection.Undefined);
                    if (dataType is DataTypes.BedBase)
                    {
                        bedContainershipModified = true;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Written by containInBed and read by Contain after the call. Contain resets it on entry,
        /// including the nested call for an old container, and GenerateZones runs at each level
        /// that finds it set.
        /// </summary>
        private static bool bedContainershipModified = false;

        /// <summary>
        /// Only bed containers are handled; for any other container nothing is recorded and false
        /// is returned. Example: moving pick P from bed A to bed B first calls Contain(A, P,
        /// false), which removes the links between A and P and clears abutting with A's boundaries.
        /// It then adds links between B and P.
        /// </summary>
        public static bool Contain(DataTypes.PickBase container, DataTypes.PickBase contained, bool contain)
        {
            bool containershipSet = false;
            bedContainershipModified = false;
            if (container is DataTypes.BedBase)
            {
                if (contain && contained.IsContained)
                {
                    DataTypes.BedBase oldContainer = container.PickSet.FindDataTypeByID(
                        contained.ContainerID) as DataTypes.BedBase;
                    if (oldContainer != null)
                    {
                        Contain(oldContainer, contained, false);
                    }
                }
                containershipSet = Containing.containInBed(container as DataTypes.BedBase, contained, contain);
            }
            // Zones are regenerated only when a bed gained or lost a container during this call.
            if (Containing.bedContainershipModified)
            {
                container.PickSet.GenerateZones(false);
            }
            return containershipSet;
        }
    }
}
