namespace FENVITEC.IP.UserProgDotNetInterface
{
    using System;
    using System.Runtime.InteropServices;
    using API;


    /// <summary>
    /// The float-based host API exposed to user apps over COM through IDispatch.
    /// </summary>
    [Guid("322AE632-1774-47B3-8FE2-473C82E46027")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIntPet
    {
        /// <summary>
        /// Get a depth indexed curve value
        /// </summary>
        float GetCurveData(int curveId, int depthIndex);

        /// <summary>
        /// Set a depth indexed curve value
        /// </summary>
        void SetCurveData(int curveId, int depthIndex, float value);

        /// <summary>
        /// Get a curve value for input curves
        /// 	usr_setupParameters sets curve id associations for any curves that were selected by the UI for either 
        /// 	inputs or results.  This function allows you too handle a group input or result by specifying which
        /// 	curve in a group to get data for
        /// </summary>
        float GetCurveData(int curveId, int curveIndex, int depthIndex, bool isInputCurve = false);

        /// <summary>
        /// Set a curve value for input curves
        /// 	usr_setupParameters sets curve id associations for any curves that were selected by the UI for either 
        /// 	inputs or results.  This function allows you too handle a group input or result by specifying which
        /// 	curve in a group to get data for
        /// </summary>
        void SetCurveData(int curveId, int curveIndex, int depthIndex, float value, bool isInputCurve = false);

        /// <summary>
        /// Get an object indexed curve value
        /// </summary>
        float GetCurveData(int curveId, int depthIndex, int xDimension, int yDimension);

        /// <summary>
        /// Set an object indexed curve value
        /// </summary>
        void SetCurveData(int curveId, int depthIndex, float value, int xDimension, int yDimension);

        /// <summary>
        /// Get an object indexed curve value
        /// 	usr_setupParameters sets curve id associations for any curves that were selected by the UI for either 
        /// 	inputs or results.  This function allows you too handle a group input or result by specifying which
        /// 	curve in a group to get data for
        /// </summary>
        float GetCurveData(int curveId, int curveIndex, int depthIndex, int xDimension, int yDimension, bool isInputCurve = false);

        /// <summary>
        /// Set an object indexed curve value
        /// 	usr_setupParameters sets curve id associations for any curves that were selected by the UI for either 
        /// 	inputs or results.  This function allows you too handle a group input or result by specifying which
        /// 	curve in a group to get data for
        /// </summary>
        void SetCurveData(int curveId, int curveIndex, int depthIndex, float value, int xDimension, int yDimension, bool isInputCurve = false);

        /// <summary>
        /// Get the array of X values of an object indexed curve value
        /// </summary>
        double[] GetXValues(int curveId, int curveIndex, int DepthIndex, int yDimension = 1);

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
        void SetNumericParam(int index, float value);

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
        string GetCurveText(int curveId, int attributeName);

        /// <summary>
        /// Set a value in the attributes data dictionary (internal use only)
        /// </summary>
        void SetCurveText(int curveId, int attributeName, string value);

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
        /// 	accepted flags:
        /// 	0 = well text
        /// 	1 = log text
        /// 	2 = curve text
        /// 	index contains depends on flags (encoded log run number or curve id)
        /// </summary>
        /// <param name="textName">Name of attribute</param>
        /// <param name="flags">Flags, 0 for well text, 1 for log text, 2 for curve text</param>
        /// <param name="index">Depends on flags encoded value</param>
        string GetText(int flags, int index, string textName);

        /// <summary>
        /// Set an arbitrary textual value
        /// 	flags: 1 -> log run number
        /// </summary>
        /// <param name="textName">Name of attribute</param>
        /// <param name="flags">Flags, 0 for well text, 1 for log text, 2 for curve text</param>
        /// <param name="index">Depends on flags encoded value</param>
        /// <param name="value">New value of attribute</param>
        void SetText(int flags, int index, string textName, string value);

        /// <summary>
        /// Get curve data in depth indexed chunk
        /// </summary>
        void GetCurveDataChunk(int curveId, int depthIndex, ref float[] data, int dataLength);

        /// <summary>
        /// Set curve data in depth indexed chunk
        /// </summary>
        void SetCurveDataChunk(int curveId, int depthIndex, float[] data, int dataLength);

        /// <summary>
        /// Get curve array data in depth indexed chunk
        /// </summary>
        void GetCurveArrayDataChunk(int curveId, int depthIndex, int startXIndex, int startYIndex,
                                    ref float[,] data, int xDataLength, int yDataLength);

        /// <summary>
        /// Set curve array data in depth indexed chunk
        /// </summary>
        void SetCurveArrayDataChunk(int curveId, int depthIndex, int startXIndex, int startYIndex,
                                    float[,] data, int xDataLength, int yDataLength);
    }
}
