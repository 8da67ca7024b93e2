/*
 * A WinForms user control that edits a DataTypeFilter for an ImagePickSet: three radio buttons
 * choose the filter mode and a checked list offers the pick types that can be selected.
 * PopulateFromSettings copies the filter's mode and user-defined types into the controls. It
 * builds the list either from the pickset's palette template or from its unique pick types,
 * depending on DisplayAvailableDataTypes. UpdateSettings writes the checked items and chosen mode
 * back into that same filter object. Both need the filter and the pickset to be set first, through
 * Initialise or the properties, and do nothing while either is null. Mode and check changes raise
 * DataTypeSelectionChanged, and when "Apply to All Open Plots" is ticked, UpdateSettings also
 * publishes a PickSetFilterChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.Services;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.ImageAnalysis.Data.UI.Components
{
    using DataTypes = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

    /// <summary>
    /// A control that allow the display of picksset data types as well
    /// as customization of the type filter
    /// </summary>
    public class DataTypeFilterControl : UserControl
    {
        /// <summary>
        /// The various options that specify which data types to display
        /// </summary>
        public enum AvailableDataTypes
        {
            /// <summary>
            /// All lists every unique pick type in the pickset, with no dip or usage restriction;
            /// the filter's own permission check still applies.
            /// </summary>
            All = 0, // display all (default option)

            DipProducingOnly, // display only dip producing types

            ShowInUseOnly, // display only types used in this picset

            ShowDipProducingInUseOnly, // display only dip producing types used in this picset

            /// <summary>
            /// Everything builds the list from the palette template folders instead of
            /// GetUniquePickTypes, so the list is not limited to the types that method returns.
            /// </summary>
            Everything,         // display everything
        }

        // member variables
        private AvailableDataTypes dataTypes = AvailableDataTypes.All;
        private DataTypeFilter filter;
        private ImagePickSet pickSet;
        /// <summary>
        /// Re-entry guard for listDataTypes_ItemCheck, whose own SetItemCheckState call raises
        /// ItemCheck again.
        /// </summary>
        private bool handlingListCheck = false;
        private bool showErrorOnNoTypesSelected = false;
        /// <summary>
        /// Recomputed by ValidateTypeSelection; it is false only when "Selected Data Types" is
        /// chosen with nothing checked.
        /// </summary>
        private bool valid = true;
        /// <summary>
        /// Optional external button whose Enabled state EnableDisableControls ties to the
        /// apply-to-all checkbox.
        /// </summary>
        private Button applyButton;

        /// <summary>
        /// Only drives rbNone.Enabled in EnableDisableControls; the None radio stays visible either
        /// way.
        /// </summary>
        private bool displayNoneOption = true;
        private bool displayApplyToAllOption = true;

        /// <summary>
        /// Constructor, just call the generated initialize stuff
        /// </summary>
        public DataTypeFilterControl()
        {
            InitializeComponent();
            // Applies the default visibility of the apply-to-all checkbox before any filter is
            // assigned.
            chkAllPlots.Visible = displayApplyToAllOption;
        }

        /// <summary>
        /// Name suggests the intent -- initialize this control with the specified datatypefilter
        /// and pickset
        /// </summary>
        /// <param name="filter">DTF</param>
        /// <param name="pickSet">pickset</param>
        public void Initialise(DataTypeFilter filter, ImagePickSet pickSet)
        {
            this.filter = filter;
            this.pickSet = pickSet;
            // Both fields are assigned before populating, because PopulateFromSettings does
            // nothing unless filter and pickset are both non-null.
            PopulateFromSettings();
            chkAllPlots.Visible = displayApplyToAllOption;
        }

        //-------------------------------------------------------------------------
        // Name: DisplayNoneOption
        // Desc: Whether none option is shown
        //-------------------------------------------------------------------------
        public bool DisplayNoneOption
        {
            get
            {
                return displayNoneOption;
            }
            set
            {
                displayNoneOption = value;
            }
        }

        //-------------------------------------------------------------------------
        // Name: DisplayApplyToAllOption
        // Desc: Whether the apply to all option is available
        //-------------------------------------------------------------------------
        public bool DisplayApplyToAllOption
        {
            get
            {
                return displayApplyToAllOption;
            }
            set
            {
                // The list is resized only on a real change, so repeated sets with the same value
                // don't keep shrinking it; e.g. a 182-high list with a 17-high checkbox becomes
                // 165 when shown and 182 again when hidden.
                if (displayApplyToAllOption != value)
                {
                    if (value )
                    {
                        listDataTypes.Height = listDataTypes.Height - chkAllPlots.Height;
                    }
                    else
                    {
                        listDataTypes.Height = listDataTypes.Height + chkAllPlots.Height;
                    }
                }
                displayApplyToAllOption = value;
                chkAllPlots.Visible = value;
            }
        }

        //-------------------------------------------------------------------
        // Name: Filter
        // Desc: Filter property get/set
        //-------------------------------------------------------------------
        public DataTypeFilter Filter
        {
            get
            {
                return filter;
            }
            set
            {
                filter = value;
                // Reassigning the filter rebuilds the list, discarding any checks not yet saved
                // with UpdateSettings.
                PopulateFromSettings();
            }
        }

        //-------------------------------------------------------------------
        // Name: PickSet
        // Desc: PickSet property get/set
        //-------------------------------------------------------------------
        public ImagePickSet PickSet
        {
            get
            {
                return pickSet;
            }
            set
            {
                pickSet = value;
                // Rebuilds the list for the new pickset, so usage counts and available types
                // follow it.
                PopulateFromSettings();
            }
        }

        //-------------------------------------------------------------------
        // Name: DisplayAvailableDataTypes
        // Desc: DisplayAvailableDataTypes property
        //-------------------------------------------------------------------
        public AvailableDataTypes DisplayAvailableDataTypes
        {
            get
            {
                return dataTypes;
            }
            set
            {
                // Does not repopulate; set this before Initialise or call PopulateFromSettings
                // afterwards for it to take effect.
                dataTypes = value;
            }
        }

        //-------------------------------------------------------------------
        // Name: ShowErrorOnNoTypesSelected
        // Desc: ShowErrorOnNoTypesSelected property
        //-------------------------------------------------------------------
        public bool ShowErrorOnNoTypesSelected
        {
            get
            {
                return showErrorOnNoTypesSelected;
            }
            set
            {
                showErrorOnNoTypesSelected = value;
                // Validates at once, so turning this on shows the error icon immediately if
                // nothing is selected.
                ValidateTypeSelection();
            }
        }

        //-------------------------------------------------------------------
        // Name: IsValid
        // Desc: IsValid property
        //-------------------------------------------------------------------
        [Browsable(false)]
        public bool IsValid
        {
            get
            {
                return valid;
            }
        }

        /// <summary>
        /// Mirrors the checkbox, which PopulateFromSettings resets to unchecked on every rebuild.
        /// </summary>
        public bool ApplyAllPlots
        {
            get
            {
                return chkAllPlots.Checked;
            }
        }

        /// <summary>
        /// The button is not wired to any handler here; only its Enabled state is managed, in
        /// EnableDisableControls.
        /// </summary>
        public void SetApplyButton(Button button)
        {
            applyButton = button;
        }

        public void ShowApplyAllCheckBox(bool show)
        {
            DisplayApplyToAllOption = show;
        }
        /// <summary>
        /// Adds a pick type to the list if the current mode and filter allow it
        /// </summary>
        /// <param name="name">pick type name</param>
        /// <param name="type">pick type</param>
        private void AddPickType(string name, DataTypes type)
        {
            //add the type to the list box
            DataTypeHolder holder = new UserDefinedHolder();
            // Every list entry is a UserDefinedHolder, whatever the source of the type.
            holder.Type = type;
            holder.Name = name;

            // only add it if the current mode allows
            bool addType = true;

            // In the in-use modes a type is kept only if some pick matches both its type and its
            // name, and the entry shows the count; e.g. three matching picks display as "Name
            // (3)", and zero matches drop the type.
            if ((dataTypes == AvailableDataTypes.ShowInUseOnly) || (dataTypes == AvailableDataTypes.ShowDipProducingInUseOnly))
            {
                addType = false;
                int iCount = 0;
                // get the count
                foreach (PickBase pick in pickSet.DataTypes.Values)
                {
                    if (pick.Type == type && pick.Name.Equals(name))
                    {
                        addType = true;
                        ++iCount;
                    }
                }
                holder.DisplayCount = true;
                holder.Count = iCount;
            }

            // folder items are never recorded, so if the filter hasnt already
            // added this item as a valid type, we disregard
            if (addType)
            {
                // Even a type that passed the mode check can be vetoed by the filter; types that
                // survive are added checked when their name is a key in filter.UserDefinedTypes.
                addType = filter.IsTypePermittedForSelection(type);
            }

            // only add the item if the filter allows us to (i.e. there isnt 
            // something else in the filter trying to say do not allow this type)
            if (addType)
            {
                //toggle the list selection
                listDataTypes.Items.Add(holder, filter.UserDefinedTypes.ContainsKey(name));
            }
        }


        /// <summary>
        /// Walks palette folders recursively and adds only PaletteItem leaves; other BaseItem kinds
        /// are ignored.
        /// </summary>
        private void PopulatePickTypeFromPalette(BaseItem item)
        {
            if ((item is PaletteFolder))
            {
                PaletteFolder folder = (item as PaletteFolder);
                foreach (BaseItem child in folder.Items)
                {
                    PopulatePickTypeFromPalette(child);
                }
            }
            else if (item is PaletteItem)
            {
                PaletteItem pi = (item as PaletteItem);
                AddPickType(item.Name, pi.DataType);
            }
        }

        /// <summary>
        /// Populate the userinterface from the settings
        /// </summary>
        public void PopulateFromSettings()
        {
            if (filter != null && pickSet != null)
            {
                // Setting a radio's Checked raises radio_CheckedChanged, so
                // DataTypeSelectionChanged can fire here before the list has been rebuilt.
                rbNone.Checked = (filter.Mode == DataTypeFilter.FilterMode.Disable);
                rbAllDataTypes.Checked = (filter.Mode == DataTypeFilter.FilterMode.Enable);
                rbSelectedDataTypes.Checked = (filter.Mode == DataTypeFilter.FilterMode.UserDefined);

                // The list is rebuilt from scratch, so unsaved checks are lost and the initial
                // check state comes only from the filter.
                listDataTypes.Items.Clear();

                if (dataTypes == AvailableDataTypes.Everything)
                {
                    foreach (PaletteFolder folder in pickSet.PaletteTemplate.RootFolders)
                    {
                        PopulatePickTypeFromPalette(folder);
                    }
                }
                else
                {
                    // The dip-compatible list is consulted only in the two dip-producing modes.
                    List<DataTypes> available = PickBase.GetDipCompatibleTypes();
                    Dictionary<string, DataTypes> pick_types = pickSet.GetUniquePickTypes();

                    foreach (KeyValuePair<string, DataTypes> pick in pick_types)
                    {
                        // In ShowDipProducingInUseOnly a type must be dip-compatible here and then
                        // also be in use inside AddPickType.
                        if ((dataTypes == AvailableDataTypes.DipProducingOnly) || (dataTypes == AvailableDataTypes.ShowDipProducingInUseOnly))
                        {
                            if (available.Contains(pick.Value))
                            {
                                AddPickType(pick.Key, pick.Value);
                            }
                        }
                        else
                        {
                            AddPickType(pick.Key, pick.Value);
                        }
                    }
                }

                // Sorting uses each holder's ToString, so in count modes the display text with its
                // count decides the order.
                listDataTypes.Sorted = true;

                // Unchecking the box also disables any external apply button through
                // EnableDisableControls.
                chkAllPlots.Checked = false;
                EnableDisableControls();
                // Runs after the list is filled so the checked-item count reflects the new
                // contents.
                ValidateTypeSelection();
                
            }
        }


        /// <summary>
        /// Update Settings from UI
        /// </summary>
        public void UpdateSettings()
        {
            if (filter != null && pickSet != null)
            {
                //clear 
                filter.UserDefinedTypes.Clear();

                //get checked items
                foreach (DataTypeHolder holder in listDataTypes.CheckedItems)
                {
                    // The filter's user list is rebuilt from the checked items whatever mode is
                    // chosen, so selections are kept even in None or All mode.
                    filter.UserDefinedTypes.Add(holder.Name, holder.Type);
                }


                // Mode follows the radios; if none is checked, the final else stores Enable.
                if (rbNone.Checked)
                {
                    filter.Mode = DataTypeFilter.FilterMode.Disable;
                }
                else if (rbSelectedDataTypes.Checked)
                {
                    filter.Mode = DataTypeFilter.FilterMode.UserDefined;
                }
                else
                {
                    filter.Mode = DataTypeFilter.FilterMode.Enable;
                }

                // trigger the event
                if (chkAllPlots.Checked)
                {
                    // The filter change is broadcast only when apply-to-all is ticked, carrying
                    // the current PickSet and this filter.
                    FENVITEC.IP.Services.ServiceContainer.Instance
                    .GetService<IEventAggregator>()
                    .GetEvent<PickSetFilterChangedEvent>()
                    .Publish(new PickSetFilterArgs(PickSet, filter));
                }
            }

        }

        /// <summary>
        /// List entry pairing a pick type with its name; ToString supplies both the display text
        /// and the sort key.
        /// </summary>
        private class DataTypeHolder
        {
            public DataTypes Type;
            public string Name;
            public int Count;
            public bool DisplayCount = false;

            /// <summary>
            /// With DisplayCount set, a name and Count of 3 render as "name (3)"; otherwise the
            /// bare name.
            /// </summary>
            override public string ToString()
            {
                if (DisplayCount)
                {
                    return this.Name + " (" + this.Count.ToString() + ")";
                }
                else
                {
                    return Name;
                }
            }
        }

        // holder to indicate user defined pick types as opposed to native
        private class UserDefinedHolder : DataTypeHolder { }

        //-------------------------------------------------------------------
        // Name: DataTypeSelectionChanged

        // Desc: this event is raised when the currently selected validity of
        // the data type filter is changed
        //-------------------------------------------------------------------
        public event EventHandler DataTypeSelectionChanged;


        //-------------------------------------------------------------------
        // Control Events
        //-------------------------------------------------------------------
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the radio losing its check as well as the one gaining it,
            // so acting only on the checked one raises the event once per switch.
            if ((sender as RadioButton).Checked)
            {
                EnableDisableControls();
                OnTypeSelectionChanged();
            }
        }

        /// <summary>
        /// Toggling apply-to-all switches the external apply button on or off.
        /// </summary>
        private void applyToAllPLots_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        private void listDataTypes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (handlingListCheck)
            {
                return;
            }

            try
            {
                // The flag must be set before SetItemCheckState, whose nested ItemCheck would
                // otherwise recurse back into this handler.
                handlingListCheck = true;

                //update the dta type filter, we do it ourselves instead of relying
                //on the checked list box because if there is a mouse up/down event outside
                //the clicked item (for example if you click the select all box and then down on the click
                //item this erases all the selections but doesnt update the list
                listDataTypes.SetItemCheckState(e.Index, e.NewValue);

                // IsValid is not recomputed here; it refreshes only on Validating, on setting
                // ShowErrorOnNoTypesSelected, or on repopulation.
                OnTypeSelectionChanged();
            }
            finally
            {
                handlingListCheck = false;
            }
        }

        private void EnableDisableControls()
        {
            // The list and its select and clear buttons are usable only in "Selected Data Types"
            // mode.
            rbNone.Enabled = this.DisplayNoneOption;

            listDataTypes.Enabled = rbSelectedDataTypes.Checked;
            allButton.Enabled = listDataTypes.Enabled;
            noneButton.Enabled = listDataTypes.Enabled;

            // When set, the apply button is enabled exactly when apply-to-all is checked.
            if (applyButton != null)
            {
                if (chkAllPlots.Checked)
                {
                    applyButton.Enabled = true;
                }
                else
                {
                    applyButton.Enabled = false;
                }
            }
        }

        private void OnTypeSelectionChanged()
        {
            // With no subscribers nothing is raised.
            if (DataTypeSelectionChanged != null)
            {
                DataTypeSelectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Never cancels validation; it only updates IsValid and the error icon.
        /// </summary>
        private void listDataTypes_Validating(object sender, CancelEventArgs e)
        {
            ValidateTypeSelection();
        }

        private void ValidateTypeSelection()
        {
            // clear the error message first
            errorProvider.SetError(listDataTypes, "");
            // Only the selected mode can be invalid; e.g. "All Data Types" with nothing checked
            // stays valid.
            valid = (!rbSelectedDataTypes.Checked || listDataTypes.CheckedItems.Count > 0);
            // The error is cleared on every call but shown only when the caller opted in.
            if (showErrorOnNoTypesSelected && !valid)
            {
                errorProvider.SetError(listDataTypes, "No data types selected");
            }
        }

        /// <summary>
        /// Shared by the context menu and allButton; each SetItemChecked raises ItemCheck, so
        /// DataTypeSelectionChanged fires once per item.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listDataTypes.Items.Count; i++)
            {
                listDataTypes.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Shared by the "Clear All" menu item and noneButton.
        /// </summary>
        private void unselectALlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listDataTypes.Items.Count; i++)
            {
                listDataTypes.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Flips each item's check individually, raising ItemCheck for every item.
        /// </summary>
        private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listDataTypes.Items.Count; i++)
            {
                listDataTypes.SetItemChecked(i, !listDataTypes.GetItemChecked(i));
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the context menu and error provider, which Dispose releases through it.
        /// </summary>
        private IContainer components = null;
        private RadioButton rbSelectedDataTypes;
        private RadioButton rbAllDataTypes;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem unselectALlToolStripMenuItem;
        private ToolStripMenuItem invertSelectionToolStripMenuItem;
        private CheckedListBox listDataTypes;
        private RadioButton rbNone;
        private ErrorProvider errorProvider;
        private Button noneButton;
        private Button allButton;
        private CheckBox chkAllPlots;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout; it also wires the radio, list, checkbox, menu and button events
        /// to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbSelectedDataTypes = new System.Windows.Forms.RadioButton();
            this.rbAllDataTypes = new System.Windows.Forms.RadioButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unselectALlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listDataTypes = new System.Windows.Forms.CheckedListBox();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.allButton = new System.Windows.Forms.Button();
            this.noneButton = new System.Windows.Forms.Button();
            this.chkAllPlots = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // rbSelectedDataTypes
            // 
            this.rbSelectedDataTypes.AutoSize = true;
            this.rbSelectedDataTypes.Location = new System.Drawing.Point(3, 49);
            this.rbSelectedDataTypes.Name = "rbSelectedDataTypes";
            this.rbSelectedDataTypes.Size = new System.Drawing.Size(128, 17);
            this.rbSelectedDataTypes.TabIndex = 2;
            this.rbSelectedDataTypes.TabStop = true;
            this.rbSelectedDataTypes.Text = "Selected Data Types:";
            this.rbSelectedDataTypes.UseVisualStyleBackColor = true;
            this.rbSelectedDataTypes.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // rbAllDataTypes
            // 
            this.rbAllDataTypes.AutoSize = true;
            this.rbAllDataTypes.Location = new System.Drawing.Point(3, 26);
            this.rbAllDataTypes.Name = "rbAllDataTypes";
            this.rbAllDataTypes.Size = new System.Drawing.Size(94, 17);
            this.rbAllDataTypes.TabIndex = 1;
            this.rbAllDataTypes.TabStop = true;
            this.rbAllDataTypes.Text = "All Data Types";
            this.rbAllDataTypes.UseVisualStyleBackColor = true;
            this.rbAllDataTypes.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.unselectALlToolStripMenuItem,
            this.invertSelectionToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(156, 70);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // unselectALlToolStripMenuItem
            // 
            this.unselectALlToolStripMenuItem.Name = "unselectALlToolStripMenuItem";
            this.unselectALlToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.unselectALlToolStripMenuItem.Text = "Clear All";
            this.unselectALlToolStripMenuItem.Click += new System.EventHandler(this.unselectALlToolStripMenuItem_Click);
            // 
            // invertSelectionToolStripMenuItem
            // 
            this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
            this.invertSelectionToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.invertSelectionToolStripMenuItem.Text = "Invert Selection";
            this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
            // 
            // listDataTypes
            // 
            this.listDataTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listDataTypes.CheckOnClick = true;
            this.listDataTypes.ContextMenuStrip = this.contextMenuStrip;
            this.listDataTypes.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.listDataTypes, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.errorProvider.SetIconPadding(this.listDataTypes, 8);
            this.listDataTypes.IntegralHeight = false;
            this.listDataTypes.Location = new System.Drawing.Point(25, 72);
            this.listDataTypes.Name = "listDataTypes";
            this.listDataTypes.Size = new System.Drawing.Size(334, 182);
            this.listDataTypes.TabIndex = 3;
            this.listDataTypes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listDataTypes_ItemCheck);
            this.listDataTypes.Validating += new System.ComponentModel.CancelEventHandler(this.listDataTypes_Validating);
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(3, 3);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(51, 17);
            this.rbNone.TabIndex = 0;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "None";
            this.rbNone.UseVisualStyleBackColor = true;
            this.rbNone.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // allButton
            // 
            this.allButton.Location = new System.Drawing.Point(137, 46);
            this.allButton.Name = "allButton";
            this.allButton.Size = new System.Drawing.Size(75, 23);
            this.allButton.TabIndex = 4;
            this.allButton.Text = "Select All";
            this.allButton.UseVisualStyleBackColor = true;
            this.allButton.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // noneButton
            // 
            this.noneButton.Location = new System.Drawing.Point(232, 46);
            this.noneButton.Name = "noneButton";
            this.noneButton.Size = new System.Drawing.Size(75, 23);
            this.noneButton.TabIndex = 5;
            this.noneButton.Text = "UnSelect All";
            this.noneButton.UseVisualStyleBackColor = true;
            this.noneButton.Click += new System.EventHandler(this.unselectALlToolStripMenuItem_Click);
            // 
            // chkAllPlots
            // 
            this.chkAllPlots.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAllPlots.AutoSize = true;
            this.chkAllPlots.Location = new System.Drawing.Point(3, 260);
            this.chkAllPlots.Name = "chkAllPlots";
            this.chkAllPlots.Size = new System.Drawing.Size(133, 17);
            this.chkAllPlots.TabIndex = 6;
            this.chkAllPlots.Text = "Apply to All Open Plots";
            this.chkAllPlots.UseVisualStyleBackColor = true;
            this.chkAllPlots.CheckedChanged += new System.EventHandler(this.applyToAllPLots_CheckedChanged);
            // 
            // DataTypeFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkAllPlots);
            this.Controls.Add(this.noneButton);
            this.Controls.Add(this.allButton);
            this.Controls.Add(this.rbNone);
            this.Controls.Add(this.listDataTypes);
            this.Controls.Add(this.rbSelectedDataTypes);
            this.Controls.Add(this.rbAllDataTypes);
            this.Name = "DataTypeFilterControl";
            this.Size = new System.Drawing.Size(362, 280);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
