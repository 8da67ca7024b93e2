/*
 * Selects hardware items by how their inner and outer limits relate to cylindrical sections, and
 * compares diameters within a fixed tolerance. GetHardwareAssociatedWithCylindricalSection keeps
 * an item tied to one section only when the cylinders its limits reference are visible, discarding
 * tube-to-tube items and items placed at an absolute position past a tube. GetUnassociatedHardware
 * returns the items that reference none of the given sections. AreDiametersEqual is also the
 * lookup test in HorizontalScalingControlPoints.
 */
using System;
using System.Collections.Generic;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.Charting.WellDiagram.Hardware {
    internal class WellDiagramHardwareRenderingHelper {
        /// <summary>
        /// This tolerance serves both for equality and as the margin in TubeToBiggerPosition.
        /// </summary>
        private const double DiameterComparisonPrecision = 0.0000000001;

        /// <summary>
        /// An item passes only if all four tests hold. The input order is kept.
        /// </summary>
        internal static List<IHardwareItem> GetHardwareAssociatedWithCylindricalSection(
            IEnumerable<IHardwareItem> hardwareItems, ICylindricalSection cylindricalSection, List<ICylindricalSection> visibleCylindricalSections) {
            var associatedHardwareItems = new List<IHardwareItem>();
            foreach (var hardwareItem in hardwareItems) {
                if (AssociatedCylindricalSection(hardwareItem, cylindricalSection) && PipesAndTubesAreVisible(hardwareItem, visibleCylindricalSections)
                    && // disgard 'pipes' in 'pipes'
                    !TubeToOtherTube(hardwareItem) &&
                    !TubeToBiggerPosition(hardwareItem)) {
                    associatedHardwareItems.Add(hardwareItem);
                }
            }
            return associatedHardwareItems;
        }

        /// <summary>
        /// Items whose limits are both absolute positions reference no section, so they always end
        /// up here.
        /// </summary>
        internal static List<IHardwareItem> GetUnassociatedHardware(
            IEnumerable<IHardwareItem> hardwareItems,
            List<ICylindricalSection> allCylindricalSections)
        {
            var unassociatedHardwareList = new List<IHardwareItem>();
            foreach (var hardwareItem in hardwareItems)
            {
                if (!AssociatedCylindricalSection(hardwareItem, allCylindricalSections))
                {
                    unassociatedHardwareList.Add(hardwareItem);
                }
             
            }
            return unassociatedHardwareList;
        }

        /// <summary>
        /// With interface-typed operands, == compares references. A match on either the inner or
        /// the outer side is enough.
        /// </summary>
        private static bool AssociatedCylindricalSection(IHardwareItem hardwareItem, ICylindricalSection cylindricalSection
            ) {
            bool innerHardwareAssociated = hardwareItem.InnerLimitType == HardwareLimitType.CylindricalSection // we are a cylindrical section
                                           && hardwareItem.EnclosedCylinder == cylindricalSection; // and our limits equal it

            bool outerHardwareAssociated = hardwareItem.OuterLimitType == HardwareLimitType.CylindricalSection // we are a cylindrical section
                                           && hardwareItem.ContainingCylinder == cylindricalSection; // and our limits equal it
            return innerHardwareAssociated || outerHardwareAssociated;
        }

        /// <summary>
        /// The null checks run before Contains, and either side matching makes the item associated.
        /// </summary>
        private static bool AssociatedCylindricalSection(IHardwareItem hardwareItem, List<ICylindricalSection> cylindricalSections) {
            bool innerHardwareAssociated = hardwareItem.InnerLimitType == HardwareLimitType.CylindricalSection // we are a cylindrical section
                                           && hardwareItem.EnclosedCylinder != null
                                           && cylindricalSections.Contains(hardwareItem.EnclosedCylinder);

            bool outerHardwareAssociated = hardwareItem.OuterLimitType == HardwareLimitType.CylindricalSection // we are a cylindrical section
                                           && hardwareItem.ContainingCylinder != null
                                           && cylindricalSections.Contains(hardwareItem.ContainingCylinder);
            return innerHardwareAssociated || outerHardwareAssociated;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so a side passes if it is absolute, or if its cylinder
        /// is non-null and visible. Both sides must pass.
        /// </summary>
        private static bool PipesAndTubesAreVisible(IHardwareItem hardwareItem, List<ICylindricalSection> visibleCylindricalSections) {
            bool innerHardwareAssociated = hardwareItem.InnerLimitType == HardwareLimitType.AbsolutePosition
                                           || hardwareItem.EnclosedCylinder != null
                                           && visibleCylindricalSections.Contains(hardwareItem.EnclosedCylinder);

            bool outerHardwareAssociated = hardwareItem.OuterLimitType == HardwareLimitType.AbsolutePosition
                                           || hardwareItem.ContainingCylinder != null
                                           && visibleCylindricalSections.Contains(hardwareItem.ContainingCylinder);
            return innerHardwareAssociated && outerHardwareAssociated;
        }

        /// <summary>
        /// Returns true when one side is a pipe and the other a tube, in either order. Any absolute
        /// limit gives false.
        /// </summary>
        private static bool TubeToPipe(IHardwareItem hardwareItem) {
            if (hardwareItem.InnerLimitType == HardwareLimitType.AbsolutePosition
                || hardwareItem.OuterLimitType == HardwareLimitType.AbsolutePosition) {
                return false;
            }

            bool normalPipesTuice = hardwareItem.EnclosedCylinder is IPipe && hardwareItem.ContainingCylinder is ITube;
            bool invertedPipesTuice = hardwareItem.EnclosedCylinder is ITube && hardwareItem.ContainingCylinder is IPipe;
            return normalPipesTuice || invertedPipesTuice;
        }

        /// <summary>
        /// Tube-to-tube is true only for two different tubes. An item whose inner and outer limits
        /// reference the same tube is kept.
        /// </summary>
        private static bool TubeToOtherTube(IHardwareItem hardwareItem) {
            if (hardwareItem.InnerLimitType == HardwareLimitType.AbsolutePosition
                || hardwareItem.OuterLimitType == HardwareLimitType.AbsolutePosition) {
                return false;
            }
            return hardwareItem.EnclosedCylinder is ITube && hardwareItem.ContainingCylinder is ITube &&
                   (hardwareItem.EnclosedCylinder != hardwareItem.ContainingCylinder);
        }

        /// <summary>
        /// Example: an inner limit at absolute 5 against a containing tube with outside diameter
        /// 4.5 is past the tube by more than the tolerance, so the item is discarded.
        /// </summary>
        private static bool TubeToBiggerPosition(IHardwareItem hardwareItem) {
            bool innerOk = hardwareItem.InnerLimitType == HardwareLimitType.AbsolutePosition
                           && hardwareItem.OuterLimitType == HardwareLimitType.CylindricalSection &&
                           hardwareItem.ContainingCylinder is ITube
                           && hardwareItem.InnerLimitPosition >
                           hardwareItem.ContainingCylinder.OutsideDiameter + DiameterComparisonPrecision;

            bool outerOk = hardwareItem.OuterLimitType == HardwareLimitType.AbsolutePosition
                           && hardwareItem.InnerLimitType == HardwareLimitType.CylindricalSection &&
                           hardwareItem.EnclosedCylinder is ITube
                           && hardwareItem.OuterLimitPosition >
                           hardwareItem.EnclosedCylinder.InsideDiameter + DiameterComparisonPrecision;

            return innerOk || outerOk;
        }

        // sometimes diameters are 0.0000000001 larger than the cylindricl section diameter they represent
        // I am pretty sure that this causes rounding errors for the analogue control points, catering for this in comparisons 
        internal static bool AreDiametersEqual(double one, double two) {
            // The test is inclusive, so a difference of exactly the tolerance still counts as
            // equal.
            return Math.Abs(one - two) <= DiameterComparisonPrecision;
        }
    }
}
