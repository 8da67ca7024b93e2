/*
 * A VCL menu item that carries plot, output group, depth, subsection and curve context plus a
 * click callback, and exposes its caption, enabled state and tag through IMenuItemDescription.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.IpMenu;

namespace FENVITEC.IP.Interpretation.Menus
{
    public class OutputMenuItem : TMenuItem, IMenuItemDescription
    {
        public OutputMenuItem(Component owner)
            : base(owner)
        {
            // Stores the owner again in this class's own object-typed Owner property, which is
            // what code using this type reads.
            Owner = owner;
        }

        public Guid PlotIdentifier { get; set; }
        public Guid OutputGroupIdentifier { get; set; }
        public int DepthIndex { get; set; }
        public Enum SubSection { get; set; }
        public ICurve MeasuredDepthCurve { get; set; }
        public string OutputType { get; set; }
        public object Owner { get; set; }

        public Action<object> ClickHandler { get; set; }

        /// <summary>
        /// These explicit members forward to the inherited menu item properties, so the interface
        /// reports their current values.
        /// </summary>
        string IMenuItemDescription.Caption
        {
            get { return Caption; }
        }

        bool IMenuItemDescription.Enabled
        {
            get { return Enabled; }
        }

        object IMenuItemDescription.Tag
        {
            get { return Tag; }
        }
    }
}
