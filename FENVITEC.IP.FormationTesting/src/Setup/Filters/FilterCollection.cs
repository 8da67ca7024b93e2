using System;
using System.Collections.Generic;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Setup.Filters;
using System.Linq;
using FENVITEC.IP.Units;
using FENVITEC.IP.API;
namespace FENVITEC.IP.FormationTesting.Setup.Filters {
    /// <summary>
    /// Filters keyed by name, together with a well clause that applies to whole test runs.
    /// </summary>
    [Serializable]
    public class FilterCollection : System.Collections.ObjectModel.KeyedCollection<string, Filter> {
        private WellFilterClause _wellClause;
        public FilterCollection()
            : base(null, -1) {
            _wellClause = new WellFilterClause();
        }

        public WellFilterClause WellClause {
            get {
                return _wellClause;
            }
            set {
                _wellClause = value;
            }
        }

        /// <summary>
        /// The filters in this collection that are switched on.
        /// </summary>
        public List<Filter> OnFilters {
            get {
                // return the filters that are actually on
                return this.Where(filt => filt.IsOn).ToList();
            }
        }

        protected override string GetKeyForItem(Filter item) {
            return item.Name;
        }

        /// <summary>
        /// A test run passes only when its well is among the selected wells.
        /// </summary>
        public bool CheckTestRun(TestRun testRun) {
            if (_wellClause.Wells.Contains(testRun.Well)) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Returns the drawdowns that pass every filter that is on. With no filters on, all
        /// drawdowns of the test are returned.
        /// </summary>
        internal DrawdownList CheckTest(FormationTest test) {
            DrawdownList filteredDrawdowns = new DrawdownList();
            // A test with analysis status "Bad Test" yields no drawdowns unless the project shows
            // bad tests.
            if (test.TestRun.Project.ShowBadTests || (!test.TestRun.Project.ShowBadTests && test.AnalysisStatus != "Bad Test")) {
                List<Drawdown> drawdownsToShow = test.Drawdowns.ToList();


                foreach (Filter f in this.OnFilters) {
                    List<Drawdown> drawdownsWithDiscriminators = new List<Drawdown>();
                    // check if test is in correct zone.
                    if (f.ZoneFilter.CheckTest(test)) {

                        // check to see if the drawdown has a discriminator
                        if (f.DiscriminatorFilter.Discriminators.Count > 0) {
                            drawdownsWithDiscriminators = f.DiscriminatorFilter.CheckTest(test, f.DiscriminatorFilter.Discriminators);
                        } else {
                            // otherwise, none specified, add them all (to be intersected later)
                            drawdownsWithDiscriminators = test.Drawdowns.ToList();
                        }

                    }
                    // Filters combine as AND. A filter whose zone check fails leaves an empty
                    // list, so the result becomes empty. Intersect also removes duplicate
                    // drawdowns.
                    drawdownsToShow = drawdownsToShow.Intersect(drawdownsWithDiscriminators).ToList();
                }
                // only the drawdowns that match will be added after all filtering
                filteredDrawdowns.AddRange(drawdownsToShow);
            }


            return filteredDrawdowns;
        }

        /// <summary>
        /// Returns the first zone filter that has a selected zone.
        /// </summary>
        /// <returns></returns>
        internal ZoneFilterClause FirstZoneFilter() {
            // Returns null when no filter that is on has a selected zone.
            foreach (Filter f in this.OnFilters) {
                if (f.ZoneFilter != null && f.ZoneFilter.SelectedZoneNames.Count > 0) {
                    return f.ZoneFilter;
                }
            }
            return null;

        }

        /// <summary>
        /// Merges all the discriminators of the OnFilters together into one discriminator set.
        /// </summary>
        /// <returns></returns>
        internal FENVITEC.IP.API.IDiscriminatorSet MergeDiscriminators() {
            IDiscriminatorSet mergedDiscSets = FENVITEC.IP.Services.ServiceContainer.Instance.GetService<FENVITEC.IP.Services.Interfaces.Discriminator.IDiscriminatorFactory>().CreateDiscriminatorSet();
            foreach (Filter f in this.OnFilters) {
                foreach (IDiscriminator d in f.DiscriminatorFilter.Discriminators) {
                    // cannot have duplicates; this will just be skipped if the name and the percent is the same.
                    mergedDiscSets.Add(d);
                }

            }
            return mergedDiscSets;
        }
    }
}
