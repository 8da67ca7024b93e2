/*
 * Holds a start, end and step as floats and derives how many evenly spaced points the range spans.
 * Both constructors only assign the three fields, and the setters change them without any checks,
 * so count always reflects the current values.
 */
namespace com.ixtevio {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public class NumericRange : INumericRange {
   [Description("Custom constructor.")]
   public NumericRange(float start, float end, float delta) {
      _start = start;
      _end = end;
      _delta = delta;
   }

   [Description("Default constructor.")]
   public NumericRange() {
      _start = 0.0f;
      _end = 0.0f;
      _delta = 0.0f;
   }

   [Description("The starting number in the ordered set.\n")]
   public new virtual float start {
      get { return _start; }
      set { _start = value; }
   }

   [Description("The ending number in the ordered set.\n")]
   public new virtual float end {
      get { return _end; }
      set { _end = value; }
   }

   [Description("The delta of in the ordered set.\n")]
   public new virtual float delta {
      get { return _delta; }
      set { _delta = value; }
   }

   [Description("The total number of points represented.\n")]
   public new virtual float count {
      // This computes in double and rounds to the nearest whole number, with ties going to even.
      // For example, start 0, end 1 and delta 0.25 give 1/0.25 + 1 = 5. A delta of 0, as the
      // default constructor leaves it, divides by zero and yields infinity or NaN instead of
      // throwing.
      get { return (float)Math.Round(((double)_end - (double)_start) / _delta + 1.0); }
   }


   private float _start;
   private float _end;
   private float _delta;
}


}
