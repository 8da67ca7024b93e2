namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System;
    using System.Runtime.InteropServices;
    using API;


    /// <summary>
    /// This extends the current IIntPet interface to support double values.
    /// </summary>
    /// <see cref="IIntPet"/>
    [Guid("91AFE447-5EDE-4D6E-8190-B192C0F91A22")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIntPetEx
    {
        /// <summary>
        /// Get a depth indexed curve value
        /// </summary>
        double GetCurveData(int curveId, int depthIndex);

        /// <summary>
        /// Set a depth indexed curve value
        /// </summary>
        void SetCurveData(int curveId, int depthIndex, double value);

        /// <summary>
        /// Get a curve value for input curves
        /// 	usr_setupParameters sets curve id associations for any curves that were selected by the UI for either 
        /// 	inputs or results.  This function allows you too handle a group input or result by specifying which
        /// 	curve in a group to get data for
        /// </summary>
        double GetCurveData(int curveId, int curveIndex, int depthIndex, bool isInputCurve = false);

        /// <summary>
        /// Set a curve value for input curves
        /// 	usr_setupParameters sets curve id associations for any curves that were selected by the UI for either 
        /// 	inputs or results.  This function allows you too handle a group input or result by specifying which
        /// 	curve in a group to get data for
        /// </summary>
        void SetCurveData(int curveId, int curveIndex, int depthIndex, double value, bool isInputCurve = false);

        /// <summary>
        /// Get an object indexed curve value
        /// </summary>
        double GetCurveData(int curveId, int depthIndex, int xDimension, int yDimension);

        /// <summary>
        /// Set an object indexed curve value
        /// </summary>
        void SetCurveData(int curveId, int depthIndex, double value, int xDimension, int yDimension);

        /// <summary>
        /// Get an object indexed curve value
        /// 	usr_setupParameters sets curve id associations for any curves that were selected by the UI for either 
        /// 	inputs or results.  This function allows you too handle a group input or result by specifying which
        /// 	curve in a group to get data for
        /// </summary>
        double GetCurveData(int curveId, int curveIndex, int depthIndex, int xDimension, int yDimension, bool isInputCurve = false);

        /// <summary>
        /// Set an object indexed curve value
        /// 	usr_setupParameters sets curve id associations for any curves that were selected by the UI for either 
        /// 	inputs or results.  This function allows you too handle a group input or result by specifying which
        /// 	curve in a group to get data for
        /// </summary>
        void SetCurveData(int curveId, int curveIndex, int depthIndex, double value, int xDimension, int yDimension, bool isInputCurve = false);

        /// <summary>
        /// Get the array of X values of an object indexed curve value
        /// </summary>
        double[] GetXValues(int curveId, int curveIndex, int depthIndex, int yDimension = 1);

        /// <summary>
        /// Get a depth indexed text curve value
        /// </summary>
        string GetTextCurveValue(int curveId, int depthIndex);

        /// <summary>
        /// Set a depth indexed text curve value
        /// </summary>
        void SetTextCurveValue(int curveId, int depthIndex, string value);

        /// <summary>
        /// Get a object indexed text curve value
        /// </summary>
        string GetTextCurveValue(int curveId, int depthIndex, int xDimension, int yDimension);

        /// <summary>
        /// Set a object indexed text curve value
        /// </summary>
        void SetTextCurveValue(int curveId, int depthIndex, string value, int xDimension, int yDimension);

        /// <summary>
        /// Set a value for an output parameter
        /// </summary>
        void SetNumericParam(int index, double value);

        /// <summary>
        /// Get a well text value
        /// </summary>
        string GetWellText(string attributeName);

        /// <summary>
        /// Set a well text value
        /// </summary>
        void SetWellText(string attributeName, string value);

        /// <summary>
        /// Get a log text value
        /// </summary>
        string GetLogText(string attributeName, int logRunNumber);

        /// <summary>
        /// Set a log text value
        /// </summary>
        void SetLogText(string attributeName, string value, int logRunNumber);

        /// <summary>
        /// Get a curve text value
        /// </summary>
        string GetCurveText(int curveId, int attributeId);

        /// <summary>
        /// Set a value in the attributes data dictionary (internal use only)
        /// </summary>
        void SetCurveText(int curveId, int attributeId, string value);

        /// <summary>
        /// Ask user application to direct data input/output to specified zone
        /// </summary>
        void SetZone(int zoneNumber);

        /// <summary>
        /// Get curve units
        /// </summary>
        IUnit GetUnit(int curveId);

        /// <summary>
        /// Get expected curve units
        /// </summary>
        IUnit GetExpectedUnit(int curveIndex, bool isInputCurve);

        /// <summary>
        /// Get a text value by name
        /// 	accepted objectType:
        /// 	0 = well text
        /// 	1 = log text
        /// 	2 = curve text
        /// 	index encapsulate depends on flags (log run number or curve id)
        /// </summary>
        /// <param name="attributeName">Name of attribute</param>
        /// <param name="objectType">
        /// Flags, 0 for well text, 1 for log text, 2 for curve text
        /// </param>
        /// <param name="index">Depends on flags encoded value</param>
        string GetText(int objectType, int index, string attributeName);

        /// <summary>
        /// Set an arbitrary textual value
        /// 	flags: 1 -> log run number
        /// </summary>
        /// <param name="attributeName">Name of attribute</param>
        /// <param name="objectType">
        /// Flags, 0 for well text, 1 for log text, 2 for curve text
        /// </param>
        /// <param name="index">Depends on flags encoded value</param>
        /// <param name="value">New value of attribute</param>
        void SetText(int objectType, int index, string attributeName, string value);

        /// <summary>
        /// Get curve data in depth indexed chunk
        /// </summary>
        void GetCurveDataChunk(int curveId, int depthIndex, ref double[] data, int dataLength);

        /// <summary>
        /// Set curve data in depth indexed chunk
        /// </summary>
        void SetCurveDataChunk(int curveId, int depthIndex, double[] data, int dataLength);

        /// <summary>
        /// Get curve array data in depth indexed chunk
        /// </summary>
        void GetCurveArrayDataChunk(int curveId, int depthIndex, int startXIndex, int startYIndex,
                                    ref double[,] data, int xDataLength, int yDataLength);

        /// <summary>
        /// Set curve array data in depth indexed chunk
        /// </summary>
        void SetCurveArrayDataChunk(int curveId, int depthIndex, int startXIndex, int startYIndex, 
            double[,] data, int xDataLength, int yDataLength);

        /// <summary>
        /// Get the current zone set for user application
        /// </summary>
        IZoneSet UserAppZoneSet { get; }
    }
}
