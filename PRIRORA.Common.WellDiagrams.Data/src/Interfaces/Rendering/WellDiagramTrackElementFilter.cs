/*
 * Chooses which drilled sections, pipes and tubes to draw on a track for a depth window and
 * display settings, and in what order. Each Get*ToRender call goes through GetSectionsToRender,
 * which keeps a section only if it has non-zero length, overlaps the window and has a plot element
 * switched on in the settings. The GetOrdered* calls then sort the result widest first. The
 * visibility test fetches the settings entries for the diagram each time, which can append
 * entries, so a filter run also changes the settings object it is given.
 */
using System;
using System.Collections.Generic;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering
{
    public class WellDiagramTrackElementFilter
    {
        /// <summary>
        /// Returns a plot element of the section whose settings entry has both Display and
        /// DisplayValues true, or null if none has. The break leaves only the inner loop, so the
        /// outer loop keeps going and the last matching element in PlotElements order is returned.
        /// Unlike SectionIsVisibleInSettings, this reads the given entries as they are and adds
        /// none.
        /// </summary>
        public static IPlotElement ShouldCyclindricalSectionBeShaded(ICylindricalSection cylindricalSection, IEnumerable<WellDiagramDisplaySettingsItem> displaySettings)
        {
            IPlotElement retval = null;

            foreach (IPlotElement plotElement in cylindricalSection.PlotElements)
            {
                foreach (WellDiagramDisplaySettingsItem disItem in displaySettings)
                {
                    if (plotElement.Id.ToString() == disItem.Id)
                    {
                        if (disItem.Display)
                        {
                            if (disItem.DisplayValues)
                            {
                                retval = plotElement;
                                break;
                            }
                        }
                    }
                }
            }

            return retval;
        }


        /// <summary>
        /// Filters drilled sections as GetDrilledSectionsToRender does, then orders them by outside
        /// diameter, largest first.
        /// </summary>
        public static IList<IDrilledSection> GetOrderedDrilledSections(List<IDrilledSection> drilledSections, double plotRangeTopDepth, double plotRangeBottomDepth, WellDiagramDisplaySettings displaySettings, IWellDiagram wellDiagram)
        {
            List<IDrilledSection> sectionsToRender = GetDrilledSectionsToRender(drilledSections, plotRangeTopDepth, plotRangeBottomDepth, displaySettings, wellDiagram);

            // Negating CompareTo reverses the order: diameters 17.5, 8.5 and 12.25 come out as
            // 17.5, 12.25, 8.5. List.Sort is not stable, so sections of equal diameter keep no set
            // order.
            sectionsToRender.Sort((one, two) => -one.OutsideDiameter.CompareTo(two.OutsideDiameter));
            return sectionsToRender;
        }

        /// <summary>
        /// Same as GetOrderedDrilledSections, applied to pipes.
        /// </summary>
        public static IList<IPipe> GetOrderedPipes(List<IPipe> pipes, double plotRangeTopDepth, double plotRangeBottomDepth, WellDiagramDisplaySettings displaySettings, IWellDiagram wellDiagram)
        {
            List<IPipe> sectionsToRender = GetPipesToRender(pipes, plotRangeTopDepth, plotRangeBottomDepth, displaySettings, wellDiagram);

            sectionsToRender.Sort((one, two) => -one.OutsideDiameter.CompareTo(two.OutsideDiameter));
            return sectionsToRender;
        }


        /// <summary>
        /// Merges the filtered drilled sections and pipes into one list and sorts it widest first,
        /// so holes and casing interleave by diameter, for example a 12.25 hole, 9.625 casing, an
        /// 8.5 hole, then 7 casing.
        /// </summary>
        public static IList<IDiameteredCompletionItem> GetOrderedHolesAndCasing(List<IDrilledSection> drilledSections, List<IPipe> pipes, double plotRangeTopDepth, double plotRangeBottomDepth, WellDiagramDisplaySettings displaySettings, IWellDiagram wellDiagram)
        {
            List<IDrilledSection> sectionsToRender = GetDrilledSectionsToRender(drilledSections, plotRangeTopDepth, plotRangeBottomDepth, displaySettings, wellDiagram);
            List<IPipe> pipesToRender = GetPipesToRender(pipes, plotRangeTopDepth, plotRangeBottomDepth, displaySettings, wellDiagram);

            var sections = new List<IDiameteredCompletionItem>();

            foreach (IDrilledSection drilledSection in sectionsToRender)
            {
                sections.Add(drilledSection);
            }

            foreach (IPipe pipe in pipesToRender)
            {
                sections.Add(pipe);
            }

            sections.Sort((one, two) => -one.OutsideDiameter.CompareTo(two.OutsideDiameter));
            return sections;
        }

        public static List<IDrilledSection> GetDrilledSectionsToRender(List<IDrilledSection> drilledSections, double plotRangeTopDepth, double plotRangeBottomDepth, WellDiagramDisplaySettings displaySettings, IWellDiagram wellDiagram)
        {
            return GetSectionsToRender(drilledSections, plotRangeTopDepth, plotRangeBottomDepth, displaySettings, wellDiagram);
        }

        public static List<IPipe> GetPipesToRender(List<IPipe> pipes, double plotRangeTopDepth, double plotRangeBottomDepth, WellDiagramDisplaySettings displaySettings, IWellDiagram wellDiagram)
        {
            return GetSectionsToRender(pipes, plotRangeTopDepth, plotRangeBottomDepth, displaySettings, wellDiagram);
        }

        public static List<ITube> GetTubesToRender(List<ITube> tubes, double plotRangeTopDepth, double plotRangeBottomDepth, WellDiagramDisplaySettings displaySettings, IWellDiagram wellDiagram)
        {
            return GetSectionsToRender(tubes, plotRangeTopDepth, plotRangeBottomDepth, displaySettings, wellDiagram);
        }

        /// <summary>
        /// Shared filter behind the three typed wrappers; returns a new list holding the kept
        /// sections in input order.
        /// </summary>
        public static List<T> GetSectionsToRender<T>(IEnumerable<T> sections, double plotRangeTopDepth, double plotRangeBottomDepth, WellDiagramDisplaySettings displaySettings, IWellDiagram wellDiagram)
            where T : IDiameteredCompletionItem
        {
            var sectionsToRender = new List<T>();

            // Walks a copy: the visibility test reads the diagram, whose Pipes getter re-sorts the list
            // that callers pass in here.
            foreach (T section in new List<T>(sections))
            {
                // Zero-length sections, with top equal to bottom compared exactly, are dropped
                // first. The && chain runs the visibility test, which rescans the diagram, only
                // for sections inside the window.
                if (section.TopDepth != section.BottomDepth &&
                    SectionIsWithinPlotRange(section.TopDepth, section.BottomDepth,
                        plotRangeTopDepth, plotRangeBottomDepth) &&
                    SectionIsVisibleInSettings(section, displaySettings, wellDiagram))
                {
                    sectionsToRender.Add(section);
                }
            }

            return sectionsToRender;
        }

        /// <summary>
        /// Overlap test with one-sided edges. With a window from 1000 to 2000, a section from 500
        /// to 1000 is dropped because its bottom only touches the window top. A section from 2000
        /// to 2500 is kept because its top, equal to the window bottom, is not beyond it. Depths
        /// are taken to grow downward, with top smaller than bottom.
        /// </summary>
        public static bool SectionIsWithinPlotRange(double topDepth, double bottomDepth, double wellTopDepth, double wellBottomDepth)
        {
            if (bottomDepth <= wellTopDepth)
            {
                return false;
            }

            if (topDepth > wellBottomDepth)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A section is visible when any of its plot elements matches, by Guid string, an entry
        /// with Display set; DisplayValues is not read here. Entries come from
        /// GetDisplaySectionsForDiagram, so a two-dimensional element of the current
        /// PlotSectionType gets a new entry that is shown by default. Elements of other section
        /// types count only if an entry for them already exists.
        /// </summary>
        internal static bool SectionIsVisibleInSettings(IDiameteredCompletionItem diameteredItem, WellDiagramDisplaySettings displaySettings, IWellDiagram wellDiagram)
        {
            bool visible = false;

            // Called once for every section tested; each call rescans the diagram's hole and
            // completion sections and may append to displaySettings.DisplaySections.
            ICollection<WellDiagramDisplaySettingsItem> items = displaySettings.GetDisplaySectionsForDiagram(wellDiagram);
            foreach (WellDiagramDisplaySettingsItem item in items)
            {
                foreach (IPlotElement plotElement in diameteredItem.PlotElements)
                {
                    if (item.Display)
                    {
                        if (plotElement.Id.ToString() == item.Id)
                        {
                            visible = true;
                            // Leaves only the inner loop; the outer loop goes on, but the result
                            // is already true.
                            break;
                        }
                    }
                }
            }

            return visible;
        }
    }
}
