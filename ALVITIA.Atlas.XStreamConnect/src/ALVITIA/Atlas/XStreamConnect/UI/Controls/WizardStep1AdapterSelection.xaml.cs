using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ALVITIA.Atlas.XStreamConnect.Adapter;
using ALVITIA.Atlas.XStreamConnect.Common.Constants;
using ALVITIA.Atlas.XStreamConnect.Common.Utils;
using Core;

namespace ALVITIA.Atlas.XStreamConnect.UI.Controls
{
    /// <summary>
    /// Step 1: the data source and the server, account and name of the connection.
    /// </summary>
    internal partial class WizardStep1AdapterSelection : UserControl, IWizardStep
    {
        public WizardStep1AdapterSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A double click on a data source asks for the next step.
        /// </summary>
        public event EventHandler<StepChangeEventArgs> StepChangeRequested;

        /// <summary>
        /// Needs a data source, a name and a server address; a typed password is kept encrypted.
        /// An empty password box keeps the saved password of an edited connection.
        /// </summary>
        public bool TryValidate(out string caption)
        {
            caption = null;
            ConnectionWizardModel model = DataContext as ConnectionWizardModel;
            if (model == null)
                return true;

            WITSMLAdapterBase adapter = model.SelectedAdapter;
            if (adapter == null)
                caption = Captions.SelectDataServer;
            else if (string.IsNullOrWhiteSpace(adapter.Config.ConnectionName))
                caption = Captions.ConnectionNameRequired;
            else if (string.IsNullOrWhiteSpace(adapter.Config.ServerUrl))
                caption = Captions.ServerAddressRequired;
            else if (PasswordInput.Password.Length > 0)
                adapter.Config.Password = Encryptor.EncryptData(PasswordInput.Password);
            return caption == null;
        }

        private void WizardStep1AdapterSelection_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ConnectionWizardModel model = DataContext as ConnectionWizardModel;
            if (model != null && model.PrefillPassword && model.SelectedAdapter != null)
            {
                PasswordInput.Password = Encryptor.DecryptData(model.SelectedAdapter.Config.Password) ?? string.Empty;
            }
            AdapterList.IsEnabled = model == null || !model.IsInEditMode;
        }

        private void AdapterList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (AdapterList.SelectedItem != null)
            {
                StepChangeRequested?.Invoke(this, new StepChangeEventArgs(StepChangeRequestType.Next));
            }
        }
    }
}
