/*
 * Defines a chart brush for grid bands that adds a gradient and a transparency level to the
 * inherited brush and exposes its back color with a declared default. The gradient is created in
 * the constructor with the brush's change handler and freed in Destroy. Assign copies the gradient
 * and transparency from another band brush, then the base copies the rest.
 */
using System.ComponentModel;
using Borland.Vcl;
using TeCanvas;

namespace TeeTools
{
    internal class TTeeCanvas3DAccess : TTeeCanvas3D
    {
    }

    public class TGridBandBrush : TChartBrush
    {
        /// <summary>
        /// Declared as the DefaultValue of BackColor, so a back color equal to it counts as
        /// unchanged.
        /// </summary>
        private const int DefaultBackColor = 536870911;

        internal TTeeTransparency FTransp;

        /// <summary>
        /// Copies Value into the owned gradient rather than replacing the reference.
        /// </summary>
        internal void SetGradient([System.Runtime.InteropServices.In] TTeeGradient Value)
        {
            FGradient.Assign(Value);
        }

        /// <summary>
        /// Calls Changed only when the value differs.
        /// </summary>
        internal void SetTransp([System.Runtime.InteropServices.In] TTeeTransparency Value)
        {
            if (FTransp != Value)
            {
                FTransp = Value;
                Changed();
            }
        }

        public TGridBandBrush(TNotifyEvent OnChangeEvent) : base(OnChangeEvent)
        {
            BackColor = (TColor)DefaultBackColor;
            FGradient = new TTeeGradient(OnChangeEvent);
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                Borland.Delphi.TObjectHelper.Free(FGradient);
                base.Destroy();
                Disposed_ = true;
            }
        }

        public override void Assign(System.MarshalByRefObject Source)
        {
            if (Source is TGridBandBrush)
            {
                TGridBandBrush tmpSource = Source as TGridBandBrush;
                Gradient = tmpSource.Gradient;
                // The field is set directly, so no change notice is raised here for the
                // transparency.
                FTransp = tmpSource.FTransp;
            }
            base.Assign(Source);
        }

        [DefaultValue(DefaultBackColor)]
        [Browsable(true)]
        public new TColor BackColor
        {
            get
            {
                return base.BackColor;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                base.BackColor = value;
            }
        }

        [Browsable(true)]
        public TTeeGradient Gradient
        {
            get
            {
                return FGradient;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetGradient(value);
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public TTeeTransparency Transparency
        {
            get
            {
                return FTransp;
            }
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetTransp(value);
            }
        }
    }
}
