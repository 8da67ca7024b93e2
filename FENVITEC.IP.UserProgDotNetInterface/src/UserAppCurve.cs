/*
 * Presents one curve of a group input as an IUserAppCurve by forwarding every member to the
 * IIntPetEx proxy. The curve id and array sizes come from the IGroupCurveInput, while _order is
 * passed as the curve index to the numeric data calls, with isInputCurve set to true. Values cross
 * the proxy as double; they are narrowed to float on read and widened back to double on write.
 */
namespace FENVITEC.IP.UserProgDotNetInterface
{
    using API;

    public class UserAppCurve : IUserAppCurve
    {
        private readonly IGroupCurveInput _groupCurveInput;
        private readonly IIntPetEx _proxy;
        /// <summary>
        /// Position of the curve within its group. It is passed as curveIndex to the data calls and
        /// also used as the index for ExpectedUnit and IsSelected.
        /// </summary>
        private readonly int _order;

        public UserAppCurve(IIntPetEx proxy, int order, IGroupCurveInput groupCurveInput)
        {
            _proxy = proxy;
            _order = order;
            _groupCurveInput = groupCurveInput;
        }

        #region IUserAppCurve

        public int CurveId
        {
            get {return _groupCurveInput.CurveId;}
        }

        public string Name
        {
            // Name, Units and Comments read curve text attributes 1, 2 and 3 of the curve id;
            // Save_Comments writes attribute 3, the same one Comments reads.
            get {return _proxy.GetCurveText(CurveId, 1);}
        }

        public string Units
        {
            get { return _proxy.GetCurveText(CurveId, 2); }
        }

        public string Comments
        {
            get { return _proxy.GetCurveText(CurveId, 3); }
        }

        public IUnit SourceUnit
        {
            get { return _proxy.GetUnit(CurveId); }
        }

        public IUnit ExpectedUnit
        {
            get { return _proxy.GetExpectedUnit(_order, true); }
        }

        public bool IsSelected
        {
            // The curve counts as selected only when the text equals bool.TrueString, "True",
            // exactly; "true", an empty string or null all give false.
            get { return _proxy.GetText(3, _order, "") == bool.TrueString; }
        }

        public int Array_MaxX
        {
            get { return _groupCurveInput.MaxX; }
        }

        public int Array_MaxY
        {
            get { return _groupCurveInput.MaxY; }
        }

        public float Value(int index)
        {
            // Casting the proxy's double to float rounds it to single precision; for example, 0.1
            // comes back as 0.100000001490116.
            return (float)_proxy.GetCurveData(CurveId, _order, index, true);
        }

        public float Array(int index, int xVal, int yVal)
        {
            return (float)_proxy.GetCurveData(CurveId, _order, index, xVal, yVal, true);
        }

        public double[] Array_XValues(int index, int yVal)
        {
            return _proxy.GetXValues(CurveId, _order, index, yVal);
        }

        public string Text(int index)
        {
            // Text values are addressed by curve id and depth index alone; _order is not passed to
            // the text calls.
            return _proxy.GetTextCurveValue(CurveId, index);
        }

        public string Array_Text(int index, int xVal, int yVal)
        {
            return _proxy.GetTextCurveValue(CurveId, index, xVal, yVal);
        }

        public void Save_Comments(string newValue)
        {
            _proxy.SetCurveText(CurveId, 3, newValue);
        }

        public string Get_Attribute(string attributeName)
        {
            // Object type 2 selects curve text in IIntPetEx.GetText, with the curve id as the
            // index.
            return _proxy.GetText(2, CurveId, attributeName);
        }

        public void Set_Attribute(string attributeName, string newValue)
        {
            _proxy.SetText(2, CurveId, attributeName, newValue);
        }

        public void Save(int index, float value)
        {
            _proxy.SetCurveData(CurveId, _order, index, value, true);
        }

        public void Save_Array(int index, int xVal, int yVal, float value)
        {
            _proxy.SetCurveData(CurveId, _order, index, value, xVal, yVal, true);
        }

        public void Save_Text(int index, string value)
        {
            _proxy.SetTextCurveValue(CurveId, index, value);
        }

        public void Save_Array_Text(int index, int xVal, int yVal, string value)
        {
            _proxy.SetTextCurveValue(CurveId, index, value, xVal, yVal);
        }

        #endregion
    }
}
