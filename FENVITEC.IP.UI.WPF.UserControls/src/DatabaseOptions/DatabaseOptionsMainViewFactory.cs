/*
 * Builds the database options view and wires it to its host. It creates a default (global) and a
 * current-database primary well identifier view model from one shared list of three options. Both
 * view models call the supplied modify action whenever their selection changes. The host's focus
 * events move keyboard focus to the matching combo box, and the host's Saved event calls Save on
 * both view models in subscription order, global first.
 */
using FENVITEC.IP.PrimaryWellIdentifier;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.UserWellIdentity;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.View;
using FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.ViewModel;
using System;
using System.Collections.Generic;
using static AppConstants.Well;

namespace FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions
{
    public class DatabaseOptionsMainViewFactory
    {
        /// <summary>
        /// The same option instances are shared by both view models and reused on every CreateView
        /// call of this factory instance.
        /// </summary>
        private readonly List<PrimaryWellIdentifierOption> options = new List<PrimaryWellIdentifierOption>
        {
            new PrimaryWellIdentifierOption(WellIdentifier.WellName, "Well Name"),
            new PrimaryWellIdentifierOption(WellIdentifier.Uwi, "UWI"),
            new PrimaryWellIdentifierOption(WellIdentifier.Api, "API")
        };

        public DatabaseOptionsMainView CreateView(IDatabaseOptionsHost host, Action modifyAction)
        {
            var factory = new WellIdentityServiceFileBasedComponentFactory();

            var globalOptions = new GlobalPwiOptionsViewModel(factory.CreateGlobalPwiIo(), options);
            var currentDbOptions = new CurrentDbPwiOptionsViewModel(ServiceContainer.Instance.GetService<IUserWellIdentityService>(), options);

            // Every assignment to CurrentSelection raises this event, including one that sets the
            // same value, so modifyAction runs each time.
            globalOptions.CurrentSelectionChanged += delegate { modifyAction.Invoke(); };
            currentDbOptions.CurrentSelectionChanged += delegate { modifyAction.Invoke(); };

            var mainView = new DatabaseOptionsMainView();

            host.DefaultPwiKeyboardFocused += delegate { mainView.GlobalPrimaryWellIdentifierOptionsView.GlobalPwiComboBox.Focus(); };
            host.CurrentDbPwiKeyboardFocused += delegate { mainView.CurrentDbPrimaryWellIdentifierOptionsView.CurrentDbPwiComboBox.Focus(); };

            // Multicast order runs the global Save before the current-database Save on each host
            // save.
            host.Saved += globalOptions.Save;
            host.Saved += currentDbOptions.Save;

            mainView.SetMainViewDataContext(new DatabaseOptionsMainViewModel(ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IFilePath>()));
            mainView.SetGlobalPwiDataContext(globalOptions);
            mainView.SetCurrentDatabasePwiDataContext(currentDbOptions);

            return mainView;
        }
    }
}
