/*
 * Holds a numeric step value with its unit, plus a numerator and a denominator, each with its own
 * Specified flag. Nothing here links a flag to its number or divides one number by the other, so a
 * reader must check NumeratorSpecified or DenominatorSpecified before relying on Numerator or
 * Denominator. The only constructor takes all six values, and ToString lists them for display.
 */
using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    [Serializable]
    public class StepIncrement
    {
        public StepIncrement(double numerator, bool numeratorSpecified, double denominator, bool denominatorSpecified, double value, string unit)
        {
            Numerator = numerator;
            NumeratorSpecified = numeratorSpecified;
            Denominator = denominator;
            DenominatorSpecified = denominatorSpecified;
            Value = value;
            Unit = unit;
        }

        public double Numerator
        { 
            get; set;
        }

        public bool NumeratorSpecified
        { 
            get; set;
        }

        public double Denominator
        { 
            get; set;
        }

        public bool DenominatorSpecified
        { 
            get; set;
        }

        public double Value
        { 
            get; set;
        }

        public string Unit
        { 
            get; set;
        }

        public override string ToString()
        {
            return string.Format("Value:{0}, Unit:{1}, Numerator:{2}, NumeratorSpecified:{3}, Denominator:{4}, DenominatorSpecified:{5}", Value, Unit, Numerator, NumeratorSpecified, Denominator, DenominatorSpecified);
        }
    }
}
