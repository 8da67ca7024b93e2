// Stand-in for DevComponents DotNetBar (not served by any registry here): the enumerations that the
// suite names.
namespace DevComponents.DotNetBar
{
    /// <summary>
    /// These enums have fewer members than DotNetBar's; its eDotNetBarStyle also has VS2005 and
    /// Office2007 among others, so values past Office2003 differ.
    /// </summary>
    public enum eDotNetBarStyle { OfficeXP, Office2003, StyleManagerControlled }

    public enum eColorSchemePart
    {
        None, BarBackground, BarDockedBorder, ItemText, ItemPressedBackground, ItemPressedBackground2,
        PanelBackground, PanelBackground2, PanelBorder, PanelText
    }

    public enum eCornerType { Inherit, Square, Rounded }

    public enum eBorderType { None, SingleLine, RaisedInner }

    public enum eLayoutType { Toolbar, DockContainer }

    public enum eGrabHandleStyle { None, Caption, Office2003 }

    public enum eButtonColor { None, BlueWithBackground, Orange }

    public enum eHotTrackingStyle { Default, Image }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public enum eSplitterStyle { Default, Office2007 }

    public enum eOrientation { Horizontal, Vertical }

    public enum ePopupSide { Default, Left }

    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }

    public enum eItemAlignment { Near, Far }

    public enum eImagePosition { Left, Right }

    public enum eDockSide { None, Left, Right, Top, Bottom }

    public enum eButtonTextAlignment { Center, Left }

    public enum eShortcut { None, F1, CtrlA, CtrlC, CtrlV, CtrlX, CtrlY, CtrlZ, Del, Ins }
}
