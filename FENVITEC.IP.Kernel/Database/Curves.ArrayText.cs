using FENVITEC.IP.API;

namespace FENVITEC.IP.Kernel.Database
{
    public partial class CurveDataIterator : IArrayCurveStringValueAccessor
    {
        public IArrayCurveStringValueAccessor ArrayValueByCurveAsString
        {
            get { return this; }
        }

        /// <summary>A text curve holds one text a depth, as its first column of its first row; other curves hold numbers.</summary>
        string IArrayCurveStringValueAccessor.this[ICurve curve, int x, int y]
        {
            get
            {
                return CheckCurve(curve).Texts != null ? (x == 1 && y == 1 ? ValueByCurveAsString[curve] : "")
                    : this.get_ArrayValueByCurveAsString(curve, x, y);
            }
            set
            {
                if (CheckCurve(curve).Texts == null)
                    this.set_ArrayValueByCurveAsString(curve, x, y, value);
                else if (x == 1 && y == 1)
                    ValueByCurveAsString[curve] = value;
            }
        }
    }
}
