using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Notifications;
using FENVITEC.IP.GraphicalWorkflow.CurveMatching;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;
using System.IO;
using FENVITEC.IP.UserApps;

namespace FENVITEC.IP.GraphicalWorkflow
{
    /// <summary>
    /// Implementation of the base class that handles calling the IP form classes.
    /// One class per each user program.
    /// This can be completely different for each program.
    /// Use shared library when possible.
    /// Look in the Calculations folder to see if there is a similar class for most of this information.
    /// </summary>
    public partial class ZonedUserAppWorkflowItem : WorkflowItemBase<UserAppModule>
    {
        /// <summary>
        /// Plots can be run for this item type.
        /// </summary>
        public ZonedUserAppWorkflowItem()
        {
            PlotImplemented = true;
        }

        /// <summary>
        /// The entry named "default", matched without regard to case, is hidden from the list;
        /// DefaultPlotName reports it separately. Null when there is no program.
        /// </summary>
        public override IList<string> PlotFiles
        {
            get
            {
                var files = AllPlotFiles;
                return files?.Where(x => !string.Equals(x, "default", System.StringComparison.OrdinalIgnoreCase)).ToList();
            }
        }

        public override string DefaultPlotName => GetDefaultPlotName(AllPlotFiles);

        private IList<string> AllPlotFiles => GetAllPlotFiles(GetUserProgram());

        /// <summary>
        /// Output indexes are 1-based and go through OutputCurveDisplayOrder. Curves not yet found
        /// on the well are skipped, so the list may be shorter than OutputCurveCount.
        /// </summary>
        public override IEnumerable<ICurve> OutputCurves
        {
            get
            {
                var program = GetUserProgram();
                if (program != null)
                {
                    for (var outIndex = 1; outIndex <= program.OutputCurveCount; outIndex++)
                    {
                        var crv = Well.FindCurve(program.get_OutCrvName(program.OutputCurveDisplayOrder[outIndex]), true);
                        if (crv != null)
                        {
                            yield return crv;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no plot files, the program's own plot definition decides.
        /// </summary>
        private bool HasPlot(UserApp userProg)
        {
            var canPlot = true;
            var allPlotFiles = GetAllPlotFiles(userProg);
            if (allPlotFiles == null || allPlotFiles.Count == 0)
            {
                canPlot = userProg.IsPlotDefined();
            }

            return canPlot;
        }

        private static IList<string> GetAllPlotFiles(UserApp userProg)
        {
            if (userProg == null)
            {
                return null;
            }

            return userProg.GetPlotFiles();
        }

        private static string GetDefaultPlotName(IList<string> plotFiles)
        {
            if (plotFiles == null || plotFiles.Count == 0)
            {
                return string.Empty;
            }

            // Returns "default" only when such a file exists, otherwise an empty string.
            return plotFiles.Any(x => string.Equals(x, "default", System.StringComparison.OrdinalIgnoreCase)) ? "default" : string.Empty;
        }

        #region Validate

        private void UpdateInputCurves()
        {
            // With no matcher or rule, the input curve names are left as they are.
            if (CurveMatcher == null || CurveMatcher.CurveMatchRule == null)
            {
                //cannot find upstream curve, keep the source the same
                return;
            }

            //match all the curves as defined in the current workflow
            var currProgram = GetUserProgram();
            // Input indexes are 1-based and mapped through InputCurveDisplayOrder; each input name
            // is replaced by the matcher's result.
            for (var inIndex = 1; inIndex <= currProgram.InputCurveCount; inIndex++)
            {
                var inIndexOrder = currProgram.InputCurveDisplayOrder[inIndex];
                var currSourceCrv = Well.FindCurve(currProgram.get_InCrvName(inIndexOrder));

                var criteria = new CurveMatching.CurveMatcher.Criteria(
                    currProgram.get_InCrvName(inIndexOrder),
                    currSourceCrv?.CurveType,
                    currProgram.InputCurveDefaultType[inIndexOrder]);

                currProgram.set_InCrvName(inIndexOrder, CurveMatcher.MatchCurve(criteria));
            }
        }

        #endregion

        #region INotifyPropertyChanged Methods
        public override IPropertyBag GetProperties()
        {
            var bag = base.GetProperties();

            var program = GetUserProgram();
            if (program != null)
            {
                //the workflow layout contains all the module properties, so set whenever this is called
                var stringWriter = new StringWriter();
                // The program writes its parameters to text, and that text is stored in the bag so
                // the layout keeps the full set.
                program.WriteParaSet(stringWriter);
                bag.Add(MemberHelper.GetPropertyName<UserAppModule>(x => x.WorkflowParameterSet), stringWriter.ToString());
            }
            return bag;
        }

        public override void SetProperties(IPropertyBag properties)
        {
            base.SetProperties(properties);

            // A blank saved set leaves the program's current parameters as they are.
            if (string.IsNullOrWhiteSpace(Module.WorkflowParameterSet))
            {
                return;
            }

            var program = GetUserProgram();
            if (program != null)
            {
                //the workflow layout contains all the module properties, so set whenever this is called
                var stringReader = new StringReader(Module.WorkflowParameterSet);
                program.ReadParaSet(stringReader);
            }
            
        }
        #endregion
    }
}
