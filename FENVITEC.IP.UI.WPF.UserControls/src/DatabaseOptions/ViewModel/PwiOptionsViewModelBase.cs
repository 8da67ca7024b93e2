/*
 * View models for choosing a primary well identifier from a fixed list of options. The base class
 * keeps the option list and the current selection. It raises CurrentSelectionChanged on each
 * assignment through the property but not during initialisation. One subclass reads and writes the
 * current database's setting through the user well identity service, and the other loads and saves
 * a global default through IGlobalPwiIo. Host code calls Save after the user has chosen an option.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static AppConstants.Well;

namespace FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.ViewModel
{
    public abstract class PwiOptionsViewModelBase
    {
        /// <summary>
        /// Written directly during initialisation, which keeps the initial value from firing
        /// CurrentSelectionChanged.
        /// </summary>
        private PrimaryWellIdentifierOption currentSelection;

        public event EventHandler CurrentSelectionChanged;

        /// <summary>
        /// The signature matches EventHandler, so it can subscribe directly to a host save event.
        /// </summary>
        public abstract void Save(object sender, EventArgs eventArgs);

        public ObservableCollection<PrimaryWellIdentifierOption> Options { get; set; }

        public PrimaryWellIdentifierOption CurrentSelection
        {
            get { return currentSelection; }
            set
            {
                // No equality check is made; assigning the same option still raises the event.
                currentSelection = value;

                OnCurrentSelectionChanged();
            }
        }

        /// <summary>
        /// Subclasses must call this from their constructors. The selection is resolved before
        /// Options is built, so if the identifier is not found, Options stays null.
        /// </summary>
        protected void Initialize(List<PrimaryWellIdentifierOption> availableOptions, WellIdentifier currentPwi)
        {
            InitializeCurrentSelection(availableOptions, currentPwi);
            InitializeOptions(availableOptions);
        }

        private void InitializeCurrentSelection(List<PrimaryWellIdentifierOption> availableOptions, WellIdentifier currentPwi)
        {
            // If more than one option has a matching Id, SingleOrDefault throws
            // InvalidOperationException.
            currentSelection = availableOptions.SingleOrDefault(option => option.Id.Equals(currentPwi));

            if (currentSelection == null)
            {
                throw new ArgumentException("The current Primary Well Identifier is invalid.");
            }
        }

        private void InitializeOptions(List<PrimaryWellIdentifierOption> availableOptions)
        {
            // Options get a new collection in the same order as the given list.
            Options = new ObservableCollection<PrimaryWellIdentifierOption>();

            foreach (var option in availableOptions)
            {
                Options.Add(option);
            }
        }

        private void OnCurrentSelectionChanged()
        {
            var handler = CurrentSelectionChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Whether this setting can be edited depends on the user well identity service; IsUserEditable
    /// and Tooltip report this to the view.
    /// </summary>
    public class CurrentDbPwiOptionsViewModel : PwiOptionsViewModelBase
    {
        private const string tooltipTextEnabled = "Select your Primary Well Identifier for the current database.";
        private const string tooltipTextDisabled = "This option can not be changed for the current database.";

        private readonly FENVITEC.IP.Services.Interfaces.UserWellIdentity.IUserWellIdentityService userWellIdentityService;

        /// <summary>
        /// Both a null and an empty option list throw ArgumentNullException.
        /// </summary>
        public CurrentDbPwiOptionsViewModel(FENVITEC.IP.Services.Interfaces.UserWellIdentity.IUserWellIdentityService userWellIdentityService, List<PrimaryWellIdentifierOption> availableOptions)
        {
            if (userWellIdentityService == null)
            {
                throw new ArgumentNullException(nameof(userWellIdentityService));
            }

            if ((availableOptions == null) || (availableOptions.Count == 0))
            {
                throw new ArgumentNullException(nameof(availableOptions));
            }

            this.userWellIdentityService = userWellIdentityService;

            // The current database's identifier must be one of the option Ids, or Initialize
            // throws ArgumentException.
            Initialize(availableOptions, this.userWellIdentityService.CurrentDatabasePrimaryWellIdentifier);
        }

        public bool IsUserEditable
        {
            get { return userWellIdentityService.SupportsChangingPrimaryWellIdentifier; }
        }

        public string Tooltip
        {
            // The tooltip text follows IsUserEditable, which is read from the service on every
            // get.
            get { return IsUserEditable ? tooltipTextEnabled : tooltipTextDisabled; }
        }

        public override void Save(object sender, EventArgs eventArgs)
        {
            // Writes the selected Id back to the service.
            userWellIdentityService.CurrentDatabasePrimaryWellIdentifier = CurrentSelection.Id;
        }
    }

    public class GlobalPwiOptionsViewModel : PwiOptionsViewModelBase
    {
        private readonly FENVITEC.IP.PrimaryWellIdentifier.IGlobalPwiIo globalPwiIo;

        /// <summary>
        /// Loads the stored default through globalPwiIo at construction, and that value must match
        /// one of the options.
        /// </summary>
        public GlobalPwiOptionsViewModel(FENVITEC.IP.PrimaryWellIdentifier.IGlobalPwiIo globalPwiIo, List<PrimaryWellIdentifierOption> availableOptions)
        {
            if (globalPwiIo == null)
            {
                throw new ArgumentNullException(nameof(globalPwiIo));
            }

            if ((availableOptions == null) || (availableOptions.Count == 0))
            {
                throw new ArgumentNullException(nameof(availableOptions));
            }

            this.globalPwiIo = globalPwiIo;

            Initialize(availableOptions, this.globalPwiIo.Load());
        }

        public string Tooltip
        {
            get
            {
                return "Select your default Primary Well Identifier.";
            }
        }

        public override void Save(object sender, EventArgs eventArgs)
        {
            // Persists the selected Id as the global default.
            globalPwiIo.Save(CurrentSelection.Id);
        }
    }
}
