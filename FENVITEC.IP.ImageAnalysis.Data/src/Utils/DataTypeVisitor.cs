/*
 * Works out the menu state of each pick type while an object visitor walks the pick types, and
 * reports each one to a callback. VisitObject acts only on PickTypeItem objects that are not
 * marked HideMenu. For each, it builds a MenuInfo from the selected tool type, subtype and data
 * type, copies some of the item's own flags, and marks the item that the defaults list names. It
 * then calls whichever callback the constructor stored. The two constructors differ only in the
 * callback's signature.
 */
using System;
using System.Drawing;

using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    #region delegates

    public delegate void EnumDataTools(string text, PickToolType pickToolType, PickToolSubType pickToolSubType, DataTypes.DataTypes dataType, Guid id, MenuInfo status, int level, System.Drawing.Bitmap icon);
    /// <summary>
    /// Like EnumDataTools, but it also passes the visitor's selected data type name, not the item's
    /// own name.
    /// </summary>
    public delegate void EnumDataToolsExt(string text, string dataTypeName, PickToolType pickToolType, PickToolSubType pickToolSubType, DataTypes.DataTypes dataType, Guid id, MenuInfo status, int level, System.Drawing.Bitmap icon);

    #endregion

    public class DataTypeVisitor : ObjectVisitor
    {
        #region fields

        private EnumDataTools enumProc;
        private EnumDataToolsExt enumProcExt;
        private DataTypes.DataTypes dataType;
        private PickToolType pickToolType;
        private PickToolSubType pickToolSubType;
        private DefaultDataTypeList defaults;

        private bool userDefined;
        private string dataTypeName = "";

        /// <summary>
        /// When false, no item is reported as Enabled, group items included.
        /// </summary>
        private bool canModifyPicks = true;

        #endregion

        #region constructors

        public DataTypeVisitor(EnumDataTools enumProc, PickToolType pickToolType, PickToolSubType pickToolSubType, DataTypes.DataTypes dataType, bool userDefined, string dataTypeName, DefaultDataTypeList defaults, bool canModifyPicks)
            : base()
        {
            this.enumProc = enumProc;
            this.dataType = dataType;
            this.pickToolType = pickToolType;
            this.pickToolSubType = pickToolSubType;
            this.userDefined = userDefined;
            this.defaults = defaults;
            this.dataTypeName = dataTypeName;
            this.canModifyPicks = canModifyPicks;
        }

        public DataTypeVisitor(EnumDataToolsExt enumProc, PickToolType pickToolType, PickToolSubType pickToolSubType, DataTypes.DataTypes dataType, bool userDefined, string dataTypeName, DefaultDataTypeList defaults, bool canModifyPicks)
            : base()
        {
            // Only enumProcExt is set here, so enumProc stays null and VisitObject uses the
            // extended callback.
            this.enumProcExt = enumProc;
            this.dataType = dataType;
            this.pickToolType = pickToolType;
            this.pickToolSubType = pickToolSubType;
            this.userDefined = userDefined;
            this.defaults = defaults;
            this.dataTypeName = dataTypeName;
            this.canModifyPicks = canModifyPicks;
        }

        #endregion

        #region methods

        public override void VisitObject(BaseObj Obj)
        {
            if (Obj is PickTypeItem)
            {
                PickTypeItem type = Obj as PickTypeItem;
                MenuInfo status = MenuInfo.Undefined;

                // An item marked HideMenu is skipped completely and never reaches a callback.
                if ((type.Status & MenuInfo.HideMenu) == 0)
                {
                    // An item is Visible if its tool type shares any bit with the selected one.
                    // For example, an item of Area|Hole with Hole selected gives 0x400, which is
                    // above zero. An Undefined selection makes nothing visible.
                    if (pickToolType != PickToolType.Undefined && (type.PickToolType & pickToolType) > 0) status |= MenuInfo.Visible;

                    // Checked needs both the same data type and the same name, so items that share
                    // a DataTypes value but have different names are told apart.
                    if (dataType != DataTypes.DataTypes.Undefined && type.PickDataType == dataType && type.Name == dataTypeName) status |= MenuInfo.Checked;

                    // Enabled needs three things: a shared subtype bit, the item itself enabled,
                    // and permission to modify picks.
                    if ((type.PickToolSubType & pickToolSubType) > 0 && (type.Status & MenuInfo.Enabled) > 0 && canModifyPicks) status |= MenuInfo.Enabled;

                    if ((type.Status & MenuInfo.HideProperties) > 0) status |= MenuInfo.HideProperties;

                    if ((type.Status & MenuInfo.Separator) > 0) status |= MenuInfo.Separator;

                    // A group item is enabled whenever picks can be modified, whatever its subtype
                    // or its own Enabled flag.
                    if ((type.Status & MenuInfo.Group) > 0)
                    {
                        status |= MenuInfo.Group;
                        if (canModifyPicks) status |= MenuInfo.Enabled;
                    }

                    if (defaults != null)
                    {
                        // The default data type and name are looked up for the selected tool type
                        // and subtype. Default is set only when both match this item.
                        DataTypes.DataTypes defaultDataType = defaults.DefaultDataType(pickToolType, pickToolSubType);
                        string name = defaults.DefaultTypeName(pickToolType, pickToolSubType);

                        if (defaultDataType == type.PickDataType && name == type.Name)
                        {
                            status |= MenuInfo.Default;
                        }
                    }

                    // If both callbacks are null, nothing is reported. enumProc is used first when
                    // it is set.
                    if (enumProc != null)
                    {
                        enumProc(type.Name, type.PickToolType, type.PickToolSubType, type.PickDataType, type.ID, status, type.Level, type.Icon);
                    }
                    else if (enumProcExt != null)
                    {
                        enumProcExt(type.Name, dataTypeName, type.PickToolType, type.PickToolSubType, type.PickDataType, type.ID, status, type.Level, type.Icon);
                    }
                }
            }
        }

        #endregion
    }
}
