using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.MontageBuilder.Units;
using FENVITEC.IP.MontageBuilder.UI;

namespace FENVITEC.IP.MontageBuilder
{
    /// <summary>
    /// Summary description for BaseTool.
    /// </summary>
	[Borland.Delphi.TUnitName("FENVITEC.IP.MontageBuilder.Controller")]
	public abstract class BaseTool : ITool
    {
        #region Fields
        /// <summary>
        /// Controller that owns the main form and command manager; never null, the constructor
        /// checks it.
        /// </summary>
        private TController FEnvironment;

        /// <summary>
        /// Last mouse position in client pixels for box selection; Point.Empty means no frame is
        /// drawn.
        /// </summary>
        protected Point lastMousePos;
        #endregion Fields

        #region Constructor/Destructor
    public BaseTool(TController env)
    {
      if (env == null) throw new ArgumentNullException();
      FEnvironment = env;
    }
        #endregion

        #region fields read/write
    [Browsable(false)]
    public TController Environment { get { return FEnvironment; } }

    /// Summary
    ///   Return active drawing window (TFormDrawing). call it only if drawing window exists.
    public TDrawingWorkSpace DrawingWorkSpace()
    {
      // Goes through the active drawing form without a check, so it fails when no drawing window
      // is open.
      return Environment.MainForm.ActiveDrawingForm.DrawingWorkSpace;
    }

        #endregion

        #region Event handlers

        #endregion

        #region Public Method
        #endregion

        #region Protected Method
        #endregion Protected Method

        #region Private Method
        #endregion Private Method

        #region Interface Method
        // Summary
        //   Responds Mouse move events.
        public abstract void MouseMove(MouseEventArgs e);
 
        /// Summary
        ///   Responds Mouse up events.
        public abstract void MouseUp(MouseEventArgs e);

        /// Summary
        ///   Responds Mouse wheel events.
        public abstract void MouseWheel(MouseEventArgs e);
        /// Summary
        ///   Responds Mouse down events.
        public abstract void MouseDown(MouseEventArgs e);
 

        #endregion Interface Method
    }
}
