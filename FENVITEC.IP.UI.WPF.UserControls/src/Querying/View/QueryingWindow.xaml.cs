using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Forms.Integration;
using FENVITEC.IP.Database.Entities.Model;
using FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.View
{
    /// <summary>The IP Query tool: query terms, the tree of the databases found, and the gather and settings panels.</summary>
    public partial class QueryingWindow : Window
    {
        /// <summary>The text of a node of the tree: the name of its entity, or of its group.</summary>
        public static readonly IValueConverter NodeText = new NodeTextConverter();

        public QueryingWindow()
        {
            var viewModel = new MainWindowViewModel();
            DataContext = viewModel;
            InitializeComponent();
            // The first load needs the bindings in place (see MainWindowViewModel.Init).
            Loaded += delegate { viewModel.Init(); };
        }

        /// <summary>The entry of the program's IP Query command.</summary>
        public static void Display()
        {
            var window = new QueryingWindow();
            ElementHost.EnableModelessKeyboardInterop(window);
            window.Show();
        }

        private sealed class NodeTextConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                object entity = ((TreeViewItemViewModel)value).BusinessLayerObject;
                if (entity is IpDatabase database) return database.Name ?? database.Location;
                if (entity is Well well) return well.Name;
                if (entity is CurveSet curveSet) return curveSet.ShortName;
                if (entity is Curve curve) return curve.Name;
                if (entity is ZoneSet zoneSet) return zoneSet.Name;
                if (entity is Zone zone) return zone.ZoneName;
                if (entity is LogRun logRun) return logRun.RunNumber + ": " + logRun.Name + " = " + logRun.Value;
                if (entity is Parameter zoneParameter) return zoneParameter.Name;
                return value.GetType().Name.Replace("ViewModel", "");
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
