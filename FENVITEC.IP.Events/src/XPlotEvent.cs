/*
 * Four queued crossplot events share one payload type. The payload has one constructor per
 * combination of inputs: a well number alone, a single depth with a color, a list of values with
 * one color or with a list of colors, values alone, or a crossplot reference. Fields that a
 * constructor skips keep their defaults, null for lists, strings and the crossplot and 0 for
 * numbers. Every property is read-only, so the chosen constructor fixes the content.
 */
using System.Collections.Generic;
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API.UI.CrossPlot;

namespace FENVITEC.IP.Events
{
    public class XPlotDisplayPointsEvent : QueuedEvent<XPlotEventArgs>
    {
    }

    public class XPlotStopDisplayingPointsEvent : QueuedEvent<XPlotEventArgs>
    {
    }

    public class XPlotAddDisplayPointsEvent : QueuedEvent<XPlotEventArgs>
    {
    }

    public class XPlotRFTRegressionCloseEvent : QueuedEvent<XPlotEventArgs>
    {
    }

    public class XPlotEventArgs
    {
        List<double> listOfPoints;
        List<string> lineColours;
        double depth;
        string lineColour;
        int wellNumber;

        public ICrossPlot crossplot { get; private set; }

        /// <summary>
        /// Builds an empty payload: lists, colors and crossplot null, numbers 0.
        /// </summary>
        public XPlotEventArgs() { 
        }

        public XPlotEventArgs(int wellNumber)
        {

            this.wellNumber = wellNumber;
        }

        public XPlotEventArgs(double depth, string lineColour, int wellNumber)
        {
            this.depth = depth;
            this.lineColour = lineColour;
            this.wellNumber = wellNumber;

        }

        /// <summary>
        /// The first list is stored as ListOfPoints even though the parameter is named for depths.
        /// </summary>
        public XPlotEventArgs(List<double> listOfdepths, List<string> lineColours, int wellNumber)
        {
            this.listOfPoints = listOfdepths;
            this.lineColours = lineColours;
            this.wellNumber = wellNumber;
        }

        public XPlotEventArgs(List<double> listOfPoints, string lineColour, int wellNumber)
        {
            this.listOfPoints = listOfPoints;
            this.lineColour = lineColour;
            this.wellNumber = wellNumber;
        }

        public XPlotEventArgs(List<double> listOfPoints, int wellNumber)
        {
            this.listOfPoints = listOfPoints;
            this.wellNumber = wellNumber;
        }

        public List<double> ListOfPoints
        {
            get
            {
                return listOfPoints;
            }
        }

        public List<string> LineColours
        {
            get
            {
                return lineColours;
            }
        }

        public double Depth
        {
            get
            {
                return depth;
            }
        }

        public string LineColour
        {
            get
            {
                return lineColour;
            }
        }

        public int WellNumber
        {
            get
            {
                return wellNumber;
            }
        }

        /// <summary>
        /// Sets only the crossplot, leaving WellNumber at 0 and all point data null.
        /// </summary>
        public XPlotEventArgs(ICrossPlot crossplot)
        {
            this.crossplot = crossplot;
        }
    }
}
