/*
 * Exposes the database path, read once from the file path service when the view model is
 * constructed.
 */
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.ViewModel
{
    public class DatabaseOptionsMainViewModel
    {
        public string DatabasePath { get; private set; }

        public DatabaseOptionsMainViewModel(IFilePath filePathService)
        {
            DatabasePath = filePathService.DatabasePath;
        }
    }
}
