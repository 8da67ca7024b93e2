/*
 * Lets code that holds objects as 64-bit GCHandle numbers create and look up log plots through an
 * IPlotFactory. Each method turns the factory handle and any object arguments back into objects,
 * calls one factory member, and returns the resulting IPlot or sequence as a newly allocated
 * handle. In both directions, 0 stands for null. CreatePlot1 to CreatePlot4 each forward to the
 * factory's CreatePlot overload with the matching argument list. Boolean arguments are copied out
 * of their refs and never written back.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace FENVITEC.IP.API.UI.LogPlot.Flattened
{
    public class IPlotFactory
    {
        private static global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory InternalGetInstance(Int64 instance)
        {
            if (instance == 0L)
            {
                return null;
            }
            object objectfromhandle = InternalGetObjectFromHandle(instance);
            return (global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory)objectfromhandle;
        }

        private static Int64 InternalGetHandle(System.Object obj)
        {
            if (obj == null)
            {
                return 0L;
            }
            return (Int64)((IntPtr)GCHandle.Alloc(obj));
        }

        private static System.Object InternalGetObjectFromHandle(Int64 handle)
        {
            IntPtr intptr = (IntPtr)handle;
            if (intptr == System.IntPtr.Zero)
            {
                return null;
            }
            GCHandle gchandle = GCHandle.FromIntPtr(intptr);
            return gchandle.Target;
        }

        /// <summary>
        /// A well handle of 0 reaches CreatePlot as null. A non-zero handle whose target is not an
        /// IWell throws InvalidCastException before the factory is called.
        /// </summary>
        public static Int64 IPlotFactory_CreatePlot1(ref Int64 instance, ref Int64 well)
        {
            global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory iplotfactory = InternalGetInstance(instance);
            global::FENVITEC.IP.API.IWell well2 = (global::FENVITEC.IP.API.IWell)InternalGetObjectFromHandle(well);
            global::FENVITEC.IP.API.UI.LogPlot.IPlot result = iplotfactory.CreatePlot(well2);
            return InternalGetHandle(result);
        }

        /// <summary>
        /// The four flags are passed in the order setDefaultButton, showForm, loadDefaultPlot,
        /// plotHorizontal. All four are booleans, so arguments swapped by a caller still compile
        /// and run.
        /// </summary>
        public static Int64 IPlotFactory_CreatePlot2(ref Int64 instance, ref Int64 well, ref System.Boolean setDefaultButton, ref System.Boolean showForm, ref System.Boolean loadDefaultPlot, ref System.Boolean plotHorizontal)
        {
            global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory iplotfactory = InternalGetInstance(instance);
            global::FENVITEC.IP.API.IWell well2 = (global::FENVITEC.IP.API.IWell)InternalGetObjectFromHandle(well);
            System.Boolean setDefaultButton2 = setDefaultButton;
            System.Boolean showForm2 = showForm;
            System.Boolean loadDefaultPlot2 = loadDefaultPlot;
            System.Boolean plotHorizontal2 = plotHorizontal;
            global::FENVITEC.IP.API.UI.LogPlot.IPlot result = iplotfactory.CreatePlot(well2, setDefaultButton2, showForm2, loadDefaultPlot2, plotHorizontal2);
            return InternalGetHandle(result);
        }

        /// <summary>
        /// Same as CreatePlot2, plus a depth curve handle decoded the same way as well. A
        /// depthCurve of 0 passes null to the factory.
        /// </summary>
        public static Int64 IPlotFactory_CreatePlot3(ref Int64 instance, ref Int64 well, ref System.Boolean setDefaultButton, ref System.Boolean showForm, ref System.Boolean loadDefaultPlot, ref System.Boolean plotHorizontal, ref Int64 depthCurve)
        {
            global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory iplotfactory = InternalGetInstance(instance);
            global::FENVITEC.IP.API.IWell well2 = (global::FENVITEC.IP.API.IWell)InternalGetObjectFromHandle(well);
            System.Boolean setDefaultButton2 = setDefaultButton;
            System.Boolean showForm2 = showForm;
            System.Boolean loadDefaultPlot2 = loadDefaultPlot;
            System.Boolean plotHorizontal2 = plotHorizontal;
            global::FENVITEC.IP.API.ICurve depthCurve2 = (global::FENVITEC.IP.API.ICurve)InternalGetObjectFromHandle(depthCurve);
            global::FENVITEC.IP.API.UI.LogPlot.IPlot result = iplotfactory.CreatePlot(well2, setDefaultButton2, showForm2, loadDefaultPlot2, plotHorizontal2, depthCurve2);
            return InternalGetHandle(result);
        }

        /// <summary>
        /// plotSettings must be a handle whose target is a LogPlotCreationSettings, or the cast
        /// throws InvalidCastException.
        /// </summary>
        public static Int64 IPlotFactory_CreatePlot4(ref Int64 instance, ref Int64 plotSettings)
        {
            global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory iplotfactory = InternalGetInstance(instance);
            global::FENVITEC.IP.API.UI.LogPlot.LogPlotCreationSettings plotSettings2 =
                (global::FENVITEC.IP.API.UI.LogPlot.LogPlotCreationSettings)InternalGetObjectFromHandle(plotSettings);
            global::FENVITEC.IP.API.UI.LogPlot.IPlot result = iplotfactory.CreatePlot(plotSettings2);
            return InternalGetHandle(result);
        }

        /// <summary>
        /// The handle points to the Plots sequence object itself, not to a plot. Casting it as an
        /// IPlot handle in the other wrappers would throw. To fetch single plots, use
        /// IPlotFactory_get_Plots1.
        /// </summary>
        public static Int64 IPlotFactory_get_Plots(ref Int64 instance)
        {
            global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory iplotfactory = InternalGetInstance(instance);
            System.Collections.Generic.IEnumerable<global::FENVITEC.IP.API.UI.LogPlot.IPlot> result = iplotfactory.Plots;
            return InternalGetHandle(result);
        }

        /// <summary>
        /// Picks one plot by zero-based position with ElementAtOrDefault, which gives null for an
        /// index below 0 or at or past the end instead of throwing. For example, with three plots,
        /// index 2 gives a handle to the last plot and index 3 gives 0. A null element also gives
        /// 0, so the caller cannot tell the two cases apart. Plots is read on each call, and unless
        /// it is a list, ElementAtOrDefault walks it from the start up to index.
        /// </summary>
        public static Int64 IPlotFactory_get_Plots1(ref Int64 instance, ref Int32 index)
        {
            global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory iplotfactory = InternalGetInstance(instance);
            IEnumerable<global::FENVITEC.IP.API.UI.LogPlot.IPlot> result = iplotfactory.Plots;
            global::FENVITEC.IP.API.UI.LogPlot.IPlot oneElt = result.ElementAtOrDefault(index);
            if (oneElt == null)
            {
                return 0;
            }
            return InternalGetHandle(oneElt);
        }

        /// <summary>
        /// A null ActivePlot gives 0. Otherwise the result is a new handle, different in value from
        /// any handle returned earlier for the same plot.
        /// </summary>
        public static Int64 IPlotFactory_get_ActivePlot(ref Int64 instance)
        {
            global::FENVITEC.IP.API.UI.LogPlot.IPlotFactory iplotfactory = InternalGetInstance(instance);
            global::FENVITEC.IP.API.UI.LogPlot.IPlot result = iplotfactory.ActivePlot;
            return InternalGetHandle(result);
        }
    }
}
