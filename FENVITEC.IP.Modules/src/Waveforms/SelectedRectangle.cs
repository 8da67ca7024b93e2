/*
 * SelectedRectangle holds the state of a rectangular selection on a log plot track: edit mode and
 * modifier, curve mode, depth range, the mouse-down and mouse-up pixel coordinates, slowness
 * bounds, and the curves and output curves it covers. .NET callers get the backing lists directly,
 * while the COM interface exposes them through indexable wrappers. Pixel conversion and plot
 * refresh both go through Track, so Track must be assigned before either is called.
 * ThreadingArguments bundles a reflected method, its target instance and its arguments with an
 * AutoResetEvent and a Result slot.
 */
namespace FENVITEC.IP.Modules.Waveforms
{
   using System;
   using System.Collections.Generic;

   using FENVITEC.IP.API;
   using FENVITEC.IP.API.UI.LogPlot;

   [System.Runtime.InteropServices.ComVisible(true)]
   [System.Runtime.InteropServices.ComDefaultInterface(typeof(FENVITEC.IP.Modules.Waveforms.ISelectedRectangle))]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class SelectedRectangle : ISelectedRectangle
   {
      private int editMode;
      private int editModeModifier;
      private String curveMode = "";
      private ITrack track;

      private double topDepth,
                  bottomDepth;

      private int mouseDownX,
                  mouseUpX,
                  mouseDownY,
                  mouseUpY;

      private double _slowMin;
      private double _slowMax;

      /// <summary>
      /// Both lists are created once here and have no setter, so the list instances never change;
      /// callers change their contents instead.
      /// </summary>
      private List<ICurve> curves = new List<ICurve>();
      private List<IOutputCurve> outputCurves = new List<IOutputCurve>();

      public int EditMode
      {
         get { return editMode; }
         set { editMode = value; }
      }

      public int EditModeModifier
      {
         get { return editModeModifier; }
         set { editModeModifier = value; }
      }

      public String CurveMode
      {
         get { return curveMode; }
         set { curveMode = value; }
      }
      public ITrack Track
      {
         get { return track; }
         set { track = value; }
      }
      public double TopDepth
      {
         get { return topDepth; }
         set { topDepth = value; }
      }

      public double BottomDepth
      {
         get { return bottomDepth; }
         set { bottomDepth = value; }
      }
      public int MouseDownX
      {
         get { return mouseDownX; }
         set { mouseDownX = value; }
      }

      public int MouseUpX
      {
         get { return mouseUpX; }
         set { mouseUpX = value; }
      }

      public int MouseDownY
      {
         get { return mouseDownY; }
         set { mouseDownY = value; }
      }

      public int MouseUpY
      {
         get { return mouseUpY; }
         set { mouseUpY = value; }
      }
      public double SlowMin
      {
         get { return _slowMin; }
         set { _slowMin = value; }
      }

      public double SlowMax
      {
         get { return _slowMax; }
         set { _slowMax = value; }
      }

      /// <summary>
      /// Returns the backing list itself, so adding or removing through it changes the selection's
      /// curves.
      /// </summary>
      public IList<ICurve> Curves
      {
         get { return curves; }
      }

      /// <summary>
      /// Each access builds a new IndexableCurves over the curves field rather than caching one.
      /// </summary>
      IIndexableCurves ISelectedRectangle.Curves
      {
         get { return new IndexableCurves(curves); }
      }

      public IList<IOutputCurve> OutputCurves
      {
         get { return outputCurves; }
      }

      IIndexableOutputCurves ISelectedRectangle.OutputCurves
      {
         get { return new IndexableOutputCurves(outputCurves); }
      }

      /// <summary>
      /// Track must be set first; the track does the conversion for the given curve.
      /// </summary>
      public double PixelValueToTrackScale(int pixelValue, ICurve curve)
      {
         return track.PixelValueToScale(pixelValue, curve);
      }

      /// <summary>
      /// Needs both Track and its ParentPlot to be set.
      /// </summary>
      public void RefreshPlot()
      {
         track.ParentPlot.RefreshPlot();
      }
   }

   public class ThreadingArguments : IDisposable
   {
      public System.Reflection.MethodInfo Method;
      public object IPEventInst;
      public object[] Parameters;

      /// <summary>
      /// Created unsignaled in the constructor, so a wait on it blocks until Set is called.
      /// </summary>
      public System.Threading.AutoResetEvent ResetEvent;
      public object Result;

      public ThreadingArguments(System.Reflection.MethodInfo method, object ipEventInst, object[] parameters)
      {
         this.Method = method;
         this.IPEventInst = ipEventInst;
         this.Parameters = parameters;
         this.ResetEvent = new System.Threading.AutoResetEvent(false);
      }

      #region IDisposable Members

      /// <summary>
      /// Releases the event's wait handle and clears the field, so the event cannot be waited on
      /// afterwards.
      /// </summary>
      public void Dispose()
      {
         this.ResetEvent.Dispose();
         this.ResetEvent = null;
      }

      #endregion
   }
}
