/*
 * Runs a user's MATLAB code against the host by starting a hidden MATLAB automation instance and
 * handing it this object to call back into. The host first calls SetupParameters, then
 * ResetZoneParameters for later zones, to store curve ids, parameter values, depth range, zone and
 * array dimensions. It also calls SetupIpProxy to supply the IIntPetEx that the curve, text and
 * zone members forward to. Run then moves MATLAB to the process's current directory, wraps this
 * object as up through IpLink, pushes the stored fields in as workspace variables, calls
 * up.SetupParameters with them, clears them and calls UsersCode(up). The chunk members are built
 * from repeated single-value calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using MLApp;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UserProgDotNetInterface
{
    [ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
    public class MatLabProxy: IIntPetEx, IUserProgramEx
    {
        /// <summary>
        /// Target of the single-value curve, text, SetZone and UserAppZoneSet members; SetupIpProxy
        /// must set it before MATLAB calls back.
        /// </summary>
        private IIntPetEx _ipProxy;
        private int[] _inputCurves;
        private int[] _outputCurves;
        private float[] _inputParameters;
        private string[] _textInputParameters;
        private bool[] _flagInputParameters;
        /// <summary>
        /// Per-curve X and Y dimensions for input and output array curves, kept only so Run can
        /// pass them to MATLAB.
        /// </summary>
        private int[] _inArrayX;
        private int[] _inArrayY;
        private int[] _outArrayX;
        private int[] _outArrayY;
        private int[] _parCnIn;
        private int _topIndex;
        private int _bottomIndex;
        private int _totalZones;
        private int _zoneNumber;

        /// <summary>
        /// Stores the array references, not copies, so later changes the caller makes to those
        /// arrays show in what Run sends.
        /// </summary>
        public void SetupParameters(int[] inputCurveIds, int[] outputCurveIds, float[] inputParameterValues,
            string[] inputTextParamValues, bool[] inputLogicFlags, int topDepthIndex, int bottomDepthIndex,
            int zoneNumber, int totalNumberOfZones, int[] inputXDimension, int[] inputYDimension, 
            int[] outputXDimension, int[] outputYDimension, int[] inputParamCurveIds)
        {
            _inputCurves = inputCurveIds;
            _outputCurves = outputCurveIds;
            _inputParameters = inputParameterValues;
            _textInputParameters = inputTextParamValues;            
            _flagInputParameters = inputLogicFlags;
            _topIndex = topDepthIndex;
            _bottomIndex = bottomDepthIndex;

            _totalZones = totalNumberOfZones;
            _zoneNumber = zoneNumber;

            _inArrayX = inputXDimension;
            _inArrayY = inputYDimension;
            _outArrayX = outputXDimension;
            _outArrayY = outputYDimension;

            _parCnIn = inputParamCurveIds;
        }

        /// <summary>
        /// Replaces only the per-zone values; curve ids, array dimensions and the total zone count
        /// from SetupParameters stay as they were.
        /// </summary>
        public void ResetZoneParameters(float[] inputParameterValues, string[] inputTextParamValues, 
            bool[] inputLogicFlags, int[] inputParamCurveIds, int topDepthIndex, int bottomDepthIndex, int zoneNumber)
        {
            _inputParameters = inputParameterValues;
            _textInputParameters = inputTextParamValues;
            _flagInputParameters = inputLogicFlags;
            _parCnIn = inputParamCurveIds;
            _topIndex = topDepthIndex;
            _bottomIndex = bottomDepthIndex;
            _zoneNumber = zoneNumber;
        }

        public void SetupIpProxy(IIntPetEx proxy)
        {
            _ipProxy = proxy;            
        }

        public void Run()
        {
            // Create application to use in bindings
            MLApp.MLApp matLab = null;
            
            Type matLabType;

            try
            {
                // With throwOnError set, an unregistered ProgID raises a COMException, which is
                // traced and turned into an InvalidOperationException.
                matLabType = Type.GetTypeFromProgID("Matlab.Application", true);
                matLab = Activator.CreateInstance(matLabType) as MLApp.MLApp;
            }
            catch (COMException comException)
            {
                Trace.TraceError(comException.Message);
                throw new InvalidOperationException("Matlab not found, please make sure Matlab is installed.");
            }
            
            matLab.Visible = 0;

            // Single quotes in the path are doubled to escape them inside the MATLAB string
            // literal, so a folder named it's is sent as 'it''s'.
            ExecuteAndThrowOnError(matLab, "cd '" + Environment.CurrentDirectory.Replace("'", "''") + "'");

            // Puts this COM-visible object in MATLAB's base workspace; IpLink wraps it as up, and
            // the temporary ipLink name is cleared so scripts see only up.
            matLab.PutWorkspaceData("ipLink", "base", this);
            ExecuteAndThrowOnError(matLab, "up = IpLink(ipLink)");
            ExecuteAndThrowOnError(matLab, "clear ipLink");

            // Argument order fixes which workspace name each value gets, from p0 for the input
            // curve ids to p13 for the parameter curve ids, and so the positional order of the
            // up.SetupParameters call.
            ParameterExchanger exchanger = new ParameterExchanger(_inputCurves, _outputCurves, _inputParameters,
                _textInputParameters, _flagInputParameters, _topIndex, _bottomIndex, _zoneNumber, _totalZones,
                _inArrayX, _inArrayY, _outArrayX, _outArrayY, _parCnIn);
            exchanger.SendParametersToMatlab(matLab);

            // The name list is only filled by SendParametersToMatlab, so this must follow it; with
            // fourteen values the command reads up.SetupParameters(p0,p1,...,p13).
            ExecuteAndThrowOnError(matLab, "up.SetupParameters(" + exchanger.GetCallingParametersString() + ")");

            // Removes the p variables once up.SetupParameters has taken their values, before the
            // user's code runs.
            exchanger.CleanUpParameters(matLab);
            ExecuteAndThrowOnError(matLab, "UsersCode(up)");
        }

        private void ExecuteAndThrowOnError(MLApp.MLApp matLab, string command)
        {
            // Wrapping Matlab's execute command, because MatLab does not throw exceptions on
            // error. This should help the user debug script issue as there will be a detailed
            // stacktrace.
            string returnValue = matLab.Execute(command);
            // A reply starting with ??? is treated as an error, and the leading question marks and
            // spaces are trimmed, so ??? Undefined variable reaches the exception as Undefined
            // variable.
            if (returnValue.StartsWith("???"))
            {
                throw new InvalidOperationException(returnValue.TrimStart('?',' '));
            }
        }


        #region IIntPet Implementations

        #region Property Accessors

        public IUnit GetUnit(int curveId)
        {
            throw new NotImplementedException();
        }

        public IUnit GetExpectedUnit(int curveId, bool IsInputCurve)
        {
            throw new NotImplementedException();
        }

        public double[] GetXValues(int curveId, int CurveIndex, int DepthIndex, int arrayYIndex = 1)
        {
            throw new NotImplementedException();
        }
        
        #endregion

        #region IIntPet Numeric Curve Getters and Setters

        /// <summary>
        /// These overloads forward unchanged to the host proxy; MATLAB reaches them through this
        /// object's COM interfaces.
        /// </summary>
        public double GetCurveData(int curveId, int Index) { return _ipProxy.GetCurveData(curveId, Index); }
        public double GetCurveData(int curveId, int CurveIndex, int Index, bool IsInputCurve = false) { return _ipProxy.GetCurveData(curveId, CurveIndex, Index, IsInputCurve); }
        public double GetCurveData(int curveId, int Index, int Xval, int Yval){ return _ipProxy.GetCurveData(curveId, Index, Xval, Yval); }
        public double GetCurveData(int curveId, int CurveIndex, int Index, int Xval, int Yval, bool IsInputCurve = false) { return _ipProxy.GetCurveData(curveId, CurveIndex, Index, Xval, Yval, IsInputCurve); }
        public void SetCurveData(int curveId, int Index, double value) { _ipProxy.SetCurveData(curveId, Index, value); }
        public void SetCurveData(int curveId, int CurveIndex, int Index, double value, bool IsInputCurve = false) { _ipProxy.SetCurveData(curveId, CurveIndex, Index, value, IsInputCurve); }
        public void SetCurveData(int curveId, int Index, double value, int Xval, int Yval) { _ipProxy.SetCurveData(curveId, Index, value, Xval, Yval); }
        public void SetCurveData(int curveId, int CurveIndex, int Index, double value, int Xval, int Yval, bool IsInputCurve = false) { _ipProxy.SetCurveData(curveId, CurveIndex, Index, value, Xval, Yval, IsInputCurve); }
        #endregion

        #region IIntPet numerical parameter getters and setters
        public void SetNumericParam(int Index, double Value) { _ipProxy.SetNumericParam(Index, Value); }
        #endregion

        #region IIntPet Text Curve getters and setters
        public string GetTextCurveValue(int curveId, int Index)
        {
            throw new NotImplementedException();
        }
        public string GetTextCurveValue(int curveId, int Index, int Xval, int Yval)
        {
            throw new NotImplementedException();
        }
        public void SetTextCurveValue(int curveId, int Index, string Value)
        {
            throw new NotImplementedException();
        }
        public void SetTextCurveValue(int curveId, int Index, string Value, int Xval, int Yval)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region IIntPet Array Methods
        /// <summary>
        /// Reads consecutive depths one value at a time: depthIndex 100 with dataLength 3 fills
        /// data[0..2] from depths 100, 101 and 102, and a dataLength of 0 reads nothing.
        /// </summary>
        public void GetCurveDataChunk(int curveId, int depthIndex, ref double[] data, int dataLength)
        {
            CheckArguments(data, dataLength);

            for (int i = 0; i < dataLength; i++)
            {
                data[i] = GetCurveData(curveId, depthIndex + i);
            }
        }
        
		/// <summary>
		/// Writes data[0] at depthIndex and each later element at the next depth, one SetCurveData
		/// call per element.
		/// </summary>
		public void SetCurveDataChunk(int curveId, int depthIndex, double[] data, int dataLength)
        {
            CheckArguments(data, dataLength);

            for (int i = 0; i < dataLength; i++)
            {
                SetCurveData(curveId, depthIndex + i, data[i]);
            }
        }

        /// <summary>
        /// The first array dimension is X and the second Y, with Y in the outer loop; with
        /// startXIndex 2, startYIndex 5, xDataLength 2 and yDataLength 1, data[0,0] gets X 2 and
        /// data[1,0] gets X 3, both at Y 5 and depthIndex.
        /// </summary>
        public void GetCurveArrayDataChunk(int curveId, int depthIndex, int startXIndex, int startYIndex, ref double[,] data, int xDataLength,
			int yDataLength)
        {
            CheckArguments(data, xDataLength, yDataLength);

            for (int i = 0; i < yDataLength; i++)
            {
                for (int j = 0; j < xDataLength; j++)
                {
                    data[j, i] = GetCurveData(curveId, depthIndex, startXIndex + j, startYIndex + i);
                }
            }
        }

        /// <summary>
        /// Mirrors the getter's layout: data[j, i] is written to X startXIndex + j and Y
        /// startYIndex + i at depthIndex.
        /// </summary>
        public void SetCurveArrayDataChunk(int curveId, int depthIndex, int startXIndex, int startYIndex, double[,] data, int xDataLength,
			int yDataLength)
        {
            CheckArguments(data, xDataLength, yDataLength);

            for (int i = 0; i < yDataLength; i++)
            {
                for (int j = 0; j < xDataLength; j++)
                {
                    SetCurveData(curveId, depthIndex, data[j, i], startXIndex + j, startYIndex + i);
                }
            }
        }

        /// <summary>
        /// Runs before any host call, so a bad length throws without touching a curve: a 10-element
        /// array accepts dataLength 0 through 10, and 11 throws ArgumentException.
        /// </summary>
        private static void CheckArguments(double[] data, int dataLength)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data array cannot be null.");
            }
            if (dataLength < 0 || dataLength > data.Length)
            {
                throw new ArgumentException("dataLength must be greater than or equal to 0 and less than or equal to the length of data.");
            }
        }

        /// <summary>
        /// X length must lie between 0 and the first dimension's size, and Y length may not exceed
        /// the second's.
        /// </summary>
        private static void CheckArguments(double[,] data, int xDataLength, int yDataLength)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data array cannot be null.");
            }
            if (xDataLength < 0 || xDataLength > data.GetLength(0))
            {
                throw new ArgumentException("xDataLength must be greater than or equal to 0 and less than or equal to the length of data in the x dimension.");
            }
            if (yDataLength > data.GetLength(1))
            {
                throw new ArgumentException("yDataLength must be greater than or equal to 0 and less than or equal to the length of data in the y dimension.");
            }
        }
        
        #endregion

        #region IIntPet Other Overrides
        /// <summary>
        /// Read from the host proxy on each access, not cached.
        /// </summary>
        public IZoneSet UserAppZoneSet { get { return _ipProxy.UserAppZoneSet; } }

        #endregion

        #endregion

        #region IIntPetEx IPMLib Implementations

        /// <summary>
        /// Well, log, curve and general text members, and SetZone below, forward to the host proxy
        /// unchanged.
        /// </summary>
        public string GetWellText(string AttributeName) { return _ipProxy.GetWellText(AttributeName); }
        public void SetWellText(string AttributeName, string value) { _ipProxy.SetWellText(AttributeName, value); }

        // can't do get well attribute because it returns a date.

        public string GetLogText(string AttributeName, int logRunNumber) { return _ipProxy.GetLogText(AttributeName, logRunNumber); }
        public void SetLogText(string AttributeName, string value, int logRunNumber) { _ipProxy.SetLogText(AttributeName, value, logRunNumber); }

        public string GetCurveText(int curveId, int TextID) { return _ipProxy.GetCurveText(curveId, TextID); }
        public void SetCurveText(int curveId, int TextID, string newValue) { _ipProxy.SetCurveText(curveId, TextID, newValue); }

        public string GetText(int flags, int index, string textName) { return _ipProxy.GetText(flags, index, textName); }
        public void SetText(int flags, int index, string textName, string newValue) { _ipProxy.SetText(flags, index, textName, newValue); }

        public void SetZone(int zoneNumber) { _ipProxy.SetZone(zoneNumber); }

        /// <summary>
        /// Pushes a fixed list of values into MATLAB's base workspace under generated names and
        /// keeps those names for the call and cleanup in Run.
        /// </summary>
        private class ParameterExchanger
        {
            /// <summary>
            /// Comma-separated variable names, null until SendParametersToMatlab runs; the getter
            /// and CleanUpParameters both rely on it.
            /// </summary>
            private string _callingParameterString;
            private readonly object[] _parameters;

            public ParameterExchanger(params object[] parameters)
            {
                _parameters = parameters;
            }
        
            public string GetCallingParametersString()
            {
                return _callingParameterString;
            }

            public void CleanUpParameters(MLApp.MLApp matLab)
            {
                // Turns p0,p1,p2 into p0 p1 p2, the space-separated list that MATLAB's clear
                // command takes.
                matLab.Execute("clear " + _callingParameterString.Replace(",", " "));
            }

            public string SendParametersToMatlab(MLApp.MLApp matLab)
            {
                StringBuilder builder = new StringBuilder();

                for (int i = 0; i < _parameters.Length; i++)
                {
                    // Names follow position, p with the index appended, and a comma goes after
                    // every name but the last, so three values give p0,p1,p2.
                    string variableName = "p" + i;
                    matLab.PutWorkspaceData(variableName, "base", _parameters[i]);
                    builder.Append(variableName);
                    if (i < _parameters.Length-1)
                    {
                        builder.Append(',');
                    }
                }

                _callingParameterString = builder.ToString();
                return _callingParameterString;
            }
        }
        #endregion

    }
}
