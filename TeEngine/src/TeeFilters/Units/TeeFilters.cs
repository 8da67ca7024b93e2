/*
 * Keeps a shared registry of image filter factories and converts colors between RGB and an HLS
 * scale where hue, luminance and saturation each run from 0 to 240. The static constructor runs
 * the class constructors of the units it depends on, registers Finalization, then registers the 21
 * built-in filter factories and installs RotateGradient as the canvas gradient-rotation callback.
 * ColorToHLS and HLSToColor wrap RGBToHLS and HLSToRGB, which do the arithmetic. HLSToRGB derives
 * two intermediate levels and gets each channel through ChannelFromHue and HueToChannel.
 * Finalization undoes the setup by clearing the callback and freeing the registry.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas;
using TeCanvas.Units;
using TeeConst.Units;
using System;
using System.Runtime.InteropServices;

namespace TeeFilters.Units
{
    public sealed class TeeFilters
    {
        /// <summary>
        /// Holds the registered factory objects in registration order; it is created on the first
        /// TeeRegisterFilters call, and Finalization frees it and sets it back to null.
        /// </summary>
        public static TList FilterClasses;

        static TeeFilters()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFilters).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            // Finalization is hooked in before any filter is registered, so the list created by
            // RegisterBuiltInFilters below is always paired with the code that frees it.
            Borland.Delphi.Units.System.AddFinalization(Finalization);
            RegisterBuiltInFilters();
        }

        /// <summary>
        /// Appends each given factory to FilterClasses and registers it as a class, skipping any
        /// factory already in the list, so repeated calls or duplicates within one call add nothing
        /// twice.
        /// </summary>
        public static void TeeRegisterFilters([In] params TTeeFilter.TeeFilterFactory[] FilterList)
        {
            if (FilterClasses == null)
            {
                FilterClasses = new TList();
            }

            int c = 0;
            int a;                  // loop counter
            // A null or empty FilterList gives -1 here, so the loop below is skipped and only the
            // list creation above takes effect.
            int b = (FilterList != null ? FilterList.Length : 0) - 1;      // max value
            a = c;

            if (b >= a)
            {
                // The bound becomes the item count, so the do-while visits indexes 0 through
                // count-1 and stops when the counter reaches the count.
                b++;
                do
                {
                    // The IndexOf check is what makes registration idempotent; for example,
                    // registering the built-in set a second time leaves the list unchanged.
                    if (FilterClasses.IndexOf(FilterList[a]) == -1)
                    {
                        FilterClasses.Add(FilterList[a]);
                        Classes.RegisterClass((ClassReference)FilterList[a]);
                    }
                    a++;
                }
                while (a != b);
            }
        }

        /// <summary>
        /// Removes each given factory from FilterClasses only; no call here undoes the
        /// Classes.RegisterClass made at registration. Nothing happens before any registration,
        /// because the list is still null then.
        /// </summary>
        public static void TeeUnRegisterFilters([In] params TTeeFilter.TeeFilterFactory[] FilterList)
        {
            if (FilterClasses != null)
            {
                int c = 0;
                int a = (FilterList != null ? FilterList.Length : 0) - 1;    // max
                int b = c;      // loop value
                if (a >= b)
                {
                    a++;
                    do
                    {
                        FilterClasses.Remove(FilterList[b]);
                        b++;
                    }
                    while (b != a);
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap of Width, Height size with Bitmap smoothly stretched into it
        /// </summary>
        internal static TBitmap SmoothBitmap(TBitmap Bitmap, int Width, int Height)
        {
            // The caller owns the returned bitmap and must free it; the source bitmap is only
            // read.
            TBitmap result = new TBitmap();
            TeCanvas.Units.TeCanvas.TeeSetBitmapSize(result, Width, Height);
            TeCanvas.Units.TeCanvas.SmoothStretch(Bitmap, result);
            return result;
        }

        public static void ColorToHLS(TColor Color, out ushort Hue, out ushort Luminance, out ushort Saturation)
        {
            // ColorToRGB turns a system color constant into its actual RGB value, so the byte
            // extraction below works on real channel values.
            Color = (TColor)Graphics.ColorToRGB(Color);
            TRGB COLOR;
            COLOR.Red = (byte)Windows.GetRValue((uint)(int)Color);
            COLOR.Green = (byte)Windows.GetGValue((uint)(int)Color);
            COLOR.Blue = (byte)Windows.GetBValue((uint)(int)Color);
            RGBToHLS(COLOR, out Hue, out Luminance, out Saturation);
        }

        /// <summary>
        /// Converts a color in the RGB color space to HLS values.
        /// </summary>
        /// <param name="Color">The RGB color value to convert.</param>
        /// <param name="Hue">Returns the converted hue value.</param>
        /// <param name="Luminance">Returns the converted luminance value.</param>
        /// <param name="Saturation">Returns the converted saturation value.</param>
        public static void RGBToHLS([In] TRGB Color, out ushort Hue, out ushort Luminance, out ushort Saturation)
        {
            ushort MaxColor;
            ushort MinColor;
            ushort Sum;
            float Diff;
            byte Red = Color.Red;
            byte Green = Color.Green;
            byte Blue = Color.Blue;
            // Picks the largest channel. On a tie, a later channel wins, but any of the tied
            // values is the same number.
            if (Red > Green)
            {
                if (Red > Blue) MaxColor = Red;
                else MaxColor = Blue;
            }
            else if (Green > Blue) MaxColor = Green;
            else MaxColor = Blue;
            float Delta;
            int RGBDiff;

            // Picks the smallest channel in the same way, so Max - Min is the spread used for
            // saturation and hue.
            if (Red < Green)
                if (Red < Blue)
                    MinColor = Red;
                else
                    MinColor = Blue;
            else
                if (Green < Blue)
                MinColor = Green;
            else
                MinColor = Blue;
            Sum = (ushort)(MaxColor + MinColor);
            // Luminance is (Max+Min)*240/510, with 255 added and the quotient floored so the
            // result is rounded once. For grey 128,128,128 the Sum is 256, so (61440+255)/510 =
            // 120.97, which floors to 120.
            Delta = (float)System.Math.Floor((Sum * 240 + 255) * 0.00196078431372549);
            if (MaxColor == MinColor)
            {
                // With all channels equal, hue has no meaning, so it is fixed at 160 and
                // saturation at 0; luminance still comes from Delta.
                Hue = 160;
                Luminance = (ushort)System.Math.Round(Delta);
                Saturation = 0;
            }
            else
            {
                // RGBDiff is at least 1 in this branch, so the reciprocal below is finite.
                RGBDiff = MaxColor - MinColor;

                // Max differs from Min here, so Sum lies in 1..509 and neither divisor can be
                // zero. The added Sum/2 or 255-Sum/2 rounds the quotient, which is then floored so
                // it is rounded only once.
                if (Delta <= 120f)
                    Diff = (float)System.Math.Floor((RGBDiff * 240 + Sum * 0.5) / Sum);
                else
                    Diff = (float)System.Math.Floor((RGBDiff * 240 + (255d - Sum * 0.5)) / (510 - Sum));
                float RedDelta, GreenDelta, BlueDelta;

                float Reciprocal = (float)(1d / RGBDiff);
                // Each delta measures how far a channel lies below the maximum, scaled so the full
                // spread equals 40 hue units (one sixth of 240), with half the spread added for
                // rounding.
                RedDelta = (float)(((MaxColor - Red) * 40d + RGBDiff * 0.5) * Reciprocal);
                GreenDelta = (float)(((MaxColor - Green) * 40d + RGBDiff * 0.5) * Reciprocal);
                BlueDelta = (float)(((MaxColor - Blue) * 40d + RGBDiff * 0.5) * Reciprocal);
                float HueValue;
                // Worked example for pure red 255,0,0: RedDelta is 0.5, GreenDelta and BlueDelta
                // are 40.5, so hue is 0; luminance is floor(61455/510) = 120 and saturation is
                // floor(61327.5/255) = 240. Pure green gives 80 and pure blue gives 160.
                if (Red == MaxColor) HueValue = BlueDelta - GreenDelta;
                else if (Green == MaxColor) HueValue = (float)(80d + RedDelta - BlueDelta);
                else HueValue = (float)(160d + GreenDelta - RedDelta);
                // Only one wrap is applied, which is enough because the sums above stay between
                // -40 and 280; a value of exactly 240 is kept.
                if (HueValue < 0f) HueValue = (float)(HueValue + 240d);
                else if (HueValue > 240f) HueValue = (float)(HueValue - 240d);
                Hue = (ushort)System.Math.Round(HueValue);
                Luminance = (ushort)System.Math.Round(Delta);
                Saturation = (ushort)System.Math.Round(Diff);
            }
        }
        public static TColor HLSToColor(ushort Hue, ushort Luminance, ushort Saturation)
        {
            TColor result;
            TRGB RGB;
            HLSToRGB(Hue, Luminance, Saturation, out RGB);
            result = (TColor)Windows.RGB(RGB.Red, RGB.Green, RGB.Blue);
            return result;
        }
        /// <summary>
        /// Caps values above 255 so rounding overshoot cannot wrap when cast to byte; values below
        /// zero pass through unchanged.
        /// </summary>
        internal static int ClampToByte([In]int Value)
        {
            int result;
            if (Value > 255) result = 255;
            else result = Value;
            return result;
        }

        /// <summary>
        /// Lum and Sat receive the two intermediate levels from HLSToRGB. On the 0..240 hue scale,
        /// the result ramps from Lum up to Sat over 0..40, stays at Sat over 40..120, ramps back
        /// down over 120..160 and stays at Lum above that. Each ramp divides by 40 via 0.025, and
        /// the added 20 rounds it.
        /// </summary>
        internal static int HueToChannel([In] float Lum, [In] float Sat, [In] float Hue)
        {
            int result;
            if (Hue < 40f) result = (int)System.Math.Round(Lum + (((Sat - Lum) * Hue + 20) * 0.025));
            else if (Hue < 120f) result = (int)System.Math.Round(Sat);
            else if (Hue < 160f) result = (int)System.Math.Round(Lum + (((Sat - Lum) * (160 - Hue) + 20) * 0.025));
            else result = (int)System.Math.Round(Lum);
            return result;
        }
        internal static int ChannelFromHue([In] ref MagicFactors MagicVars, float Hue)
        {
            // move hue to [0;240] range
            if (Hue < 0f) Hue = (float)(Hue + 240d);
            else if (Hue > 240f) Hue = (float)(Hue - 240d);
            // Rescales the 0..240 level to 0..255 by multiplying by 255 and dividing by 240,
            // adding 120 to round.
            int result = ClampToByte((int)System.Math.Round((HueToChannel(MagicVars.Magic1, MagicVars.Magic2, Hue) * 255 + 120d) * 0.004166666666666667));
            return result;
        }

        /// <summary>
        /// Converts HLS values to a color in the RGB color space.
        /// </summary>
        /// <param name="Hue">The hue value.</param>
        /// <param name="Luminance">The luminance value.</param>
        /// <param name="Saturation">The saturation value.</param>
        /// <param name="rgb">Returns the converted RGB color.</param> 
        public static void HLSToRGB(ushort Hue, ushort Luminance, ushort Saturation, out TRGB rgb)
        {
            MagicFactors MagicVars = new MagicFactors();
            // Zero saturation means grey, so one scaled luminance is copied to all three channels;
            // for example, luminance 240 gives 255.
            if (Saturation == 0)
            {
                rgb.Red = (byte)ClampToByte((int)System.Math.Round(((uint)(Luminance * 255)) * 0.004166666666666667));
                rgb.Green = rgb.Red;
                rgb.Blue = rgb.Green;
            }
            else
            {
                // Magic2 is the upper level. At luminance up to 120 it is L*(240+S)/240; above
                // that it is L+S-L*S/240, with 120 added before each division to round.
                if (Luminance <= 120)
                    MagicVars.Magic2 = (float)(((Luminance * (240 + Saturation)) + 120d) * 0.004166666666666667);
                else
                    MagicVars.Magic2 = (float)(Luminance + Saturation - ((Luminance * Saturation) + 120d) * 0.004166666666666667);
                // Magic1 mirrors Magic2 around the luminance. For hue 0, luminance 120 and
                // saturation 240, Magic2 is 240.5 and Magic1 is -0.5, which gives channels 255, 0
                // and 0. For the red channel, the scaled value lands near 255.5, and ClampToByte
                // keeps it at 255 whichever way it rounds.
                MagicVars.Magic1 = (float)(2 * Luminance - MagicVars.Magic2);
                // Red and blue sample the hue shifted by plus and minus 80 units; ChannelFromHue
                // wraps the shifted value back into 0..240.
                rgb.Red = (byte)ChannelFromHue(ref MagicVars, (float)(Hue + 80d));       // Hue + 120 degrees
                rgb.Green = (byte)ChannelFromHue(ref MagicVars, Hue);
                rgb.Blue = (byte)ChannelFromHue(ref MagicVars, (float)(Hue - 80d));       // Hue - 120 degrees
            }
        }
        /// <summary>
        /// Gets its angle from the gradient and rotates the bitmap in place. The filter is freed in
        /// finally, so it is released even if Apply throws.
        /// </summary>
        internal static void RotateGradient(TCustomTeeGradient Gradient, TBitmap ABitmap)
        {
            TRotateFilter filter = new TRotateFilter(null);
            try
            {
                filter.Angle = Gradient.Angle;
                filter.Apply(ABitmap);
            }
            finally
            {
                filter.Free();
            }
        }
        /// <summary>
        /// Converts the bitmap to grey in place. Any nonzero AMethod selects the gmEye method, and
        /// zero keeps the filter's default method.
        /// </summary>
        public static void TeeGrayScale(TBitmap ABitmap, bool Inverted, int AMethod)
        {
            TGrayScaleFilter filter = new TGrayScaleFilter(null);
            try
            {
                if (AMethod != 0) filter.Method = TGrayMethod.gmEye;
                filter.Apply(ABitmap);
            }
            finally
            {
                filter.Free();
            }
            // Inversion runs only after the grayscale filter has finished and been freed, so it
            // works on the grey image.
            if (Inverted)
                TTeeFilter.ApplyTo(TInvertFilter.InvertFilterFactory.Instance, ABitmap);
        }
        public static void Finalization()
        {
            // The callback is cleared before the list is freed, so the canvas no longer calls into
            // this unit once its registry is gone.
            TeCanvas.Units.TeCanvas.TeeGradientRotate = null;
            object TempObject;
            TempObject = TeeFilters.FilterClasses;
            // FreeAndNil takes an object by reference, so the list goes through an object-typed
            // temporary. The null it leaves is written back to FilterClasses.
            SysUtils.FreeAndNil(ref TempObject);
            TeeFilters.FilterClasses = TempObject as TList;
        }

        public static void RegisterBuiltInFilters()
        {
            // The array order is the order in which the factories appear in FilterClasses after
            // registration.
            TTeeFilter.TeeFilterFactory[] da = new TTeeFilter.TeeFilterFactory[21];
            da[0] = TInvertFilter.InvertFilterFactory.Instance;
            da[1] = TGrayScaleFilter.GrayScaleFilterFactory.Instance;
            da[2] = TMosaicFilter.MosaicFilterFactory.Instance;
            da[3] = TFlipFilter.FlipFilterFactory.Instance;
            da[4] = TReverseFilter.ReverseFilterFactory.Instance;
            da[5] = TBrightnessFilter.BrightnessFilterFactory.Instance;
            da[6] = TContrastFilter.ContrastFilterFactory.Instance;
            da[7] = TColorFilter.ColorFilterFactory.Instance;
            da[8] = THueLumSatFilter.HueLumSatFilterFactory.Instance;
            da[9] = TeCanvas.TBlurFilter.BlurFilterFactory.Instance;
            da[10] = TSharpenFilter.SharpenFilterFactory.Instance;
            da[11] = TGammaCorrectionFilter.GammaCorrectionFilterFactory.Instance;
            da[12] = TEmbossFilter.EmbossFilterFactory.Instance;
            da[13] = TSoftenFilter.SoftenFilterFactory.Instance;
            da[14] = TCropFilter.CropFilterFactory.Instance;
            da[15] = TResizeFilter.ResizeFilterFactory.Instance;
            da[16] = TRotateFilter.RotateFilterFactory.Instance;
            da[17] = TMirrorFilter.MirrorFilterFactory.Instance;
            da[18] = TTileFilter.TileFilterFactory.Instance;
            da[19] = TBevelFilter.BevelFilterFactory.Instance;
            da[20] = TZoomFilter.ZoomFilterFactory.Instance;

            TeeRegisterFilters(da);

            // Installs RotateGradient as the canvas callback for rotating gradients. Calling this
            // method again reassigns the callback, while TeeRegisterFilters skips the factories
            // already present.
            TeCanvas.Units.TeCanvas.TeeGradientRotate = new TGradientRotate(RotateGradient);
        }
    }
}
