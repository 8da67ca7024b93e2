/*
 * Keeps two lists of coordinate reference systems, the available ones and the installed ones, each
 * item wrapped in a view model that has a selection flag. InstallCommand copies the selected
 * available entries into the installed list unless an equal definition is already there.
 * UninstallCommand removes the selected installed entries, except those that the default provider
 * lists. Both commands clear the selection of the entries they process.
 * SaveInstalledCoordinateReferenceSystems passes the installed definitions to the updater; until
 * then, changes exist only in the lists.
 */
using FENVITEC.IP.CoordinateConversion;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel
{
  public class CoordinateReferenceSystemSelectorViewModel : ICoordinateReferenceSystemSelectorViewModel, INotifyPropertyChanged
  {
    #region Constructors

    public CoordinateReferenceSystemSelectorViewModel(List<CoordinateReferenceSystemDefinition> availableDefinitions, ICoordinateReferenceSystemDefinitionsProvider installedCrsProvider, ICoordinateReferenceSystemDefinitionsProvider defaultInstalledCrsProvider, IInstalledCoordinateReferenceSystemUpdater installedCrsUpdater)
    {
      this.defaultInstalledCrsProvider = defaultInstalledCrsProvider;
      this.installedCrsUpdater = installedCrsUpdater;
      // Each collection must exist before it is populated, because PopulateDefinitions clears and
      // fills the instance it is given.
      this.AvailableCoordinateSystems = new ObservableCollection<CoordinateReferenceSystemDefinitionViewModel>();
      this.PopulateAvailableDefinitions(availableDefinitions);
      this.InstalledCoordinateSystems = new ObservableCollection<CoordinateReferenceSystemDefinitionViewModel>();
      // The installed provider is read only here and not kept.
      this.PopulateInstalledDefinitions(installedCrsProvider.Obtain());
      this.InstallCommand = new CustomCommand(InstallCoordinateReferenceSystems, () => true);
      this.UninstallCommand = new CustomCommand(UninstallCoordinateReferenceSystems, () => true);
    }

    #endregion Constructors
    #region Saving

    public void SaveInstalledCoordinateReferenceSystems()
    {
      // Select is lazy, so the updater enumerates the live installed collection.
      this.installedCrsUpdater.Update(this.installedCoordinateSystems.Select(system => system.Definition));
    }

    #endregion

    #region ICoordinateReferenceSystemSelectorViewModel Implementation

    public ObservableCollection<CoordinateReferenceSystemDefinitionViewModel> AvailableCoordinateSystems
    {
      get { return availableCoordinateSystems; }
      private set
      {
        availableCoordinateSystems = value;
        OnPropertyChanged("AvailableCoordinateSystems");
      }
    }

    public ObservableCollection<CoordinateReferenceSystemDefinitionViewModel> InstalledCoordinateSystems
    {
      get { return installedCoordinateSystems; }
      private set
      {
        installedCoordinateSystems = value;
        OnPropertyChanged("InstalledCoordinateSystems");
      }
    }

    public ICommand InstallCommand { get; private set; }

    public ICommand UninstallCommand { get; private set; }

    #endregion ICoordinateReferenceSystemSelectorViewModel Implementation

    /// <summary>
    /// Public so the available list can be refilled later; existing entries and their selections
    /// are discarded, and the installed list is not touched.
    /// </summary>
    public void PopulateAvailableDefinitions(List<CoordinateReferenceSystemDefinition> definitions)
    {
      PopulateDefinitions(this.AvailableCoordinateSystems, definitions);
    }

    private void PopulateInstalledDefinitions(IEnumerable<CoordinateReferenceSystemDefinition> definitions)
    {
      PopulateDefinitions(this.InstalledCoordinateSystems, definitions);
    }

    /// <summary>
    /// Refills the same collection instance, so bound views see collection-change events rather
    /// than a replaced property.
    /// </summary>
    private void PopulateDefinitions(ObservableCollection<CoordinateReferenceSystemDefinitionViewModel> collection, IEnumerable<CoordinateReferenceSystemDefinition> definitions)
    {
      collection.Clear();

      foreach (CoordinateReferenceSystemDefinition definition in definitions)
      {
        collection.Add(new CoordinateReferenceSystemDefinitionViewModel(definition));
      }
    }

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = this.PropertyChanged;
      handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion INotifyPropertyChanged Members

    #region Private Methods

    private void InstallCoordinateReferenceSystems()
    {
      CoordinateReferenceSystemComparer comparer = new CoordinateReferenceSystemComparer();
      // Taken as a list first so that clearing IsSelected inside the loop does not change the
      // sequence being iterated.
      List<CoordinateReferenceSystemDefinitionViewModel> selected = this
        .AvailableCoordinateSystems
        .Where(crs => crs.IsSelected)
        .ToList();

      foreach (CoordinateReferenceSystemDefinitionViewModel selection in selected)
      {
        // The selection is cleared even for entries skipped as duplicates.
        selection.IsSelected = false;

        // Earlier additions in this loop are already in the installed list, so two equal
        // selections are added only once.
        if (InstalledCoordinateSystems.Any(crs => comparer.Equals(crs.Definition, selection.Definition)))
        {
          continue;
        }

        // A fresh view model gives the installed entry its own selection flag, which starts false.
        this.InstalledCoordinateSystems.Add(new CoordinateReferenceSystemDefinitionViewModel(selection.Definition));
      }
    }

    private void UninstallCoordinateReferenceSystems()
    {
      // Defaults are fetched on each uninstall and matched by Id alone, unlike install, which uses
      // the comparer.
      var defaultInstalledCrs = this.defaultInstalledCrsProvider.Obtain().ToList();

      // Only the selected coordinate reference systems that are not
      // default installed ones are unselected and removed from the list
      var selected = this.InstalledCoordinateSystems
                      .Where(crs => crs.IsSelected && defaultInstalledCrs.All(currentDefaultCrs => crs.Definition.Id != currentDefaultCrs.Id))
                      .ToList();

      // Iterating a snapshot list lets entries be removed from the collection inside the loop;
      // selected defaults stay installed and keep their selection.
      foreach (CoordinateReferenceSystemDefinitionViewModel selection in selected)
      {
        selection.IsSelected = false;
        this.InstalledCoordinateSystems.Remove(selection);
      }
    }

    #endregion Private Methods

    #region Private Fields

    private readonly ICoordinateReferenceSystemDefinitionsProvider defaultInstalledCrsProvider;
    private readonly IInstalledCoordinateReferenceSystemUpdater installedCrsUpdater;
    private ObservableCollection<CoordinateReferenceSystemDefinitionViewModel> availableCoordinateSystems;
    private ObservableCollection<CoordinateReferenceSystemDefinitionViewModel> installedCoordinateSystems;

    #endregion Private Fields
  }
}
