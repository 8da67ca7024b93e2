/*
 * Fades a chart in or out by blending a solid-colored bitmap with the chart canvas's bitmap on a
 * timer and drawing the result over the chart. Start creates the timer on first use, resets
 * progress to 0 and enables a 1 ms tick. Each DoTimer tick blends and draws, then advances
 * progress by Speed until it reaches 100. After the frame drawn at 100, DoTimer calls Stop, which
 * disables the timer and raises OnStop. A nested info class names the editor and descriptions and
 * creates tool instances.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
namespace TeeFaderTool
{
    /// <summary>This is the actual tool. It fades the chart in or out.</summary>
    [Borland.Delphi.TUnitName("TeeFaderTool")]
    public class TFaderTool : TeEngine.TTeeCustomTool
    {
        /// <summary>
        /// Describes the fader tool to the tool framework: its editor class name, its texts, and
        /// how to create an instance.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class FaderToolInfo : TeEngine.TTeeCustomTool.TeeTool
        {
            protected internal override string GetEditorClass()
            {
                string Result = "TFaderEditor";
                return Result;
            }

            
            public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                System.Object Result = new TFaderTool(AOwner);
                return Result;
            }

            
            public override string Description()
            {
                string Result = TeeProCo.Units.TeeProCo.TeeMsg_Fader;
                return Result;
            }

            
            public override string LongDescription()
            {
                string Result = TeeProCo.Units.TeeProCo.TeeMsg_FaderDesc;
                return Result;
            }

            public FaderToolInfo() : base()
            {
                // Links this descriptor to TFaderTool, so instances it reports are of that type.
                FInstanceTypeHandle = typeof(TFaderTool).TypeHandle;
                FClassParent = TeEngine.TTeeCustomTool.TeeTool.BaseToolClass;
            }

            static FaderToolInfo()
            {
                // Keeps one descriptor instance, then forces TFaderTool's static constructor to
                // run.
                ctp = new FaderToolInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFaderTool).TypeHandle);
            }
        }

        /// <summary>
        /// Created lazily by Start and reused by later calls, so Stop must not run before Start has
        /// created it.
        /// </summary>
        private TTimer ITimer;
        /// <summary>
        /// Off-screen bitmap filled with Color and blended with the chart; reused while the chart
        /// bitmap keeps its size.
        /// </summary>
        private TBitmap IDest;
        /// <summary>
        /// Fade progress from 0 to 100, reset by Start and raised by Speed on each tick.
        /// </summary>
        private double ITransp;
        /// <summary>
        /// True from Start until the tick that ends the one-off InitialDelay pause.
        /// </summary>
        private bool IInitial;
        private bool Disposed_;
        
        internal void DoTimer(object Sender)
        {
            // Holds further ticks while this frame is blended and drawn; re-enabled at the end
            // only if the fade continues.
            ITimer.Enabled = false;
            TBitmap tmp = (ParentChart.Canvas as TeCanvas.TTeeCanvas3D).Bitmap;
            // Rebuilds the 24-bit buffer only when the chart bitmap's size has changed.
            if ((IDest == null) || ((TGraphic)IDest).Width != ((TGraphic)tmp).Width || ((TGraphic)IDest).Height != ((TGraphic)tmp).Height)
            {
                ((TGraphic)IDest).Free();
                IDest = new TBitmap();
                IDest.PixelFormat = TPixelFormat.pf24bit;
                TeCanvas.Units.TeCanvas.TeeSetBitmapSize(IDest, ((TGraphic)tmp).Width, ((TGraphic)tmp).Height);
            }
            IDest.Canvas.Brush.Color = Color;
            IDest.Canvas.FillRect(new TRect(0, 0, ((TGraphic)IDest).Width, ((TGraphic)IDest).Height));
            double tmp_Value;
            // Fade-in passes 100 minus progress, so the blend amount runs from 100 down to 0,
            // while fade-out runs from 0 up to 100.
            if (Style == TFaderStyle.fsFadeIn)
                tmp_Value = 100.0F - ITransp;
            else
                tmp_Value = ITransp;
            TeCanvas.Units.TeCanvas.TeeBlendBitmaps(tmp_Value, tmp, IDest, new TPoint(0, 0));
            ParentChart.Canvas.Draw(0, 0, IDest);
            // With Speed 3, progress goes 0, 3, ..., 99, then clamps to 100; the frame at 100 is
            // drawn, and the next check calls Stop, giving 35 frames in all.
            if (ITransp < 100.0F)
            {
                if ((double)(ITransp + Speed) < 100.0F)
                    ITransp = ITransp + Speed;
                else
                    ITransp = 100.0;
                // Start leaves the interval at 1, so the first tick switches it to InitialDelay
                // (at least 1). The next tick finds it not equal to 1, clears IInitial and returns
                // to 1 ms ticks.
                if (IInitial)
                {
                    if (ITimer.Interval == 1)
                        ITimer.Interval = (uint)Borland.Vcl.Units.Math.Max(1, InitialDelay);
                    else
                    {
                        IInitial = false;
                        ITimer.Interval = 1;
                    }
                }
                ITimer.Enabled = true;
            }
            else
                Stop();
        }
        
        /// <summary>
        /// Defaults: color 0, fade in, 100 ms initial delay and a step of 3 per tick.
        /// </summary>
        public TFaderTool(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            FColor = (Borland.Vcl.TColor)0;
            FStyle = TFaderStyle.fsFadeIn;
            FDelay = 100;
            FSpeed = 3.0F;
        }
        
        ///<summary>Release internal object's memory. (Timer and Bitmap).</summary>
        public override void Dispose()
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!Disposed_)
            {
                ITimer.Free();
                ((TGraphic)IDest).Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>Call this method to start the fading effect.</summary>
        public void Start()
        {
            if (ITimer == null)
            {
                ITimer = new TTimer(this);
                ITimer.Enabled = false;
                ITimer.OnTimer = new TNotifyEvent((Sender) => DoTimer(Sender));
            }
            // Restarting mid-fade resets progress and the initial pause rather than continuing.
            ITransp = 0;
            IInitial = true;
            ITimer.Interval = 1;
            ITimer.Enabled = true;
        }
        
        /// <summary>Call this method to stop the fading effect.</summary>
        public void Stop()
        {
            ITimer.Enabled = false;
            if (FOnStop != null)
                FOnStop(this);
        }
        
        static TFaderTool()
        {
            // Ensures the unit class's static constructor has run before this type is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFaderTool.Units.TeeFaderTool).TypeHandle);
        }
        
        private Borland.Vcl.TColor FColor;
        /// <summary>The color the tool blends with the chart for the fading effect.</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((int)0)]
        public Borland.Vcl.TColor Color
        {
            get
            {
                Borland.Vcl.TColor Result = FColor;
                return Result;
            }
            set
            {
                FColor = value;
            }
        }
        
        /// <summary>
        /// Milliseconds between the first and second frames, applied once per Start.
        /// </summary>
        private int FDelay;
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((int)100)]
        public int InitialDelay
        {
            get
            {
                int Result = FDelay;
                return Result;
            }
            set
            {
                FDelay = value;
            }
        }
        
        /// <summary>
        /// Progress added per tick; larger values shorten the fade.
        /// </summary>
        private double FSpeed;
        [System.ComponentModel.Browsable(true)]
        public double Speed
        {
            get
            {
                double Result = FSpeed;
                return Result;
            }
            set
            {
                FSpeed = value;
            }
        }
        
        private TFaderStyle FStyle;
        /// <summary>Chooses whether the chart fades in or fades out.</summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
        public TFaderStyle Style
        {
            get
            {
                TFaderStyle Result = FStyle;
                return Result;
            }
            set
            {
                FStyle = value;
            }
        }
        
        private TNotifyEvent FOnStop;
        /// <summary>
        /// Only one handler is held: adding replaces any existing handler, and removing clears it
        /// regardless of which handler is passed.
        /// </summary>
        public event TNotifyEvent OnStop
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnStop(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                set_OnStop(null);
            }
        }
        
        /// <summary>
        /// Synchronized, so reads and writes of the handler lock on this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnStop()
        {
            TNotifyEvent Result = FOnStop;
            return Result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnStop(TNotifyEvent Value)
        {
            FOnStop = Value;
        }
    }
}
