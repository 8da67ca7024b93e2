using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms.Components.CheckBoxes
{
    /// <summary>The check box that limits a window's curve lists to the curves of the type each list asks for.</summary>
    public class CurveTypeFilterCheckBox : CheckBox
    {
    }
}
