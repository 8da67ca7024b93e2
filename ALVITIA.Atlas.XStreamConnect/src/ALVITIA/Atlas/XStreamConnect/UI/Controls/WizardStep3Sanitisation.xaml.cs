/*
 * Shows and edits the DataSanitisationRules list of the ConnectionWizardModel held in the
 * DataContext, as one step of a wizard. When the control loads, it preselects the first sanitiser
 * type. btnAdd_Click appends a rule of the selected type. btnRemoveRule_Click removes the rule
 * behind the clicked list item. TryValidate holds the step back while any rule has an empty From
 * or To.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;
using Core;

namespace ALVITIA.Atlas.XStreamConnect.UI.Controls
{
    /// <summary>
    /// Interaction logic for WizardStep3Sanitisation.xaml
    /// </summary>
    internal partial class WizardStep3Sanitisation : UserControl, IWizardStep
    {
        public WizardStep3Sanitisation()
        {
            InitializeComponent();
        }

        private void WizardStep3Sanitisation_Loaded(object sender, RoutedEventArgs e)
        {
            // Preselecting the first entry gives btnAdd_Click a SelectedItem to cast to
            // SanitizerType. With no entries, the selection stays empty.
            if (SanitiserTypeComboBox.Items.Count > 0)
            {
                SanitiserTypeComboBox.SelectedIndex = 0;
            }
        }

        public bool TryValidate(out string error)
        {
            error = null;
            ConnectionWizardModel viewModel = this.DataContext as ConnectionWizardModel;
            // With no ConnectionWizardModel there are no rules to check, so the step passes.
            if (viewModel == null)
                return true;

            if (viewModel.DataSanitisationRules != null)
            {
                foreach (var sanitisationDescription in viewModel.DataSanitisationRules)
                {
                    // The first rule with a null or empty From or To ends the check. The error
                    // becomes the SANITISATION_NOT_EMPTY resource, or null if that resource is
                    // absent or not a string.
                    if (string.IsNullOrEmpty(sanitisationDescription.From) || string.IsNullOrEmpty(sanitisationDescription.To))
                    {
                        error = Application.Current.Resources["SANITISATION_NOT_EMPTY"] as string;
                        return false;
                    }
                }
            }
            return true;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ConnectionWizardModel viewModel = this.DataContext as ConnectionWizardModel;
            if (viewModel == null)
                return;

            // New rules start with empty From and To, so TryValidate blocks the step until both
            // are filled in.
            viewModel.DataSanitisationRules.Add(new Common.Entities.DataSanitisationDescription()
            {
                SanitizerType = (SanitizerType)SanitiserTypeComboBox.SelectedItem
            });
        }
        /// <summary>
        /// Removes the data sanitisation rule.
        /// </summary>
        private void btnRemoveRule_Click(object sender, RoutedEventArgs e)
        {
            ConnectionWizardModel viewModel = this.DataContext as ConnectionWizardModel;
            if (viewModel == null)
                return;

            // Climbs the visual parents of the clicked element until it reaches a ListBoxItem or
            // runs out of parents. That item's DataContext is the rule it displays.
            DependencyObject source = sender as DependencyObject;
            while (source != null && !(source is ListBoxItem))
            {
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);
            }

            if (source != null && source is ListBoxItem)
            {
                ListBoxItem item = (ListBoxItem)source;
                // Nothing is removed when the item's DataContext is not a rule.
                if (item.DataContext is Common.Entities.DataSanitisationDescription)
                    viewModel.DataSanitisationRules.Remove((Common.Entities.DataSanitisationDescription)item.DataContext);
            }
        }
        /// <summary>
        /// Selects all text in a text control on focus.
        /// </summary>
        private void SelectAllText(object sender, RoutedEventArgs e)
        {
            if (sender == null)
                return;

            // A single focus handler serves both text boxes and password boxes. Any other sender
            // is ignored.
            if (sender is TextBox)
                ((TextBox)sender).SelectAll();
            else if (sender is PasswordBox)
                ((PasswordBox)sender).SelectAll();
        }
    }
}
