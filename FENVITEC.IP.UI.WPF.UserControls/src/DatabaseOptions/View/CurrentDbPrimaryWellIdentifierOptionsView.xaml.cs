/*
 * WPF user control code-behind; the constructor only builds the content declared in its XAML.
 */
using System.Windows.Controls;

namespace FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.View
{
    public partial class CurrentDbPrimaryWellIdentifierOptionsView : UserControl
    {
        public CurrentDbPrimaryWellIdentifierOptionsView()
        {
            InitializeComponent();
        }
    }
}
