using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace FENVITEC.IP.ImageAnalysis.Tools.UI.Components
{
    public partial class ToolStageSettingsEditor : UserControl
    {
        #region Constants
        private const int controlPadding = 6;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the stage settings editor.
        /// </summary>
        public ToolStageSettingsEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the drawing settings that are owned by this control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StageDrawingSettings StageDrawingSettings { get; set; }

        /// <summary>
        /// Gets or sets the tool that owns the shapes to be drawn.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PadBased.PadBasedTool Tool { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Propulates the edit box with the data from the settings.
        /// </summary>
        public void PopulateFromSettings()
        {
            lstStages.Items.Clear();

            // StageDrawingSettings and Tool must both be set before this is called. The list shows
            // stages in the order GetOrderedStages returns.
            IEnumerable<PadBased.Stage> sortedStages = StageDrawingSettings.GetOrderedStages(Tool.Stages, true);

            StageSettings settings;
            StageSettingsListViewItem item;
            foreach (PadBased.Stage stage in sortedStages) 
            {
                settings = StageDrawingSettings.GetSettings(stage);

                item = new StageSettingsListViewItem(stage, settings);
                lstStages.Items.Add(item);
            }

            // Makes the single column fill the list less the padding; for example, a list 373 wide
            // gives a column of 367.
            clmStage.Width = lstStages.Width - controlPadding;

            InitialiseImageList();
            ShowDrawingPriority();
        }

        /// <summary>
        /// Initialises the image list with the bitmaps needed in the list view.
        /// </summary>
        private void InitialiseImageList()
        {
            // Cleared first because each populate adds the "Priority" and "Blank" keys again.
            imageList.Images.Clear();

            imageList.Images.Add("Priority", Properties.Resources.Priority);
            imageList.Images.Add("Blank", Properties.Resources.Blank);
        }

        /// <summary>
        /// Updates the settings from the current state of the tool.
        /// </summary>
        public StageDrawingSettings UpdateSettings()
        {
            // The top row gets the highest number. With three stages the priorities are 2, 1 and 0
            // from top to bottom, which matches ShowDrawingPriority marking the first row.
            int priority = lstStages.Items.Count - 1;
            foreach(StageSettingsListViewItem item in lstStages.Items)
            {
                item.UpdateSettings(priority);
                priority--;
            }

            return StageDrawingSettings;
        }
        #endregion

        #region UI Events
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveSelectedStage(1);
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveSelectedStage(-1);
        }

        private void EnableDisableStageMoveButtons()
        {
            // MultiSelect is off, so at most one row is selected. Disabling Up on the first row
            // and Down on the last keeps MoveSelectedStage within range.
            if (lstStages.SelectedIndices.Count == 1)
            {
                btnMoveUp.Enabled = (lstStages.SelectedIndices[0] != 0);
                btnMoveDown.Enabled = lstStages.SelectedIndices[0] != lstStages.Items.Count - 1;
            }
            else
            {
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
            }
        }

        private void lstStages_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // At least one stage must stay visible, so unchecking the last checked row is undone.
            // The row being changed is skipped because ItemCheck fires before its Checked value
            // changes.
            if (e.NewValue == CheckState.Unchecked)
            {
                int checkedCount = 0;
                foreach (ListViewItem item in lstStages.Items)
                {
                    if (item.Index != e.Index && item.Checked)
                    {
                        checkedCount++;
                    }
                }

                if (checkedCount == 0)
                {
                    e.NewValue = CheckState.Checked;
                }
            }

            // Checking or unchecking a row also selects it, so the move buttons act on that row.
            lstStages.Items[e.Index].Selected = true;
            lstStages.Items[e.Index].Focused = true;
        }
        #endregion

        #region Private methods
        private void lstStages_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableStageMoveButtons();
        }

        /// <summary>
        /// Moves the currently selected item in the list by the requested offset.  
        /// </summary>
        /// <param name="offset">The offset.  -1 = up the list. 1 = down the list.</param>
        private void MoveSelectedStage(int offset)
        {
            ListViewItem selectedItem =
                lstStages.SelectedItems[0];

            if (selectedItem != null)
            {
                // Get the current position
                int currentIndex = lstStages.Items.IndexOf(selectedItem);

                // Remove and insert at the new location
                lstStages.Items.Remove(selectedItem);
                // Inserting after the removal lands the row one place up or down; the button
                // states guarantee the index is valid.
                lstStages.Items.Insert(currentIndex + offset, selectedItem);

                // Make the moved item the active one.
                selectedItem.Selected = true;
            }

            // The top row may have changed, so the priority marker is refreshed.
            ShowDrawingPriority();
        }

        /// <summary>
        /// Shows which stage has the hightest drawing priority.  The shape that has the loweset
        /// priority is always the lost shape in the list.
        /// </summary>
        private void ShowDrawingPriority()
        {
            int index = 0;
            foreach (StageSettingsListViewItem item in lstStages.Items)
            {
                item.ShowPriority(index == 0);
                index++;
            }
        }
        #endregion
    }
}
