/*
 * Lets a running user program read and write the data of one well. Each call first finds its curve
 * by number. Single numeric values go straight through the curve, while array and text values go
 * through one shared curve-data iterator. That iterator is moved to the curve's own set and depth
 * before every access. Overloads that take a curve index or input flag drop those arguments and
 * forward to the simpler form. Output parameters collect in a dictionary, text calls dispatch on
 * an object-type number, and UserAppUnit wraps catalogue units, with null for no unit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FENVITEC.IP.API;
using FENVITEC.IP.UserProgDotNetInterface;

namespace FENVITEC.IP.UserApps
{
    /// <summary>
    /// The program's side of IIntPetEx: what a running user program reads and writes. Curves are
    /// found by their number (ID) in the well, depth indexes are samples of the run's curve set, and
    /// array columns and rows count from 1. Text objects: 0 the well, 1 a logging run, 2 a curve,
    /// 3 whether input curve number index is chosen ("True"/"False").
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class UserAppProxy : IIntPetEx
    {
        /// <summary>
        /// Object-type numbers for GetText and SetText; SetText has no case for InputChosenText, so
        /// that one can only be read.
        /// </summary>
        private const int WellText = 0;
        private const int LogText = 1;
        private const int CurveText = 2;
        private const int InputChosenText = 3;

        private readonly UserApp userApp;
        private readonly IWell well;
        /// <summary>
        /// A single iterator serves every call, so its reference set and index are whatever the
        /// last At call left; no position carries over between calls.
        /// </summary>
        private readonly ICurveDataIterator iterator;

        public UserAppProxy(UserApp userApp, IWell well, ICurveSet curveSet, IZoneSet zoneSet)
        {
            this.userApp = userApp;
            this.well = well;
            UserAppZoneSet = zoneSet;
            // The iterator starts on the run's curve set; At replaces that set with the curve's
            // own set before each use.
            iterator = well.GetCurveDataIterator();
            iterator.SetReferenceCurveSet(curveSet);
        }

        /// <summary>The output parameters that the program set, by number.</summary>
        public IDictionary<int, double> NumericParameters { get; } = new Dictionary<int, double>();

        public IZoneSet UserAppZoneSet { get; }

        private ICurve Curve(int curveId)
        {
            // FindCurveByNumber can return null, so every accessor turns a missing number into the
            // same ArgumentException instead of a null dereference.
            var curve = well.FindCurveByNumber(curveId);
            if (curve == null)
                throw new ArgumentException("The well has no curve number " + curveId + ".", "curveId");
            return curve;
        }

        /// <summary>The iterator, standing on depthIndex of the curve's set.</summary>
        private ICurveDataIterator At(ICurve curve, int depthIndex)
        {
            // The reference set is chosen before the index, so depthIndex is taken as a sample of
            // that curve's own set rather than of the run's set.
            iterator.SetReferenceCurveSet(curve.CurveSet);
            iterator.SetIndexDirectly(depthIndex);
            return iterator;
        }

        public double GetCurveData(int curveId, int depthIndex)
        {
            return Curve(curveId).Value(depthIndex);
        }

        public void SetCurveData(int curveId, int depthIndex, double value)
        {
            Curve(curveId).SetValue(value, depthIndex);
        }

        /// <summary>
        /// curveIndex and isInputCurve are not used; the curve number alone picks the curve.
        /// </summary>
        public double GetCurveData(int curveId, int curveIndex, int depthIndex, bool isInputCurve = false)
        {
            return GetCurveData(curveId, depthIndex);
        }

        public void SetCurveData(int curveId, int curveIndex, int depthIndex, double value, bool isInputCurve = false)
        {
            SetCurveData(curveId, depthIndex, value);
        }

        public double GetCurveData(int curveId, int depthIndex, int xDimension, int yDimension)
        {
            var curve = Curve(curveId);
            // xDimension is the column and yDimension the row, both counted from 1.
            return At(curve, depthIndex).ArrayValueByCurve[curve, xDimension, yDimension];
        }

        public void SetCurveData(int curveId, int depthIndex, double value, int xDimension, int yDimension)
        {
            var curve = Curve(curveId);
            At(curve, depthIndex).ArrayValueByCurve[curve, xDimension, yDimension] = value;
        }

        public double GetCurveData(int curveId, int curveIndex, int depthIndex, int xDimension, int yDimension, bool isInputCurve = false)
        {
            return GetCurveData(curveId, depthIndex, xDimension, yDimension);
        }

        public void SetCurveData(int curveId, int curveIndex, int depthIndex, double value, int xDimension, int yDimension, bool isInputCurve = false)
        {
            SetCurveData(curveId, depthIndex, value, xDimension, yDimension);
        }

        public double[] GetXValues(int curveId, int curveIndex, int depthIndex, int yDimension = 1)
        {
            var curve = Curve(curveId);
            // curveIndex is ignored here too; the depth is read against the curve's own set.
            return curve.GetXValues(depthIndex, yDimension, curve.CurveSet);
        }

        public string GetTextCurveValue(int curveId, int depthIndex)
        {
            var curve = Curve(curveId);
            return At(curve, depthIndex).ValueByCurveAsString[curve];
        }

        public void SetTextCurveValue(int curveId, int depthIndex, string value)
        {
            var curve = Curve(curveId);
            At(curve, depthIndex).ValueByCurveAsString[curve] = value;
        }

        public string GetTextCurveValue(int curveId, int depthIndex, int xDimension, int yDimension)
        {
            // The dimensions are dropped, so a text curve is read as one value per depth.
            return GetTextCurveValue(curveId, depthIndex);
        }

        public void SetTextCurveValue(int curveId, int depthIndex, string value, int xDimension, int yDimension)
        {
            SetTextCurveValue(curveId, depthIndex, value);
        }

        public void SetNumericParam(int index, double value)
        {
            // Setting the same index twice keeps only the last value.
            NumericParameters[index] = value;
        }

        public string GetWellText(string attributeName)
        {
            return well.get_WellAttribute(attributeName);
        }

        public void SetWellText(string attributeName, string value)
        {
            well.set_WellAttribute(attributeName, value);
        }

        public string GetLogText(string attributeName, int logRunNumber)
        {
            return well.get_LogAttribute(attributeName, logRunNumber);
        }

        public void SetLogText(string attributeName, string value, int logRunNumber)
        {
            // The argument order differs on the well's side: the run number comes before the
            // value.
            well.set_LogAttribute(attributeName, logRunNumber, value);
        }

        /// <summary>Attribute 1 is the curve's name, 2 its units, 3 its comments.</summary>
        public string GetCurveText(int curveId, int attributeId)
        {
            var curve = Curve(curveId);
            // For example, attribute 2 returns the units; any number other than 1 to 3 yields an
            // empty string, not an error.
            switch (attributeId)
            {
                case 1:
                    return curve.FullName;
                case 2:
                    return curve.Units;
                case 3:
                    return curve.Comments;
                default:
                    return string.Empty;
            }
        }

        /// <summary>Only the units and the comments of a curve are written.</summary>
        public void SetCurveText(int curveId, int attributeId, string value)
        {
            var curve = Curve(curveId);
            // Attribute 1, the name, is not written, and other numbers are ignored without an
            // error.
            if (attributeId == 2)
                curve.Units = value;
            else if (attributeId == 3)
                curve.Comments = value;
        }

        public void SetZone(int zoneNumber)
        {
            userApp.SetZone(zoneNumber);
        }

        public IUnit GetUnit(int curveId)
        {
            return UserAppUnit.From(Curve(curveId).MeasurementUnit);
        }

        public IUnit GetExpectedUnit(int curveIndex, bool isInputCurve)
        {
            var units = userApp.GetExpectedUnits(curveIndex, isInputCurve);
            // Null or empty expected units give a null unit. Otherwise the name is looked up in
            // the catalogue, and From maps a missing unit to null.
            return string.IsNullOrEmpty(units) ? null : UserAppUnit.From(FENVITEC.IP.Units.UnitCatalogue.GetUnit(units));
        }

        public string GetText(int objectType, int index, string attributeName)
        {
            switch (objectType)
            {
                case WellText:
                    return GetWellText(attributeName);
                case LogText:
                    return GetLogText(attributeName, index);
                case CurveText:
                    // For curve text, index is the curve number, and the attribute is looked up by
                    // name on that curve.
                    return Curve(index).Attribute[attributeName];
                case InputChosenText:
                    // bool.ToString gives "True" or "False", matching the documented values of
                    // object 3.
                    return userApp.IsInputCurveChosen(index).ToString();
                default:
                    return string.Empty;
            }
        }

        public void SetText(int objectType, int index, string attributeName, string value)
        {
            // Unknown object types, and InputChosenText, fall through without writing anything.
            switch (objectType)
            {
                case WellText:
                    SetWellText(attributeName, value);
                    break;
                case LogText:
                    SetLogText(attributeName, value, index);
                    break;
                case CurveText:
                    Curve(index).Attribute[attributeName] = value;
                    break;
            }
        }

        public void GetCurveDataChunk(int curveId, int depthIndex, ref double[] data, int dataLength)
        {
            var curve = Curve(curveId);
            // Reads dataLength consecutive samples. For example, depthIndex 10 and dataLength 3
            // fill data[0..2] with samples 10, 11 and 12. data must already hold at least
            // dataLength items, since it is not resized.
            for (int i = 0; i < dataLength; i++)
                data[i] = curve.Value(depthIndex + i);
        }

        public void SetCurveDataChunk(int curveId, int depthIndex, double[] data, int dataLength)
        {
            var curve = Curve(curveId);
            // Writes data[i] to sample depthIndex + i, so the same caller-side length rule
            // applies.
            for (int i = 0; i < dataLength; i++)
                curve.SetValue(data[i], depthIndex + i);
        }

        /// <summary>data is indexed [column, row], from the start column and row (from 1).</summary>
        public void GetCurveArrayDataChunk(int curveId, int depthIndex, int startXIndex, int startYIndex, ref double[,] data, int xDataLength, int yDataLength)
        {
            var curve = Curve(curveId);
            // The iterator is positioned once, so every cell of the chunk comes from the single
            // depth depthIndex.
            var values = At(curve, depthIndex).ArrayValueByCurve;
            // Take start column 2, start row 1, and a 2 by 2 chunk. data[0,0] gets cell (2,1),
            // data[1,0] gets (3,1), data[0,1] gets (2,2) and data[1,1] gets (3,2).
            for (int y = 0; y < yDataLength; y++)
                for (int x = 0; x < xDataLength; x++)
                    data[x, y] = values[curve, startXIndex + x, startYIndex + y];
        }

        public void SetCurveArrayDataChunk(int curveId, int depthIndex, int startXIndex, int startYIndex, double[,] data, int xDataLength, int yDataLength)
        {
            var curve = Curve(curveId);
            // The write mirrors the read: data[x, y] goes to column startXIndex + x and row
            // startYIndex + y at the one depth.
            var values = At(curve, depthIndex).ArrayValueByCurve;
            for (int y = 0; y < yDataLength; y++)
                for (int x = 0; x < xDataLength; x++)
                    values[curve, startXIndex + x, startYIndex + y] = data[x, y];
        }
    }

    /// <summary>A measurement unit of the unit catalogue as a user program sees it.</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class UserAppUnit : IUnit
    {
        /// <summary>
        /// Private, so instances come only from From, which never wraps a null unit.
        /// </summary>
        private UserAppUnit(FENVITEC.IP.Units.Unit unit)
        {
            Unit = unit;
        }

        public FENVITEC.IP.Units.Unit Unit { get; }

        /// <summary>
        /// The symbol, not the full name, is what a user program displays.
        /// </summary>
        public string DisplayName => Unit.Symbol;

        /// <summary>Null for no unit.</summary>
        public static IUnit From(FENVITEC.IP.Units.Unit unit)
        {
            return unit == null ? null : new UserAppUnit(unit);
        }
    }
}
