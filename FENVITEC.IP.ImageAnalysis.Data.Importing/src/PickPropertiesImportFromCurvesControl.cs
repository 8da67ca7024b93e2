/*
 * Lets the user choose the lithology curve of a well to import pick properties from, and reports
 * whether that choice is usable. After construction, Initialise must be given the well so the
 * curve box is filled and wired for validation against the errorProvider. Each text change or
 * Change event from the box raises DetailsChanged, so an owner can re-read IsValid. GetImportInfo
 * then copies the trimmed curve name into the single info object the control keeps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    /// <summary>
    /// Control to pick curves for the import of pick properties data from other curves.
    /// </summary>
    public partial class PickPropertiesImportFromCurvesControl : UserControl
    {
        /// <summary>
        /// Backing delegate for DetailsChanged; it is null while no handler is subscribed.
        /// </summary>
        private EventHandler detailsChanged;

        public PickPropertiesImportFromCurvesControl()
        {
            InitializeComponent();
        }

        public event EventHandler DetailsChanged
        {
            // Adds the handler without a lock: it combines the handler with a snapshot of the
            // field and stores the result only if the field still holds that snapshot. If another
            // thread changed the field in between, CompareExchange returns the newer value and the
            // loop retries from it.
            add
            {
                EventHandler handler = detailsChanged;
                EventHandler previous;
                do
                {
                    previous = handler;
                    EventHandler newInstance = (EventHandler)Delegate.Combine(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref detailsChanged, newInstance, previous);
                } while (handler != previous);
            }
            // Same retry loop as add, but removing the handler instead.
            remove
            {
                EventHandler handler = detailsChanged;
                EventHandler previous;
                do
                {
                    previous = handler;
                    EventHandler newInstance = (EventHandler)Delegate.Remove(previous, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref detailsChanged, newInstance, previous);
                } while (handler != previous);
            }
        }
        
        #region Initialisation


        public void Initialise(IWell well, string rootPath)
        {
            this.well = well;
            this.rootPath = rootPath;

            CurveComboHelper.PopulateCurveBox(cbxLithology, well, null, "", errorProvider);

            HookupCurveBoxEvents(cbxLithology);
        }

        public void Finalise()
        {
        }

        #endregion

        public bool IsValid
        {
            get
            {
                bool isValid = true;

                // The control is invalid when the box is blank or holds only spaces, such as "  ",
                // or when the errorProvider holds any non-blank message for it. GetError returns
                // an empty string when no error is set.
                if (cbxLithology.Text.Trim() == "")
                {
                    isValid = false;
                }
                else if (errorProvider.GetError(cbxLithology).Trim() != "")
                {
                    isValid = false;
                }

                return isValid;
            }
        }


        #region Curve Combo Methods


        private void HookupCurveBoxEvents(CurveComboBox combo)
        {
            combo.Validating += new System.ComponentModel.CancelEventHandler(this.cbxCurveCombo_Validating);
            combo.TextChanged += new EventHandler(cbxCurveCombo_TextChanged);
        }

        protected void cbxCurveCombo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CurveComboHelper.ValidateCurveBox(sender as ComboBox, errorProvider);
        }

        protected void cbxCurveCombo_TextChanged(object sender, EventArgs e)
        {
            CurveComboHelper.ValidateCurveBox(sender as ComboBox, errorProvider);

            if (detailsChanged != null)
            {
                // The sender is this control, not the combo box.
                detailsChanged(this, new EventArgs());
            }
        }
        #endregion


        private void Changed(object sender, EventArgs e)
        {
            if (detailsChanged != null)
            {
                detailsChanged(this, new EventArgs());
            }
        }


        /// <summary>
        /// Populates the import info object (regardless of if data in the form is invalid).
        /// </summary>
        /// <returns>ImportPicksPropertiesFromCurvesInfo containing import parameters</returns>
        public ImportPicksPropertiesFromCurvesInfo GetImportInfo()
        {
            // PopulateImportInfo returns true in every case, so this returns the same info
            // instance on each call. A caller keeping an earlier result sees later updates to its
            // curve name.
            return PopulateImportInfo() ? info : null;
        }

        private bool PopulateImportInfo()
        {
            info.LithologyCurve = cbxLithology.Text.Trim();

            return true; 
        }


        #region Properties


        /// <summary>
        /// Hidden keeps the designer from writing this property into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImagePickSet PickSet
        {
            get { return pickSet; }
            set { pickSet = value; }
        }


        #endregion


        #region Private Data


        private IWell well;
        private ImagePickSet pickSet;
        ImportPicksPropertiesFromCurvesInfo info = new ImportPicksPropertiesFromCurvesInfo();
        private string rootPath = "";

        #endregion

    }
}
