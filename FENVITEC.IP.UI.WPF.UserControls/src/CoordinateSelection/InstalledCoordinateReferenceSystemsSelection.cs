using System.Linq;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.CoordinateConversion;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.CoordinateSelection
{
    /// <summary>
    /// The view models of the choice of installed coordinate reference systems: the definitions
    /// file (the setting CrsDefinitionFilePath) lists the available systems, and the installed ones
    /// are those of the conversion service. Accept keeps both.
    /// </summary>
    public class InstalledCoordinateReferenceSystemsSelection
    {
        public InstalledCoordinateReferenceSystemsSelection(ICoordinateDefinitionFileSelectionService fileSelectionService)
        {
            string definitionFilePath = ServiceContainer.Instance.GetServiceThrowIfMissing<IConfigSettingsService>().ReadSetting("CrsDefinitionFilePath");
            var installed = CoordinateConversionService.InstalledSystems();
            FileSelector = new CoordinateDefinitionFileSelectorViewModel(fileSelectionService, definitionFilePath);
            CrsSelector = new CoordinateReferenceSystemSelectorViewModel(
                new CoordinateReferenceSystemDefinitionFile(definitionFilePath).Obtain().ToList(),
                installed, new DefaultInstalledCoordinateReferenceSystems(), installed);
            // Another definitions file lists its systems as the available ones.
            FileSelector.FilePathChanged += (sender, args) =>
                CrsSelector.PopulateAvailableDefinitions(new CoordinateReferenceSystemDefinitionFile(args.FilePath).Obtain().ToList());
        }

        public CoordinateDefinitionFileSelectorViewModel FileSelector { get; private set; }

        public CoordinateReferenceSystemSelectorViewModel CrsSelector { get; private set; }

        public void Accept()
        {
            CrsSelector.SaveInstalledCoordinateReferenceSystems();
            FileSelector.Save();
        }
    }
}
