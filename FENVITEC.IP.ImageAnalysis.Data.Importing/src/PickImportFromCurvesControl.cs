using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.UI.Components;
using FENVITEC.IP.ImageAnalysis.Data.Palette.UI;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    /// <summary>
    /// User control to allow the user to select the curves to use when importing gEMs picks
    /// from curves.  
    /// </summary>
    public partial class PickImportFromCurvesControl : UserControl
    {
        private ImportPicksFromCurvesInfo info = new ImportPicksFromCurvesInfo();

        private EventHandler detailsChanged;
        private DataTypeInfo defaultSelection;
        private IWell well;
        private string rootPath = "";
        private List<AdditionalPropertiesInfo> additionalProperties = new List<AdditionalPropertiesInfo>();
        private ImagePickSet pickSet;
        private bool dataTypeMappingsInitialized = false;
        private PaletteTemplate activeTemplate;

        public PickImportFromCurvesControl()
        {
            InitializeComponent();
            // Template and saved mappings are only loaded at run time, so the form designer can
            // host the control without calling into TemplateManager or
            // ImportMappingsSerialization.
            if(LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                activeTemplate = TemplateManager.DefaultTemplate();
                info.DataTypeMappings = ImportMappingsSerialization.LoadDefaultMappings();
            }
        }

        public event EventHandler DetailsChanged
        {
            add
            {
                EventHandler oldHandler;
                EventHandler currentHandler = detailsChanged;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                    // This is a lock-free add. If another thread swapped the field between the
                    // read and the exchange, CompareExchange returns that newer delegate and the
                    // loop retries on it, so no concurrent subscription is lost.
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref detailsChanged, newHandler, oldHandler);
                } while(currentHandler != oldHandler);
            }
            remove
            {
                EventHandler oldHandler;
                EventHandler currentHandler = detailsChanged;
                do
                {
                    oldHandler = currentHandler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                    // This mirrors the add loop, so a concurrent add or remove is not overwritten
                    // by this removal.
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref detailsChanged, newHandler, oldHandler);
                } while(currentHandler != oldHandler);
            }
        }

        private void selectDataType(string name)
        {
            // The selection is cleared first so that an unmatched name leaves SelectedIndex at -1,
            // which the caller uses to trigger its fallback.
            cbxDataType.SelectedIndex = -1;
            int i = 0;
            foreach(object o in cbxDataType.Items)
            {
                if(o.ToString() == name)
                {
                    cbxDataType.SelectedIndex = i;
                    break;
                }
                i++;
            }
        }

        private void populatePickTypes()
        {
            string selectedDataType = "";
            // Save the previous value so we can set it back later.
            if(cbxDataType.SelectedItem != null)
            {
                selectedDataType = cbxDataType.SelectedItem.ToString();
            }
            cbxDataType.Items.Clear();
            // Get the list of appropriate data types
            PaletteDataTypeHelper helper = null;
            helper = new PaletteDataTypeHelper();
			List<DataTypeInfo> dataTypes = helper.GetPaletteDataTypes(this.activeTemplate);
            foreach(DataTypeInfo info in dataTypes)
            {
                cbxDataType.Items.Add(info);
            }
            // Items are sorted after they are added, so matching by name must come after sorting,
            // not by a stored index.
            cbxDataType.Sorted = true;
            // The fallback order is the previous selection, then the unknown integer type, then
            // the first item.
            selectDataType(selectedDataType);
            if(cbxDataType.SelectedIndex < 0)
            {
                selectDataType(PickBase.TypeAsString(DataTypes.DataTypes.IntegerUnknown));
            }
            if(cbxDataType.SelectedItem == null)
            {
                cbxDataType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Initialises the control with the well information and the folder
        /// into which to import the files.
        /// </summary>
        /// <param name="well">Well into which to import the picks.</param>
        /// <param name="rootPath">Root path for any pick files</param>
		public void Initialise(IWell well, string rootPath)
		{
            this.well = well;
            this.rootPath = rootPath;
            CurveComboHelper.PopulateCurveBox(cbxDepth, well, null, "", errorProvider);
            // Each call adds another pair of handlers to the box.
            HookupCurveBoxEvents(cbxDepth);
            CurveComboHelper.PopulateCurveBox(cbxDipAngle, well, null, "", errorProvider);
            HookupCurveBoxEvents(cbxDipAngle);
            CurveComboHelper.PopulateCurveBox(cbxDipAzimuth, well, null, "", errorProvider);
            HookupCurveBoxEvents(cbxDipAzimuth);
            CurveComboHelper.PopulateCurveBox(cbxDipGrade, well, null, "", errorProvider);
            HookupCurveBoxEvents(cbxDipGrade);
            CurveComboHelper.PopulateCurveBox(cbxDipType, well, null, "", errorProvider);
            HookupCurveBoxEvents(cbxDipType);
            CurveComboHelper.PopulateCurveBox(cbxInfoArray, well, null, "", errorProvider);
            HookupCurveBoxEvents(cbxInfoArray);

            // populatePickTypes reads activeTemplate, so a PickSet assigned before this call has
            // already switched the template.
            populatePickTypes();
            if(this.defaultSelection != null)
			{
                this.cbxDataType.SelectedItem = this.defaultSelection;
			}

            // Gather up the orientations for angles
            this.comboOrientation.Items.Clear();
            foreach(DipOrientator.Orientation dispOr in PickImporter.GetImportOrientations())
            {
                this.comboOrientation.Items.Add(DipOrientator.GetDisplayStringForDisplayOrientation(dispOr));
            }
            // Setting the index raises SelectedIndexChanged, which sets the tool selector's
            // enabled state.
            this.comboOrientation.SelectedIndex = 0;

            // Populate tool list.
            toolSelector.RootPath = this.rootPath;
            toolSelector.Well = well;
			if(this.pickSet != null)
			{
                activeTemplate = this.pickSet.PaletteTemplate;
                this.templateText.Text = Path.GetFileName(this.pickSet.PaletteTemplate.FileName);
            }
            else
            {
                this.templateText.Text = Path.GetFileName(TemplateManager.DefaultTemplate().FileName);
            }
		}

        public void Finalise()
        {
            // Persist the information about the mappings for future use
            ImportMappingsSerialization.SaveDefaultMappings(info.DataTypeMappings);
        }

        /// <summary>
        /// Checks if the current state of the control constitutes a valid state
        /// for importing.  This includes a check to see if all of the required
        /// options have been filled in, and if so, an additional check to see
        /// if the validation of those options has passed.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // IsValid reads the error provider as last set by the Validating and TextChanged
                // handlers and does not re-run validation. Depth, angle and azimuth are required;
                // grade and type may be empty but must not carry an error; the info array curve is
                // not checked.
                bool validated = true;
                // Check that all required options have a value
                if(cbxDepth.Text.Trim() == "")
                {
                    validated = false;
                }
                else if(this.errorProvider.GetError(this.cbxDepth).Trim() != "")
                {
                    validated = false;
                }

                if(this.cbxDipAngle.Text.Trim() == "")
                {
                    validated = false;
                }
                else if(this.errorProvider.GetError(this.cbxDipAngle).Trim() != "")
                {
                    validated = false;
                }

                if(this.cbxDipAzimuth.Text.Trim() == "")
                {
                    validated = false;
                }
                else if(this.errorProvider.GetError(this.cbxDipAzimuth).Trim() != "")
                {
                    validated = false;
                }

                if(this.errorProvider.GetError(this.cbxDipGrade).Trim() != "")
                {
                    validated = false;
                }

                if(this.errorProvider.GetError(this.cbxDipType).Trim() != "")
                {
                    validated = false;
                }

                if(cbxDataType.SelectedIndex < 0)
                {
                    validated = false;
                }

                if(this.errorProvider.GetError(this.toolSelector).Trim() != "")
                {
                    validated = false;
                }

                return validated;
            }
        }

        private void HookupCurveBoxEvents(CurveComboBox combo)
        {
            combo.Validating += new CancelEventHandler(cbxCurveCombo_Validating);
            combo.TextChanged += new EventHandler(cbxCurveCombo_TextChanged);
        }

        protected void cbxCurveCombo_Validating(object sender, CancelEventArgs e)
        {
            CurveComboHelper.ValidateCurveBox(sender as ComboBox, this.errorProvider);
        }

        protected void cbxCurveCombo_TextChanged(object sender, EventArgs e)
        {
            CurveComboHelper.ValidateCurveBox(sender as ComboBox, this.errorProvider);
            // Validation runs first so that listeners which call IsValid see the error state for
            // the new text.
            if(this.detailsChanged != null)
            {
                this.detailsChanged(this, new EventArgs());
            }

            // If this is the "Dip Type" curve we need to manage the mappings stuff
            if(sender == this.cbxDipType)
            {
                // Only want to do this once
                if(!this.dataTypeMappingsInitialized)
                {
                    this.info.DataTypeMappings = this.InitializeMappings();
                }

                // Enable/disable the mappings stuff
                this.btnTypeMappings.Enabled = ((sender as ComboBox).Text.Trim() != "")
                    && (this.errorProvider.GetError(sender as ComboBox).Trim() == "");
            }
        }

        /// <summary>
        /// Populates a data structure with possible mappings of dip types
        /// from the curves to data types in the current image file.  Starts
        /// with unknown mappings (ie null) all values first populated with 
        /// unknown data type and then relies on the mappings dlg to allow 
        /// the user to choose the mappings to manually set.
        /// </summary>
        private ImportMappings InitializeMappings()
        {
            ImportMappings mappings = new ImportMappings();

            // Localise out of the structure
            ICurve curve = this.well.FindCurve(this.cbxDipType.Text.Trim());

            // Work out the mappings (if it's a valid curve)
            if(curve != null)
            {
                // The type curve is its own reference, so the iterator steps over that curve's own
                // samples.
                ICurveDataIterator it = this.well.GetCurveDataIterator();
                it.Add(curve);
                it.SetReferenceCurveSet(curve);
                it.Reset();

                while(it.MoveNext())
                {
                    // Get the value in an appropriate way
                    string val = "";
                    if(curve.CurveDataType == FENVITEC.IP.API.CurveDataType.JString)
                    {
                        val = it.ValueByCurveAsString[curve];
                    }
                    else
                    {
                        double d = it.ValueByCurve[curve];
                        // Don't want missing values here
                        if(d != -999.0)
                        {
                            // This uses the current culture's general format, so 3.0 gives the key
                            // "3", and the decimal separator follows the locale.
                            val = d.ToString();
                        }
                    }

                    // Insert the value if its not there already
                    if(!mappings.ContainsKey(val))
                    {
                        // A null value marks a curve value with no pick type chosen yet; the
                        // mappings dialog fills these in. Previously chosen mappings are kept.
                        mappings.Add(val, (this.info.DataTypeMappings != null && this.info.DataTypeMappings.ContainsKey(val)) ? this.info.DataTypeMappings[val] : null);
                    }
                }

                this.dataTypeMappingsInitialized = true;
            }

            return mappings;
        }

        /// <summary>
        /// Allows to user to view/modify/delete the currently set mappings
        /// of pick types in the curves to pick types in the current image file.
        /// </summary>
        private void btnTypeMappings_Click(object sender, EventArgs e)
        {
            // Pop the modal dlg
            ImportMappings newMappings =
                PickImportMappingsForm.Display(this.info.DataTypeMappings, pickSet, PickImportMappingsForm.CallingForm.ImportFromCurves);

            // Update the value
            if(newMappings != null)
            {
                this.info.DataTypeMappings = newMappings;
            }
        }

        private void Changed(object sender, EventArgs e)
        {
            if(detailsChanged != null)
            {
                detailsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Enables/disables the tool combo box.
        /// </summary>
        private void EnableDisableToolSelector(object sender, EventArgs e)
        {

            // Enable/disable accordingly
            DipOrientator.Orientation dispOrientation = (DipOrientator.Orientation)this.comboOrientation.SelectedIndex;
            this.toolSelector.Enabled = (dispOrientation == DipOrientator.Orientation.Apparent);

            // comboOrientation.Validating is wired to toolSelector_Validating, so validating here
            // refreshes the tool error for the newly chosen orientation.
            this.Validate();

            if(detailsChanged != null)
            {
                detailsChanged(this, new EventArgs());
            }
        }


        private void toolSelector_Validating(object sender, CancelEventArgs e)
        {
            this.toolSelector.UpdateSettings();

			// Check here to see whether the user has selected a tool to go with the
			// specified orientation.
			DipOrientator.Orientation dispOrientation = (DipOrientator.Orientation)this.comboOrientation.SelectedIndex;
			// Apparent picks cannot be imported without a tool; IsValid reads this error to block
			// the import.
			if(dispOrientation == DipOrientator.Orientation.Apparent && this.toolSelector.Tool == null)
			{
                this.errorProvider.SetError(this.toolSelector, "A tool is required to import Apparent picks");
            }
			else
			{
                this.errorProvider.SetError(this.toolSelector, "");
            }
        }

        /// <summary>
        /// Returns an ImportPicksFromCurveInfo object that user with 
        /// the ImportPickFromCurves physic.
        /// </summary>
        public ImportPicksFromCurvesInfo GetImportInfo()
        {
            if(PopulateImportInfo())
            {
                // This is the control's own info instance, not a copy; later edits in the control
                // change it.
                return info;
            }
            return null;
        }

        private bool PopulateImportInfo()
        {
            info.DepthCurve = cbxDepth.Text.Trim();
            info.AngleCurve = cbxDipAngle.Text.Trim();
            info.AzimuthCurve = cbxDipAzimuth.Text.Trim();
            info.GradeCurve = cbxDipGrade.Text.Trim();
            info.TypeCurve = cbxDipType.Text.Trim();
            info.InfoArrayCurve = cbxInfoArray.Text.Trim();
            info.AdditionalProperties = additionalProperties;
            // These casts need a selected data type; IsValid fails while SelectedIndex is
            // negative.
            info.DefaultDataType = ((DataTypeInfo)cbxDataType.SelectedItem).DataType;
            info.UserDefinedDataType = ((DataTypeInfo)cbxDataType.SelectedItem).UserDefined;
            info.DataTypeName = ((DataTypeInfo)cbxDataType.SelectedItem).Name;
            // The settings are refreshed before Tool is read, so the tool reflects the current
            // selector state.
            this.toolSelector.UpdateSettings();
            if(this.toolSelector.Tool!=null)
            {
                info.Tool = this.toolSelector.Tool;
            }
            else
            {
                info.Tool = null;
            }

            // Tack on the selected tool index
            info.DipOrientation = (DipOrientator.Orientation)this.comboOrientation.SelectedIndex;
            return true;
        }

        /// <summary>
        /// Allows the caller to initialise some stuff based on an existing set
        /// of picks.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImagePickSet PickSet
		{
            get => pickSet;
            set
			{
                pickSet = value;
                // Use the template file from this picks file
                if(pickSet != null)
				{
                    this.activeTemplate = pickSet.PaletteTemplate;
                    this.templateText.Text = Path.GetFileName(pickSet.PaletteTemplate.FileName);
                    // We need to repopulate the combo because of user-defined codes
                    this.populatePickTypes();
                }
            }
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            TemplateManagerForm.Display();
            this.activeTemplate = TemplateManager.DefaultTemplate();
            this.populatePickTypes();
            this.templateText.Text = Path.GetFileName(this.activeTemplate.FileName);
        }

        private void btnAdditional_Click(object sender, EventArgs e)
        {
            // The dialog's returned list replaces the current one and is passed by reference into
            // the import info.
            this.additionalProperties = PickImportAdditionalPropertiesFromCurves.Display(well, this.additionalProperties);
        }
    }
}
