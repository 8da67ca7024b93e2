namespace FENVITEC.IP.UI.WinForms.ControlInterfaces
{
    /// <summary>Closes the form that hosts a control.</summary>
    public delegate void CloseHostDelegate();

    /// <summary>Sets the title of the form that hosts a control.</summary>
    public delegate void SetHostTitleDelegate(string title);

    /// <summary>Sets the smallest size of the form that hosts a control.</summary>
    public delegate void SetHostMinimumSizeDelegate(int width, int height);

    /// <summary>A control that a host form shows: the host hands it its focus as it comes and goes.</summary>
    public interface IControlBase
    {
        void SetParentFocus(bool hasFocus);
    }
}
