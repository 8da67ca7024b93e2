/*
 * Abstract data node describing a cylinder in a well diagram: its depth range, inner and outer
 * diameter, identity, owning diagram and perforations. It also covers which plot data type is
 * shown and how its shading and curve are configured. It adds no state of its own; every member
 * except the constructor is left to subclasses.
 */
using System;
using System.Collections.Generic;
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel.Diagram
{
    public abstract class CylindricalBase : DataNodeBase, ICylindricalNode
    {

        public abstract string Name { get;}

        public abstract string DisplayDimensions { get;}

        public abstract Guid Id { get;}

        #region ICylindricalNode Members

        public abstract double DepthTop { get;}

        public abstract double DepthBottom { get;}

        public abstract double DiameterInside { get;}

        public abstract double DiameterOutside { get;}

        #endregion

        #region ICylindricalNode Members

        public abstract IWellDiagramModel WellDiagram { get;}

        #endregion

        public abstract WellDiagramPlotDataType AvailablePlotDataTypes { get;}


        public abstract WellDiagramPlotDataType CurrentPlotDataType
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the title, value range and palette for the given plot data type through out
        /// parameters.
        /// </summary>
        public abstract void GetShaderSettings(WellDiagramPlotDataType wellDiagramPlotDataType, out string title, out double min, out double max, out int[] paletteValues);

        protected CylindricalBase(int fieldId) : base(fieldId)
        {
        }


        public abstract System.Collections.Generic.IDictionary<WellDiagramPlotDataType, WellDiagramPlotDataExtent> PlotDataExtents
        {
            get;
        }

        public abstract int CurrentPlotDataXArrayIndex
        {
            get;
            set;
        }

        public abstract System.Collections.Generic.IEnumerable<IPerforationModel> Perforations
        {
            get;
        }


        /// <summary>
        /// Reports the curve name and x-array length for a plot data type through out parameters.
        /// </summary>
        public abstract void GetPlotCurveInfo(WellDiagramPlotDataType wellDiagramPlotDataType, out string curveName, out int xArrayLength);
    }
}
