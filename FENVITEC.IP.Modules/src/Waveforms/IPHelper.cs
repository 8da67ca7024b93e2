/*
 * A COM-visible helper that lets COM clients read and change curve data and attributes for one
 * well. The Well property must be set before findSet, GetXValues, WellSavePath or
 * IsWellDepthMetric are used. GetAllValues and GetValues step a curve data iterator over depths
 * and flatten the per-depth array values into a single double array. Other members pass calls on
 * to the Plotter, the concrete Curve class or registered services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using FENVITEC.IP.API;
namespace FENVITEC.IP.Modules.Waveforms
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IIPHelper))]
    [ComVisible(true)]
    public class IPHelper : IIPHelper
    {
        private IWell _well;
        private bool _IsCompiled = false;



        /// <summary>
        /// Linear search of the well's curve sets by ID; returns null when none matches.
        /// </summary>
        private ICurveSet findSet(int ID)
        {
            foreach(ICurveSet curveSet in _well.CurveSets)
            {
                if (curveSet.ID == ID)
                {
                    return curveSet;
                }
            }
            return null;
        }

        public void RefreshPlot()
        {
            Classes.Plotter.Instance.RefreshPlot();
        }

        /// <summary>
        /// Returns an empty array when the working set or the curve number is not found. The curve
        /// is looked up on the set's well, not on _well directly.
        /// </summary>
        public double[] GetXValues(int curveID, int depthIndex, int yIndex, int workingSetID)
        {
            ICurveSet currentSet = findSet(workingSetID);
            if(currentSet == null)
            {
                return new double[]{};
            }

            ICurve curve = currentSet.Well.FindCurveByNumber(curveID);
            if(curve == null)
            {
                return new double[] { };
            }
            return curve.GetXValues(depthIndex, yIndex, currentSet);
        }

        /// <summary>
        /// Array curves (YDimension &gt; 1) act as their own reference and other curves use their
        /// curve set, so the size is the reference's value count × X × Y. Each depth's values are
        /// laid out y first, then x, with 1-based indices: for X=3 and Y=2, element (x,y) lies at
        /// offset (y-1)*3 + (x-1) within that depth's block of 6. The do-while reads the first
        /// depth before testing MoveNext.
        /// </summary>
        public double[] GetAllValues(FENVITEC.IP.API.ICurve curve)
        {
            FENVITEC.IP.API.ICurve refCurve = curve;

            //Move to start to lookup detailed information
            FENVITEC.IP.API.ICurveDataIterator iter = curve.CurveSet.Well.GetCurveDataIterator();
            iter.Add(curve);
            if (refCurve.YDimension > 1)
            {
                iter.SetArrayReferenceCurve(refCurve);
            }
            else
            {
                iter.SetReferenceCurveSet(curve.CurveSet);
            }
            iter.MoveFirst();
            long size = iter.ReferenceCurve.NumberOfValues * refCurve.XDimension * refCurve.YDimension;

            double[] allValues = new double[size];
            long ele = 0;
            do
            {
                for (int y = 1; y <= refCurve.YDimension; y++)
                {
                    for (int x = 1; x <= refCurve.XDimension; x++)
                    {
                        allValues[ele++] = iter.get_ArrayCurrent(x, y);
                    }
                }


            } while (iter.MoveNext());

            return allValues;
        }

        /// <summary>
        /// The depth range is inclusive, so 10 to 12 gives 3 × XDimension values. Only the y = 1
        /// row is copied, and each depth's values go to the next XDimension slots in iteration
        /// order.
        /// </summary>
        public double[] GetValues(FENVITEC.IP.API.ICurve curve, int startDepthIndex, int endDepthIndex)
        {
            FENVITEC.IP.API.ICurve refCurve = curve;

            //Move to start to lookup detailed information
            FENVITEC.IP.API.ICurveDataIterator iter = curve.CurveSet.Well.GetCurveDataIterator();
            iter.Add(curve);
            iter.SetReferenceCurveSet(curve.CurveSet);
            iter.MoveFirst();
            int count = endDepthIndex - startDepthIndex + 1;
            long size = count * refCurve.XDimension;

            double[] values = new double[size];
            long ele = 0;
            do
            {
                if(iter.Index >= startDepthIndex && iter.Index <= endDepthIndex)
                {
                    int y = 1;

                    double[] currentValues = curve.GetXValues(iter.Index, y, curve.CurveSet);
                    currentValues.CopyTo(values, ele);
                    ele += refCurve.XDimension;
                }


            } while (iter.MoveNext());

            return values;
        }

        public IWell Well
        {
            get
            {
                return _well;
            }
            set
            {
                _well = value;
            }
        }
        public bool IsCompiled
        {
            get
            {
                return _IsCompiled;
            }
            set
            {
                _IsCompiled = value;
            }
        }

        public void SetCurveAttribute(ICurve curve, string name, string value)
        {
            curve.Attribute[name] = value;
        }

        public string GetCurveAttribute(ICurve curve, string name)
        {
            return curve.Attribute[name];
        }

        /// <summary>
        /// The cast to the concrete Curve throws InvalidCastException for any other ICurve
        /// implementation; the same applies to ChangeArraySize.
        /// </summary>
        public int get_XArraySize(FENVITEC.IP.API.ICurve curve, int depthIndex, int y)
        {
            FENVITEC.IP.Core.Curves.Curve icurve = (FENVITEC.IP.Core.Curves.Curve)curve;
            return icurve.get_XArraySize(depthIndex, y);
        }

        public void ChangeArraySize(FENVITEC.IP.API.ICurve curve, int xDimension, int yDimension)
        {
            FENVITEC.IP.Core.Curves.Curve icurve = (FENVITEC.IP.Core.Curves.Curve)curve;
            icurve.ChangeArraySize(xDimension, yDimension);
        }

        public void RaiseException(string message)
        {
            FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Acoustics module error", new Exception(message));
        }

        public void ShowHelp(int helpId)
        {
            FENVITEC.IP.Services.ServiceContainer.Instance.GetService<FENVITEC.IP.UI.Services.Interfaces.IShowHelp>().Display(helpId);
        }

        /// <summary>
        /// Returns an empty string when no IFilePath service is registered.
        /// </summary>
        public string WellSavePath
        {
            get
            {
                var fileSerive = FENVITEC.IP.Services.ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IFilePath>();
                if(fileSerive != null)
                {
                    return fileSerive.GetWellSavePath(_well);
                }
                return string.Empty;
            }
        }

        public bool IsWellDepthMetric
        {
            get
            {
                return Well.IndexUnits == FENVITEC.IP.API.WellIndexUnits.Meters;
            }
        }
    }
}
