/*
 * Holds hole directions and the MenuInfo bit flags that DataTypeVisitor combines for each pick
 * type. Upstream and Downstream share the values of Uphole and Downhole.
 */
using System;


namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    public enum HoleDirection : int
    {
        Undefined = 0,
        Uphole = 1,
        Downhole = 2,
        /// <summary>The names the pick import (046) uses.</summary>
        Upstream = Uphole,
        Downstream = Downhole
    }

    [Flags]
    public enum MenuInfo : int
    {
        Undefined = 0x00,
        Visible = 0x01,
        Enabled = 0x02,
        Checked = 0x04,
        Group = 0x08,
        Separator = 0x10,
        Default = 0x20,
        UserDefined = 0x40,
        HideProperties = 0x80,
        HideMenu = 0x100,
    }
}
