/*
 * Lets a designer attach four launch settings (form type name, entry method, arguments and
 * execution type) to any ToolStripItem, and keeps them in one record per item. The Get and Set
 * pairs are the accessors that the ProvideProperty attributes point to. Getters fall back to
 * defaults for items that were never set. Setters create the record the first time any of the four
 * values is set for an item.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.UI.ViewManager;

namespace FENVITEC.IP.UI.ViewManager
{
    /// <summary>
    /// Extender provider component for use by ToolStrip menus on forms.
    /// Works in tandem with the FENVITEC.IP.UI.ViewManager namespace to enable
    /// tool menu items on forms to launch other forms and methods.
    /// </summary>
    [ProvideProperty("Args", typeof(ToolStripItem))]
    [ProvideProperty("EntryMethod", typeof(ToolStripItem))]
    [ProvideProperty("FormTypeName", typeof(ToolStripItem))]
    [ProvideProperty("ExecutionType", typeof(ToolStripItem))]
    public class ViewManagerHelper : Component, IExtenderProvider
    {
        #region Private Members
        /// <summary>
        /// Holds one record per item, keyed by the item instance. Only the setters add entries, and
        /// nothing in this class removes them.
        /// </summary>
        private Dictionary<ToolStripItem, ViewManagerHelperInfo> infos;

        /// <summary>
        /// A record created by a setter starts with null strings, null Args and ExecutionType.Show,
        /// because Show is 0.
        /// </summary>
        private class ViewManagerHelperInfo
        {
            public ExecutionType ExecutionType;
            public string FormTypeName;
            public string EntryMethod;
            public object[] Args;
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Show is 0, so a new record's default value agrees with the getter fallback and the
        /// DefaultValue attribute on GetExecutionType.
        /// </summary>
        public enum ExecutionType
        {
            Show = 0,
            ShowDialog = 1,
            StartForm = 2
        }

        public ViewManagerHelper()
        {
            this.infos = new Dictionary<ToolStripItem, ViewManagerHelperInfo>();
        }
        #endregion

        #region IExtendProvider Members
        /// <summary>
        /// The designer offers the four properties only on ToolStripItem instances, such as menu
        /// items and toolbar buttons.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            return extendee is ToolStripItem;
        }
        #endregion

        #region ProvideProperty
        #region FormTypeName property

        /// <summary>
        /// A DefaultValue of null matches the null returned for items with no record, so the
        /// designer treats unset items as default.
        /// </summary>
        [DefaultValue((string)null)]
        [Category("ViewManagerHelper")]
        public string GetFormTypeName(ToolStripItem toolItem)
        {
            ViewManagerHelperInfo vmhInfo = null;
            if (this.infos.TryGetValue(toolItem, out vmhInfo))
            {
                return vmhInfo.FormTypeName;
            }
            return null;
        }

        /// <summary>
        /// Adds a record if the item has none, then sets only this field; the other three keep
        /// their defaults. Setting null still creates a record.
        /// </summary>
        public void SetFormTypeName(ToolStripItem toolItem, string formTypeName)
        {
            if (!infos.ContainsKey(toolItem))
            {
                infos[toolItem] = new ViewManagerHelperInfo();
            }
            infos[toolItem].FormTypeName = formTypeName;
        }
        #endregion

        #region EntryMethod property
        [Category("ViewManagerHelper")]
        [DefaultValue((string)null)]
        public string GetEntryMethod(ToolStripItem toolItem)
        {
            ViewManagerHelperInfo vmhInfo = null;
            if (this.infos.TryGetValue(toolItem, out vmhInfo))
            {
                return vmhInfo.EntryMethod;
            }
            return null;
        }

        public void SetEntryMethod(ToolStripItem toolItem, string entryMethod)
        {
            if (!infos.ContainsKey(toolItem))
            {
                infos[toolItem] = new ViewManagerHelperInfo();
            }
            infos[toolItem].EntryMethod = entryMethod;
        }
        #endregion

        #region Arguments

        [DefaultValue((string)null)]
        [Category("ViewManagerHelper")]
        public object[] GetArgs(ToolStripItem toolItem)
        {
            ViewManagerHelperInfo vmhInfo = null;
            if (this.infos.TryGetValue(toolItem, out vmhInfo))
            {
                // Returns the stored array reference itself, so changing its elements changes the
                // stored arguments.
                return vmhInfo.Args;
            }
            return null;
        }

        public void SetArgs(ToolStripItem toolItem, object[] args)
        {
            if (!infos.ContainsKey(toolItem))
            {
                infos[toolItem] = new ViewManagerHelperInfo();
            }
            infos[toolItem].Args = args;
        }
        #endregion

        #region ExecutionType
        [Category("ViewManagerHelper")]
        [DefaultValue(typeof(ExecutionType), "Show")]
        public ExecutionType GetExecutionType(ToolStripItem toolItem)
        {
            ViewManagerHelperInfo vmhInfo = null;
            if (this.infos.TryGetValue(toolItem, out vmhInfo))
            {
                return vmhInfo.ExecutionType;
            }
            return ExecutionType.Show;
        }

        public void SetExecutionType(ToolStripItem toolItem, ExecutionType executionType)
        {
            if (!infos.ContainsKey(toolItem))
            {
                infos[toolItem] = new ViewManagerHelperInfo();
            }
            infos[toolItem].ExecutionType = executionType;
        }
        #endregion
        #endregion
    }
}
