/*
 * Lets the user pick one image tool of a well from a drop-down of tool full names, and refreshes
 * that list when tools are added, removed or renamed, as announced through the shared event
 * aggregator. Setting Well or Tool rebuilds the list through PopulateFromSettings; reading Tool
 * first calls UpdateSettings, which maps the selected text back to a tool object by matching
 * FullName. The isPopulating flag makes aggregator events that arrive during a rebuild do nothing.
 * Subscription happens in the constructor and is removed in Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.UI.ViewManager;


namespace FENVITEC.IP.ImageAnalysis.Tools.UI.Components
{
    public partial class ToolSelector : UserControl, IDisposable
    {
        #region Private Data
        private IWell well;
        private string rootPath = "";
        private Tool tool;
        /// <summary>
        /// Set after the first subscription, so SubscribeToEvents subscribes at most once and
        /// UnsubscribeFromEvents only acts when a subscription was made.
        /// </summary>
        private bool eventsHooked;
        /// <summary>
        /// True only while PopulateFromSettings rebuilds the list; ImageToolEventHandler ignores
        /// events while it is set.
        /// </summary>
        private bool isPopulating;
        #endregion

        #region Constructors
        public ToolSelector()
        {
            InitializeComponent();

            SubscribeToEvents();
        }

        ~ToolSelector()
        {
            Dispose();
        }

        /// <summary>
        /// Removes the three aggregator subscriptions before the base control disposal, so tool
        /// events stop reaching this control.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeFromEvents();

            base.Dispose();
        }
        #endregion

        #region Private Methods
        private void SubscribeToEvents()
        {
            if (!eventsHooked)
            {
                IEventAggregator ea = FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>();;
                ea.GetEvent<ImageToolAddedEvent>().Subscribe(ImageToolEventHandler);
                ea.GetEvent<ImageToolRemovedEvent>().Subscribe(ImageToolEventHandler);
                ea.GetEvent<ImageToolNameChangedEvent>().Subscribe(ImageToolEventHandler);

                eventsHooked = true;
            }
        }

        private void UnsubscribeFromEvents()
        {
            if (eventsHooked)
            {
                IEventAggregator ea = FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IEventAggregator>();;
                ea.GetEvent<ImageToolAddedEvent>().Unsubscribe(ImageToolEventHandler);
                ea.GetEvent<ImageToolRemovedEvent>().Unsubscribe(ImageToolEventHandler);
                ea.GetEvent<ImageToolNameChangedEvent>().Unsubscribe(ImageToolEventHandler);
            }
        }

        /// <summary>
        /// Only reacts when the tool has a reference curve whose curve set belongs to this same
        /// well instance; a tool added to another well leaves the list untouched. After the refill
        /// it raises Validating with a fresh CancelEventArgs so listeners can re-check the
        /// selection.
        /// </summary>
        private void ImageToolEventHandler(ImageToolEventArgs args)
        {
            if (!isPopulating &&
                args.Tool.GetReferenceCurve() != null &&
                args.Tool.GetReferenceCurve().CurveSet.Well == well)
            {
                PopulateFromSettings();
                OnValidating(new CancelEventArgs());
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised when the selected tool is changed in the tool selector
        /// </summary>
        public event EventHandler SelectedToolChanged;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the well
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWell Well
        {
            get { return well; }
            set 
            {
                // A null well is stored, but the refill then does nothing and the old items stay
                // listed.
                well = value;
                PopulateFromSettings(); 
            }
        }

        /// <summary>
        /// Gets or sets the Tool.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Tool Tool
        {
            // Syncs tool from the current combo text first, so the value returned is the user's
            // choice rather than the last value assigned.
            get { UpdateSettings();  return tool; }
            set
            {
                tool = value;
                PopulateFromSettings();
            }
        }

        /// <summary>
        /// The root path for all new tools.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RootPath
        {
            get { return rootPath; }
            set { rootPath = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Populates the edit box with the data from the settings.
        /// </summary>
        private void PopulateFromSettings()
        {
            // With no well this is a no-op, and the current items and selection are kept.
            if (well != null)
            {
                isPopulating = true;

                cbxTools.Items.Clear();

                Tool t;
                foreach (ITool toolObj in well.Get<IImageAnalysisCollections>().ImageTools)
                {
                    t = (Tool)toolObj;
                    // Each tool is given the well through Fixup before its FullName is listed.
                    t.Fixup(Well);
                    cbxTools.Items.Add(t.FullName);
                }

                CalculateDropDownWidth();

                // If the set tool's FullName is not in the list, FindStringExact returns -1 and
                // the selection is cleared; with no tool set the first item is chosen, and an
                // empty list leaves nothing selected. Changing the selection here fires
                // SelectedValueChanged, so SelectedToolChanged can be raised during a refill;
                // isPopulating does not suppress that.
                if (tool != null)
                {
                    cbxTools.SelectedIndex = cbxTools.FindStringExact(tool.FullName);
                }
                else if (cbxTools.Items.Count > 0)
                {
                    cbxTools.SelectedItem = cbxTools.Items[0];
                }

                isPopulating = false;
            }
        }

        /// <summary>
        /// Re-calculates the drop down width based on the actual string lengths in the list.
        /// </summary>
        private void CalculateDropDownWidth()
        {
            // Starts from the current width, so the drop-down only grows: with width 154 and a
            // widest name measuring 210, it becomes 210 and stays there even if later names are
            // shorter.
            int max = cbxTools.DropDownWidth;
            int size;

            foreach (object obj in cbxTools.Items)
            {
                size = TextRenderer.MeasureText(obj.ToString(), cbxTools.Font).Width;

                if (size > max)
                {
                    max = size;
                }
            }

            cbxTools.DropDownWidth = max;
        }

        /// <summary>
        /// Finds the actual tool object that matches the tools entry in the list box.
        /// </summary>
        /// <returns>The correct tool, else null if not found.</returns>
        private Tool FindSelectedTool()
        {
            string selected = cbxTools.Text;

            if (Well != null)
            {
                Tool t;
                foreach (ITool toolObj in Well.Get<IImageAnalysisCollections>().ImageTools)
                {
                    t = (Tool)toolObj;
                    // The first tool whose FullName equals the combo text wins; duplicate names
                    // resolve to the earlier tool.
                    if (selected.Equals(t.FullName))
                    {
                        return t;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Updates the settings from the current state of the tool.
        /// </summary>
        public void UpdateSettings()
        {
            // With no well, tool keeps whatever value it had.
            if (well != null)
            {
                if (cbxTools.SelectedItem != null)
                {
                    tool = FindSelectedTool();

                }
                else
                {
                    tool = null;
                }
            }
        }

        private void cbxTools_SelectedValueChanged(object sender, EventArgs e)
        {
            if (SelectedToolChanged != null)
            {
                SelectedToolChanged(this, new EventArgs());
            }
        }

        private void btnManagePickSets_Click(object sender, EventArgs e)
        {
            // The form is named by an assembly-qualified type string, so renaming or moving that
            // class must be matched here; it receives a new ImageToolManager for the well, the
            // well itself and null.
            ViewManager.StartForm(
                "FENVITEC.IP.ImageAnalysis.Tools.UI.ImageToolManagerForm, FENVITEC.IP.ImageAnalysis.Core",
                "Display",
                new object[] { new ImageToolManager(well), well, null });
        }
        #endregion
    }
}
