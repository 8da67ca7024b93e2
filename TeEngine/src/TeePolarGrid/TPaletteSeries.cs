/*
 * Re-publishes the palette settings of TeeSurfa.TCustom3DPaletteSeries so that design-time tools
 * list them. Every property here hides the inherited one with new, marks it browsable and passes
 * get and set straight to base, with no checks or conversions. The class holds no state of its
 * own, so every value lives in the base series.
 */
namespace TeePolarGrid
{
   using System.ComponentModel;
   using System.Runtime.InteropServices;
   using TeeSurfa;

   using TColor = Borland.Vcl.TColor;

   /// <summary>
   /// The properties use new rather than override, so code holding a TCustom3DPaletteSeries
   /// reference calls the base members directly. Only access typed as TPaletteSeries goes through
   /// these wrappers, and both paths read and write the same stored value.
   /// </summary>
   internal class TPaletteSeries : TeeSurfa.TCustom3DPaletteSeries
   {
      //Constructor
      public TPaletteSeries(System.ComponentModel.Component AOwner)
         : base(AOwner)
      {
      }

      /// <summary>
      /// DefaultValue only tells designers and serializers which value counts as unchanged; it does
      /// not assign anything, so the real starting value comes from the base.
      /// </summary>
      [DefaultValue(536870911)]
      [Browsable(true)]
      public new TColor MidColor
      {
         get
         {
            TColor result = base.MidColor;
            return result;
         }

         // The In attribute targets the setter's value parameter; it matters only for interop
         // marshaling and changes nothing for ordinary managed calls.
         [param: In]
         set
         {
            base.MidColor = value;
         }
      } // MidColor

      [DefaultValue(1)]
      [Browsable(true)]
      public new int LegendEvery
      {
         get
         {
            int result = base.LegendEvery;
            return result;
         }

         [param: In]
         set
         {
            base.LegendEvery = value;
         }
      } // LegendEvery

      /// <summary>
      /// PaletteMin and PaletteStep carry no DefaultValue, so this class gives designers no value
      /// to compare them against.
      /// </summary>
      [Browsable(true)]
      public new double PaletteMin
      {
         get
         {
            double result = base.PaletteMin;
            return result;
         }

         [param: In]
         set
         {
            base.PaletteMin = value;
         }
      } // PaletteMin

      [Browsable(true)]
      public new double PaletteStep
      {
         get
         {
            double result = base.PaletteStep;
            return result;
         }

         [param: In]
         set
         {
            base.PaletteStep = value;
         }
      } // PaletteStep

      /// <summary>
      /// Any int, including zero or a negative count, reaches the base setter unchanged, since no
      /// check is made here.
      /// </summary>
      [DefaultValue(32)]
      [Browsable(true)]
      public new int PaletteSteps
      {
         get
         {
            int result = base.PaletteSteps;
            return result;
         }

         [param: In]
         set
         {
            base.PaletteSteps = value;
         }
      } // PaletteSteps

      [DefaultValue((short)0)]
      [Browsable(true)]
      public new TTeePaletteStyle PaletteStyle
      {
         get
         {
            TTeePaletteStyle result = base.PaletteStyle;
            return result;
         }

         [param: In]
         set
         {
            base.PaletteStyle = value;
         }
      } // PaletteStyle

      /// <summary>
      /// StartColor, MidColor and EndColor use TColor through the alias declared at the top, which
      /// is the same type the base properties take.
      /// </summary>
      [DefaultValue(8388608)]
      [Browsable(true)]
      public new TColor StartColor
      {
         get
         {
            TColor result = base.StartColor;
            return result;
         }

         [param: In]
         set
         {
            base.StartColor = value;
         }
      } // StartColor

      [DefaultValue((short)(-1))]
      [Browsable(true)]
      public new bool UseColorRange
      {
         get
         {
            bool result = base.UseColorRange;
            return result;
         }

         [param: In]
         set
         {
            base.UseColorRange = value;
         }
      } // UseColorRange

      [DefaultValue((short)0)]
      [Browsable(true)]
      public new bool UsePalette
      {
         get
         {
            bool result = base.UsePalette;
            return result;
         }

         [param: In]
         set
         {
            base.UsePalette = value;
         }
      } // UsePalette

      [DefaultValue((short)0)]
      [Browsable(true)]
      public new bool UsePaletteMin
      {
         get
         {
            bool result = base.UsePaletteMin;
            return result;
         }

         [param: In]
         set
         {
            base.UsePaletteMin = value;
         }
      } // UsePaletteMin

      [DefaultValue(16777215)]
      [Browsable(true)]
      public new TColor EndColor
      {
         get
         {
            TColor result = base.EndColor;
            return result;
         }

         [param: In]
         set
         {
            base.EndColor = value;
         }
      } // EndColor
   }; //TPaletteSeries
}
