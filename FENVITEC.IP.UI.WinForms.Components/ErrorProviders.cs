using System.ComponentModel;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms.Components.ErrorProviders
{
    /// <summary>An error provider whose icon stands still beside its control: it never blinks.</summary>
    public class ErrorProviderFixed : ErrorProvider
    {
        public ErrorProviderFixed()
        {
            BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        public ErrorProviderFixed(IContainer container) : this()
        {
            container?.Add(this);
        }
    }
}
