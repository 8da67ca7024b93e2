/*
 * WPF user control code-behind with no logic: the constructor just builds the content its XAML
 * declares.
 */
using System.Windows.Controls;

namespace FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.View
{
    public partial class GlobalPrimaryWellIdentifierOptionsView : UserControl
    {
        public GlobalPrimaryWellIdentifierOptionsView()
        {
            InitializeComponent();
        }
    }
}
