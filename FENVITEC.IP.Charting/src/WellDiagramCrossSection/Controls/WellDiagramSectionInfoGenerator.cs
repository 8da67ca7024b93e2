/*
 * Finds, within a cylindrical section, the plot element that matches a requested element type and
 * section type, then produces display values for it. The constructor does the lookup once. If the
 * element's reference item is itself a cylindrical section, it supplies the diameter and mass
 * text. GetInfo maps each info type to a value, returning null when the needed element is missing,
 * while any other type falls back to the section type name.
 */
using System;
using System.Collections.Generic;
using AppConstants.WellDiagramCrossSection;
using PRIRORA.Common.WellDiagrams.Data.Dto;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace FENVITEC.IP.Charting.WellDiagramCrossSection.Controls
{
    public class WellDiagramSectionInfoGenerator
    {
        public WellDiagramSectionInfoGenerator(ICylindricalSection section, PlotElementType desiredPlotElemetType, PlotSectionType desiredSectionType)
        {
            this.Section = section;
            PlotElement = section.FindElement(desiredPlotElemetType, desiredSectionType);
            // Stays null when no element is found or its reference item is not an
            // ICylindricalSection; GetInfo checks for that before reading it.
            if (PlotElement != null) ElementCylindricalSection = PlotElement.ReferenceItem as ICylindricalSection;
        }

        public ICylindricalSection Section { get; private set; }

        public IPlotElement PlotElement { get; private set;}

        public ICylindricalSection ElementCylindricalSection { get; private set;}

        /// <summary>
        /// Lazy iterator: values are computed only when enumerated, one per requested type in
        /// order, nulls and duplicates included.
        /// </summary>
        public IEnumerable<object> GetInfo(IEnumerable<WellDiagramSectionInfoType> infoTypes)
        {
            foreach (var infoType in infoTypes)
            {
                yield return this.GetInfo(infoType);
            }
        }

        public object GetInfo(WellDiagramSectionInfoType infoType)
        {
            switch (infoType)
            {
                case WellDiagramSectionInfoType.ID:
                    if (ElementCylindricalSection != null)
                    {
                        // Value and unit are joined without a space, so 8.5 with symbol "in" gives
                        // "8.5in".
                        return String.Format("{0}{1}", ElementCylindricalSection.InsideDiameter, ElementCylindricalSection.WellDiagram.SizeUnitSymbol);
                    }
                    break;
                case WellDiagramSectionInfoType.OD:
                    if (ElementCylindricalSection != null)
                    {
                        return String.Format("{0}{1}", ElementCylindricalSection.OutsideDiameter, ElementCylindricalSection.WellDiagram.SizeUnitSymbol);
                    }
                    break;
                case WellDiagramSectionInfoType.Mass:
                    if(ElementCylindricalSection != null)
                    {
                        // Mass uses the section's own MassUnitSymbol, not the diagram's size unit.
                        return String.Format("{0}{1}", ElementCylindricalSection.MassPerUnitLength, ElementCylindricalSection.MassUnitSymbol);
                    }
                    break;
                case WellDiagramSectionInfoType.CurveName:
                    if(PlotElement != null)
                    {
                        return PlotElement.CurveName;
                    }
                    break;
                case WellDiagramSectionInfoType.CurveID:
                    if (PlotElement != null)
                    {
                        return PlotElement.CurveId;
                    }
                    break;
                // Returns the section type text whether or not a plot element was found.
                default:
                    return Section.SectionType.ToString();
            }
            // Reached only when a handled type's element or section is missing.
            return null;
        }
    }
}
