/*
 * Holds the path of a coordinate definition file and lets the user browse for another one through
 * a file-selection service. Every change to DefinitionFilePath raises PropertyChanged and then
 * FilePathChanged, which carries the new path to listeners. Save writes the current path to the
 * configuration settings. Save is not called on change, so the owner has to call it itself.
 */
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel
{
  public class CoordinateDefinitionFileSelectorViewModel : INotifyPropertyChanged,
                                                           ICoordinateDefinitionFileSelectorViewModel
  {
    #region Constructors

    public CoordinateDefinitionFileSelectorViewModel(ICoordinateDefinitionFileSelectionService coordinateDefinitionFileSelectionService, string initialPath)
    {
      this.coordinateDefinitionFileSelectionService = coordinateDefinitionFileSelectionService;
      this.definitionFilePath = initialPath;
      // Browsing is always enabled.
      this.BrowseCommand = new CustomCommand(this.SelectDefinitionFile, () => true);
    }

    #endregion Constructors

    #region ICoordinateDefinitionFileSelectorViewModel Implementation

    public ICommand BrowseCommand { get; private set; }
    public string DefinitionFilePath
    {
      get { return definitionFilePath; }
      set
      {
        definitionFilePath = value;
        OnPropertyChanged("DefinitionFilePath");

        // Raised on every assignment, even when the value is unchanged, because the setter does no
        // equality check.
        FilePathChanged?.Invoke(
          this,
          new CoordinateDefinitionFilePathArgs(definitionFilePath));
      }
    }

    #endregion ICoordinateDefinitionFileSelectorViewModel Implementation
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion INotifyPropertyChanged Members

    #region Event Handling

    public event CoordinateDefinitionFilePathChangedEventHandler FilePathChanged;

    public delegate void CoordinateDefinitionFilePathChangedEventHandler(object sender, CoordinateDefinitionFilePathArgs args);

    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = this.PropertyChanged;
      handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion Event Handling

    #region Private Fields

    private readonly ICoordinateDefinitionFileSelectionService coordinateDefinitionFileSelectionService;

    private string definitionFilePath;

    private void SelectDefinitionFile()
    {
      // The dialog is opened in the folder of the current file. The service reports its outcome
      // through Result rather than through the return value, so Result has to be read after
      // SelectFile returns.
      string newPath = this.coordinateDefinitionFileSelectionService.SelectFile(Path.GetDirectoryName(definitionFilePath));
      if (this.coordinateDefinitionFileSelectionService.Result == DialogResult.OK)
      {
        // Goes through the property so both change events fire; if the dialog was not confirmed,
        // the path stays as it was.
        this.DefinitionFilePath = newPath;
      }
    }

    #endregion Private Fields

    #region Settings Persistence

    /// <summary>
    /// Saves the persisted definition file path setting.
    /// </summary>
    public void Save()
    {
      // Stored under the key "CrsDefinitionFilePath".
      ServiceContainer.Instance
        .GetService<IConfigSettingsService>()
        .WriteSetting("CrsDefinitionFilePath", this.definitionFilePath, false);
    }

    #endregion
  }
}
