using FENVITEC.IP.ImageProcessing;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.x64Helper.NeuralNetwork
{
    /// <summary>
    /// The FenvitecLearningNetwork inherits from SharedMemoryBase.  It includes the API
    /// for the 64-bit implemenation of a neural network for Back Propigation Learning.
    /// </summary>
    /// <seealso cref="SharedMemoryBase"/>
    public class FenvitecLearningNetwork : SharedMemoryBase, IFenvitecLearningNetwork
    {
        #region Constants (The 32-bit IP_API)

        /// <summary>
        /// Neural network module ID for Ip64HelperApp.
        /// </summary>
        private const Int32 NeuralNetworkId = 768;

        #endregion // 32-bit IP_API end message definitions


        #region Local helper functions and enums

        /// <summary>
        /// Sets a string value defined by the method argument.
        /// </summary>
        /// <param name="method">Setter method defined in NeuralNetworkMembers.</param>
        /// <param name="value">Value to set.</param>
        private void SetStringValue(NeuralNetworkMembers method, string value)
        {
            // The string is copied to unmanaged ANSI memory with a trailing null. Only
            // value.Length bytes are declared, so the null terminator is not part of the payload.
            // A null value throws on value.Length.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(value);
            try
            {
                SharedMemoryBase.SendData(HandleToIpHelper, (Int32)method, ptr, value.Length, NeuralNetworkId);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Sets either a boolean or double precision floating point value defined by the method argument.
        /// </summary>
        /// <typeparam name="T">Generic value type: boolean or double.</typeparam>
        /// <param name="method">Setter method defined in NeuralNetworkMembers.</param>
        /// <param name="value">Value to set.</param>
        /// <exception cref="ArgumentException">
        /// If the type of the argument T is not one of the acceptable value types.
        /// </exception>
        private void SetValue<T>(NeuralNetworkMembers method, T value) where T : struct
        {
            IntPtr ptr = IntPtr.Zero;
            Int32 byteSize = 0;

            try
            {
                // The boolean is sent as a single byte, 1 or 0, not as a 4-byte int. The receiver
                // has to read exactly one byte.
                if (value.GetType() == typeof(Boolean))
                {
                    ptr = Marshal.AllocHGlobal(1);
                    byteSize = 1;
                    Marshal.WriteByte(ptr, Convert.ToBoolean(value) ? (byte)1 : (byte)0);
                }
                else if (value.GetType() == typeof(double))
                {
                    double doubleValue = Convert.ToDouble(value);
                    // Marshal.SizeOf on a double gives 8 bytes.
                    byteSize = Marshal.SizeOf(doubleValue);
                    ptr = Marshal.AllocHGlobal(byteSize);
                    Marshal.StructureToPtr(doubleValue, ptr, false);
                }
                else
                {
                    throw new ArgumentException("Type '" + value.GetType().Name+"' not supported by method FenvitecLearningNetwork.SetValue<T>(NeuralNetworkMembers, T)");
                }

                // The result of SendData is ignored, so a failed set goes unreported.
                SharedMemoryBase.SendData(HandleToIpHelper, (Int32)method, ptr, byteSize, NeuralNetworkId);
            }
            finally
            {
                // If an ArgumentException is thrown for an unsupported type, ptr is still zero, so
                // there is nothing to free.
                if (ptr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
        }

        /// <summary>
        /// Sets a two dimensional array of single precision floating point values defined by the method argument.
        /// </summary>
        /// <param name="method">Setter method defined in NeuralNetworkMembers.</param>
        /// <param name="value">Two dimensional array of Single values to set.</param>
        /// <exception cref="ArgumentException">
        /// If the value is not a non-empty two dimensional array of Single values.
        /// </exception>
        private void SetArrayValue(NeuralNetworkMembers method, object value)
        {
            if (!(value is Array))
            {
                throw new ArgumentException("FenvitecLearningNetwork." + method.ToString() + " setter value is not an Array.");
            }

            Array arrayValue = (Array)value;
            
            if (arrayValue.Rank != 2)
            {
                throw new ArgumentException("FenvitecLearningNetwork." + method.ToString() + " setter value array is not two dimensional.");
            }

            Int32 rows = arrayValue.GetLength(0);
            Int32 columns = arrayValue.GetLength(1);

            // Only element [0,0] is checked for being a float. A float[,] always passes. A
            // multidimensional object array with another type later in it throws
            // InvalidCastException when it is cast further down.
            if (rows < 1 || columns < 1 || arrayValue.GetValue(0,0).GetType() != typeof(float))
            {
                throw new ArgumentException("FenvitecLearningNetwork." + method.ToString() + " setter value array has no data or its values are not Single precision numbers.");
            }

            IntPtr ptr = IntPtr.Zero;

            try
            {
                // rows * columns is not checked for overflow. Very large arrays would wrap around
                // and give the wrong allocation size.
                Int32 valueCount = rows * columns;
                // The layout is rows (int32), then columns (int32), then rows*columns floats in
                // row-major order. For a 3x4 array the size is 4 + 4 + 12*4 = 56 bytes.
                Int32 byteSize = sizeof(Int32) + sizeof(Int32) + valueCount * Marshal.SizeOf(typeof(float));

                ptr = Marshal.AllocHGlobal(byteSize);

                int byteIndex = 0;
                Marshal.WriteInt32(ptr, byteIndex, rows);
                byteIndex += sizeof(Int32);
                Marshal.WriteInt32(ptr, byteIndex, columns);
                byteIndex += sizeof(Int32);

                for (int i = 0; i < rows; i++)
                {
                    for (int j = 0; j < columns; j++)
                    {
                        // BitConverter uses the machine's byte order, which is little-endian on
                        // Windows x86 and x64, so the receiver must read the floats as
                        // little-endian.
                        byte[] byteArray = BitConverter.GetBytes((float)arrayValue.GetValue(i, j));
                        foreach (byte b in byteArray)
                        {
                            Marshal.WriteByte(ptr,byteIndex, b);
                            ++byteIndex;
                        }
                    }
                }

                SharedMemoryBase.SendData(HandleToIpHelper, (Int32)method, ptr, byteSize, NeuralNetworkId);
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
        }

        /// <summary>
        /// The layout matches what SetArrayValue sends, except that the values are 8-byte doubles,
        /// not floats.
        /// </summary>
        private Array ReadArrayFromCopydata(CopyDataStruct copyData)
        {
            int rows = Marshal.ReadInt32(copyData.PayloadPtr);
            int columns = Marshal.ReadInt32(copyData.PayloadPtr, sizeof(Int32));
            long advanceValue;

            // The declared size must match the header exactly. A 2x3 response must be 8 + 48 = 56
            // bytes. Any other size throws, and ProcessMessage does not catch it.
            if (copyData.PayloadSize != sizeof(Int32) + sizeof(Int32) + (sizeof(double) * rows * columns))
            {
                throw new ArgumentException("FenvitecLearningNetwork.ReadArrayFromCopydata received ambiguous data size (array dimensions = " + rows + " x " + columns + ")");
            }

            // The pointer moves through ToInt64 arithmetic so that the same code works in 32-bit
            // and 64-bit processes.
            advanceValue = copyData.PayloadPtr.ToInt64() + sizeof(Int32) + sizeof(Int32);
            IntPtr ptr = new IntPtr(advanceValue);
            Array retArray = Array.CreateInstance(typeof(double), rows, columns);

            for (int i = 0; i < rows; ++i)
            {
                for (int j = 0; j < columns; ++j)
                {
                    double value;
                    value = (double)Marshal.PtrToStructure(ptr, typeof(double));
                    retArray.SetValue(value, i, j);
                    advanceValue += sizeof(double);
                    ptr = new IntPtr(advanceValue);
                }
            }
            return retArray;

        }

        /// <summary>
        /// On success, the getter relies on the helper sending the value back as a WM_COPYDATA
        /// message during the SendMessage call. ProcessMessage stores it in genericIntegerResult
        /// before this method returns.
        /// </summary>
        private Int32 GetIntegerProperty(NeuralNetworkMembers method)
        {
            IntPtr ptr = IntPtr.Zero;

            // If the request fails, NillResult is returned so that a stale earlier value is not
            // passed back.
            if (!SharedMemoryBase.SendData(HandleToIpHelper, (Int32)method, ptr, 0, NeuralNetworkId))
            {
                genericIntegerResult = SharedMemoryBase.NillResult;
            }

            return genericIntegerResult;
        }

        private double GetDoubleProperty(NeuralNetworkMembers method)
        {
            IntPtr ptr = IntPtr.Zero;

            if (!SharedMemoryBase.SendData(HandleToIpHelper, (Int32)method, ptr, 0, NeuralNetworkId))
            {
                genericDoubleResult = SharedMemoryBase.NillDoubleResult;
            }

            return genericDoubleResult;
        }

        private string GetStringProperty(NeuralNetworkMembers method)
        {
            IntPtr ptr = IntPtr.Zero;

            if (!SharedMemoryBase.SendData(HandleToIpHelper, (Int32)method, ptr, 0, NeuralNetworkId))
            {
                // On failure this returns null, not the empty string that the property
                // documentation describes.
                genericStringResult = null;
            }

            return genericStringResult;
        }

        private bool GetBooleanProperty(NeuralNetworkMembers method)
        {
            IntPtr ptr = IntPtr.Zero;

            // The result is not checked. On failure the last stored boolean is returned, whether
            // it came from this property or another one.
            SharedMemoryBase.SendData(HandleToIpHelper, (Int32)method, ptr, 0, NeuralNetworkId);

            // The generic member should be availible for all getter type function calls.
            return genericBooleanResult;
        }

        #endregion // Local helpers and enums

        #region Remote messages

        /// <summary>
        /// getResponse and getSensitivity share this field. ProcessMessage fills it during
        /// SendMessage, before those methods read it.
        /// </summary>
        Array arrayResult;

        /// <summary>
        /// Asynchronous message methods call this method to process data from the 64-bit remote application instance.
        /// </summary>
        /// <param name="copyData">Data received in a CopyDataStruct and placed in the callers pGeneric structure.</param>
        /// <returns><see langword="true"/>if the message invoked a method and returned data to the caller, or <see langword="false"/> if the method was not found.</returns>
        public override bool ProcessMessage(CopyDataStruct copyData)
        {
            // Setters are accepted without any data being read, because their messages only
            // confirm the call.
            bool returnStatus = true;

            // Only the low 32 bits of MsgId are used to pick the member.
            switch ((NeuralNetworkMembers)(Int32)copyData.MsgId)
            {
                case NeuralNetworkMembers.getResponse:
                case NeuralNetworkMembers.getSensitivity:
                    // An array with an inconsistent size throws ArgumentException here, and the
                    // exception goes out to whoever dispatched the message.
                    arrayResult = ReadArrayFromCopydata(copyData);
                    break;

                case NeuralNetworkMembers.get_numberOfEpochsTrained:
                case NeuralNetworkMembers.get_epochOfBestCost:
                case NeuralNetworkMembers.get_versionNumber:
                    genericIntegerResult = ReadInt32FromPtr(copyData.PayloadPtr);
                        break;

                case NeuralNetworkMembers.get_bestCost:
                case NeuralNetworkMembers.get_inputNormMin:
                case NeuralNetworkMembers.get_inputNormMax:
                case NeuralNetworkMembers.get_outputNormMin:
                case NeuralNetworkMembers.get_outputNormMax:
                        genericDoubleResult = ReadDoubleFromPtr(copyData.PayloadPtr);
                        break;

                case NeuralNetworkMembers.get_saveBestWeightsEnabled:
                case NeuralNetworkMembers.get_saveBestWeightsForTraining:
                case NeuralNetworkMembers.get_crossValidationEnabled:
                case NeuralNetworkMembers.get_autoComputeInputNormCoeff:
                case NeuralNetworkMembers.get_autoComputeOutputNormCoeff:
                case NeuralNetworkMembers.get_normalizeInputByChannel:
                case NeuralNetworkMembers.get_normalizeOutputByChannel:
                case NeuralNetworkMembers.get_messageErrors:
                        // A value other than 0 or 1 throws AccessViolationException from this
                        // method.
                        genericBooleanResult = ReadBooleanFromPtr(copyData.PayloadPtr);
                        break;

                case NeuralNetworkMembers.get_dllPathName:
                case NeuralNetworkMembers.get_bestWeightsPathName:
                    genericStringResult = ReadStringAnsiFromCopydata(copyData);
                    break;


                case NeuralNetworkMembers.loadWeights:
                case NeuralNetworkMembers.randomizeWeights:
                case NeuralNetworkMembers.resetNetwork:
                case NeuralNetworkMembers.saveWeights:
                case NeuralNetworkMembers.set_dllPathName:
                case NeuralNetworkMembers.set_inputData:
                case NeuralNetworkMembers.set_desiredData:
                case NeuralNetworkMembers.set_bestCost:
                case NeuralNetworkMembers.set_bestWeightsPathName:
                case NeuralNetworkMembers.set_saveBestWeightsEnabled:
                case NeuralNetworkMembers.set_crossValidationInputData:
                case NeuralNetworkMembers.set_crossValidationDesiredData:
                case NeuralNetworkMembers.set_saveBestWeightsForTraining:
                case NeuralNetworkMembers.set_crossValidationEnabled:
                case NeuralNetworkMembers.set_autoComputeInputNormCoeff:
                case NeuralNetworkMembers.set_autoComputeOutputNormCoeff:
                case NeuralNetworkMembers.set_inputNormMin:
                case NeuralNetworkMembers.set_inputNormMax:
                case NeuralNetworkMembers.set_outputNormMin:
                case NeuralNetworkMembers.set_outputNormMax:
                case NeuralNetworkMembers.set_normalizeInputByChannel:
                case NeuralNetworkMembers.set_normalizeOutputByChannel:
                case NeuralNetworkMembers.set_messageErrors:
                    break;

                // Message IDs not listed here, including train, return false and no data is
                // stored.
                default:
                    returnStatus = false;
                    break;
            }
            return returnStatus;
        }
        #endregion // End Asynchronous messages

        #region Constructor

        /// <summary>
        /// Initializes class members.
        /// </summary>
        /// <param name="ipHelperHandle">A handle to the IP64 messaging window.</param>
        public FenvitecLearningNetwork(IntPtr ipHelperHandle) : base(ipHelperHandle)
        {
            // The module ID sent with each message comes from the NeuralNetworkId constant, not
            // from AssemblyId.
            AssemblyId = x32Assemblies.NeuralNetwork;
        }

        #endregion // End Constructor

        #region Methods

        /// <summary>
        /// Invokes the DLL method specified in the remote 64-bit DLL Types
        /// declaration file to compute the network response to the input 
        /// data.
        /// </summary>
        /// <returns>
        /// The computed network response in the form of a two dimensional array. The number
        /// of rows is the same as the number of rows in the input data. The number of columns
        /// is determined by the configuration of the network.
        /// </returns>
        public object getResponse()
        {
            IntPtr ptr = IntPtr.Zero;

            if (!SharedMemoryBase.SendData(HandleToIpHelper, (Int32)NeuralNetworkMembers.getResponse, ptr, 0, NeuralNetworkId))
            {
                // If SendData fails, null is returned, so an array from an earlier call cannot be
                // mistaken for this response.
                arrayResult = null;
            }

            return arrayResult;
        }

        /// <summary>
        /// Invokes the DLL method specified in the remote 64-bit DLL Types
        /// declaration file to compute the sensitivity of the network response with
        /// respect to the normalized and denormalized input.
        /// </summary>
        /// <param name="dither">Determines the +/- percentage change of the input data.</param>
        /// <returns>
        ///  sensitivityMatrix a two dimensional array with the first columns containing
        /// sensitivity data for all the normalized input data and the second containing
        /// the sensitivity data for denormalized data.
        /// </returns>
        public object getSensitivity(double dither)
        {
            IntPtr ptr = IntPtr.Zero;

            try
            {
                ptr = Marshal.AllocHGlobal(SharedMemoryBase.DoubleSize);

                // dither is sent as an 8-byte double, the payload size declared below.
                Marshal.StructureToPtr(dither, ptr, false);

                if (!SharedMemoryBase.SendData(HandleToIpHelper, (Int32)NeuralNetworkMembers.getSensitivity, ptr, SharedMemoryBase.DoubleSize, NeuralNetworkId))
                {
                    arrayResult = null;
                }
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }

            return arrayResult;
        }

        /// <summary>
        /// Invokes the DLL method specified in the remote 64-bit DLL Types
        /// declaration file to loads a network weights matrix from file.  It is the users
        /// responsibility to load the network weights to match the configuration of a previously trained network.
        /// </summary>
        /// <param name="weightsPathName">
        /// pathname for the network weights files.
        /// </param>
        public void loadWeights(string weightsPathName)
        {
            // Unlike SetStringValue, there is no try/finally here, so an exception before
            // FreeHGlobal leaves the ANSI buffer unfreed.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(weightsPathName);

            SharedMemoryBase.SendData(HandleToIpHelper, (Int32)NeuralNetworkMembers.loadWeights, ptr, weightsPathName.Length, NeuralNetworkId);

            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// Invokes the DLL method specified in the remote 64-bit DLL Types
        /// declaration file to randomize the network weights with a given range.
        /// </summary>
        public  void randomizeWeights()
        {
            IntPtr ptr = IntPtr.Zero;
            // Methods that take no arguments send a null payload of size 0. Only the message ID
            // carries meaning.
            SharedMemoryBase.SendData(HandleToIpHelper, (Int32)NeuralNetworkMembers.randomizeWeights, ptr, 0, NeuralNetworkId);
        }

        /// <summary>
        /// Invokes the DLL method specified in the remote 64-bit DLL Types
        /// declaration file to erase training data, epochof best cost, 
        /// and normalization.
        /// </summary>
        public void resetNetwork()
        {
            IntPtr ptr = IntPtr.Zero;
            SharedMemoryBase.SendData(HandleToIpHelper, (Int32)NeuralNetworkMembers.resetNetwork, ptr, 0, NeuralNetworkId);
        }

        /// <summary>
        /// Invokes the DLL method specified in the remote 64-bit DLL Types
        /// declaration file to save the network weights into the specified file.  The user should
        /// be cautious when overwiting network weight files.  It is recommended that the user
        /// save a backup copy of the weights following each "initialize" and "training" cycle.
        /// </summary>
        /// <param name="weightsPathName">
        /// pathname for to store the network weights file.
        /// </param>
        public void saveWeights(string weightsPathName)
        {
            IntPtr ptr = Marshal.StringToHGlobalAnsi(weightsPathName);

            SharedMemoryBase.SendData(HandleToIpHelper, (Int32)NeuralNetworkMembers.saveWeights, ptr, weightsPathName.Length, NeuralNetworkId);

            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// Invokes the DLL method specified in the remote 64-bit DLL Types
        /// declaration file to train the network for the number of epoches (iterations)
        /// specified in the input argument.  The DLL sends tracing information
        /// while training the network.
        /// </summary>
        /// <param name="numberOfEpochs">
        /// The number of iterations to run the training algorithm.
        /// </param>
        public void train(Int32 numberOfEpochs)
        {
            IntPtr ptr = IntPtr.Zero;

            try
            {
                // The epoch count is sent as a 4-byte int, which matches Int32Size.
                ptr = Marshal.AllocHGlobal(4);

                Marshal.WriteInt32(ptr, numberOfEpochs);

                SharedMemoryBase.SendData(HandleToIpHelper, (Int32)NeuralNetworkMembers.train, ptr, 4, NeuralNetworkId);
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
        }
        #endregion Methods

        #region Properties

        /// <summary>
        /// Sets and returns the absolute path to the dll location of FENVITECNetwork.dll.
        /// </summary>
        /// <value>
        /// dllPathName empty string or the path to the dll location.
        /// </value>
        public string dllPathName
		{
            get
            {
                return this.GetStringProperty(NeuralNetworkMembers.get_dllPathName);
            }
            set
            {
                SetStringValue(NeuralNetworkMembers.set_dllPathName, value);
            }
		}

        /// <summary>
        /// Sets or gets the 2-dimensional floating point input data matrix in the form of multi-channel input data vectors.
        /// </summary>
        /// <value>
        /// An array of a two dimensional array of Single floats containing multiple channel vectors of input data. Each
        /// row of this array contains one vector of input data.  For example, if the input data vector contains two channels of
        /// input data with eight samples per channel, then each row contains eight concecutive samples provided by the first channel
        /// followed by eight samples provided by the second channel.
        /// </value>
        public object inputData
        {
            get
            {
                // The array setters have no readers, so every getter of this kind throws.
                throw new NotImplementedException("FENVITEC.IP.x64Helper.NeuralNetwork.FenvitecLearningNetwork." + new StackTrace().GetFrame(0).GetMethod().Name + " Not Implemented");
            }
            set
            {
                SetArrayValue(NeuralNetworkMembers.set_inputData, value);
            }
        }

        /// <summary>
        /// Sets or gets the 2-dimensional floating point desired output data matrix.
        /// </summary>
        /// <value>
        ///  An array of a two dimensional array of Single floats containing a matrix of desired output value data.
        /// </value>
		public object desiredData
		{
			get
			{
				throw new NotImplementedException("FENVITEC.IP.x64Helper.NeuralNetwork.FenvitecLearningNetwork." + new StackTrace().GetFrame(0).GetMethod().Name + " Not Implemented");
			}
			set
			{
                SetArrayValue(NeuralNetworkMembers.set_desiredData, value);
			}
		}

        /// <summary>
        /// Sets and gets the best cost seen so far in the Neural Network traning.
        /// </summary>
        /// <value>
        ///  A double precision floating point value for the best cost seen in training.
        /// </value>
        public Double bestCost
		{
            get
            {
                return GetDoubleProperty(NeuralNetworkMembers.get_bestCost);
            }
            set
            {
                this.SetValue<Double>(NeuralNetworkMembers.set_bestCost, value);
            }
		}

        /// <summary>
        /// Gets or sets the absolute path to a file to store the neural network weights following training for best cost.
        /// </summary>
        /// <value>
        /// The best weights path name the viable network weights following training.
        /// </value>
        public string bestWeightsPathName
		{
            get
            {
                return GetStringProperty(NeuralNetworkMembers.get_bestWeightsPathName);
            }
            set
            {
                SetStringValue(NeuralNetworkMembers.set_bestWeightsPathName, value);
            }
		}
        
        /// <summary>
        /// Sets and gets a boolean value indicateing wether to save NN weights following a training session exceeds the current "best weights" value.
        /// </summary>
        /// <value>
        /// A boolean value to check for best weights enabled.
        /// </value>
        public bool saveBestWeightsEnabled
		{
			get
            {
                return GetBooleanProperty(NeuralNetworkMembers.get_saveBestWeightsEnabled);
            }
            set
            {
                this.SetValue<bool>(NeuralNetworkMembers.set_saveBestWeightsEnabled, value);
            }
		}
        /// <summary>
        /// Gets or sets the 2-dimensional floating point matrix of input data during training.
        /// </summary>
        /// <value>
        /// array of a two dimension array of single float input data for cross validation.
        /// </value>
        public object crossValidationInputData
		{
			get
			{
				throw new NotImplementedException("FENVITEC.IP.x64Helper.NeuralNetwork.FenvitecLearningNetwork." + new StackTrace().GetFrame(0).GetMethod().Name + " Not Implemented");
			}
			set
			{
                SetArrayValue(NeuralNetworkMembers.set_crossValidationInputData, value);
			}
		}
        /// <summary>
        /// Sets and gets the  2-dimensional floating point matrix of desired output value data during training.
        /// </summary>
        /// <value>
        /// array of a two dimension array of single float desired (ground truth) output for cross validation.
        /// </value>
		public object crossValidationDesiredData
		{
			get
			{
				throw new NotImplementedException("FENVITEC.IP.x64Helper.NeuralNetwork.FenvitecLearningNetwork." + new StackTrace().GetFrame(0).GetMethod().Name + " Not Implemented");
			}
			set
			{
                SetArrayValue(NeuralNetworkMembers.set_crossValidationDesiredData, value);
			}
		}

        /// <summary>
        /// Gets or sets a boolean value indicating if the DLL should save network weights during a training session when they exceed the current best weights values.
        /// </summary>
        /// <value>
        /// <see langword="true"/> or <see langword="false"/> when the
        ///  DLL is to save network weights during training sessions when they exceed the current best weight.
        /// </value>
        public bool saveBestWeightsForTraining
        {
            get
            {
                return GetBooleanProperty(NeuralNetworkMembers.get_saveBestWeightsForTraining);
            }
            set
            {
                this.SetValue<bool>(NeuralNetworkMembers.set_saveBestWeightsForTraining, value);
            }
        }

        /// <summary>
        /// Gets or sets a boolean value indicating if cross validation is enabled.
        /// </summary>
        /// <value>
        /// <see langword="true"/> or <see langword="false"/> when cross validation
        /// is enabled.
        /// </value>
        public bool crossValidationEnabled
		{
			get
            {
                return GetBooleanProperty(NeuralNetworkMembers.get_crossValidationEnabled);
            }
            set
            {
                this.SetValue<bool>(NeuralNetworkMembers.set_crossValidationEnabled, value);
            }
		}

        /// <summary>
        /// Gets or sets a boolean value indicating that normalization of input data is to be automatically computed when it is true, or enables the use of "inputNormMin" and "inputNormMax" for normalizing data.
        /// </summary>
        /// <value>
        /// <see langword="true"/> or <see langword="false"/>.
        ///  Normalization is automatically computed when it is true.  The values "inputNormMin" and "inputNormMax" are used for normalizing data when it is false.
        /// </value>
        public bool autoComputeInputNormCoeff
		{
			get
            {
                return GetBooleanProperty(NeuralNetworkMembers.get_autoComputeInputNormCoeff);
            }
            set
            {
                this.SetValue<bool>(NeuralNetworkMembers.set_autoComputeInputNormCoeff, value);
            }
		}

        /// <summary>
        /// Gets or sets a boolean value indicating that normalization of output data is to be automatically computed when it is true, or enables the use of "outputNormMin" and "outputNormMax" for normalizing data.
        /// </summary>
        /// <value>
        /// <see langword="true"/> or <see langword="false"/>.
        ///  Normalization is automatically computed when it is true.  The values "outputNormMin" and "outputNormMax" are used for normalizing data when it is false.
        /// </value>
        public bool autoComputeOutputNormCoeff
		{
			get
            {
                return GetBooleanProperty(NeuralNetworkMembers.get_autoComputeOutputNormCoeff);
            }
            set
            {
                this.SetValue<bool>(NeuralNetworkMembers.set_autoComputeOutputNormCoeff, value);
            }
		}

        /// <summary>
        /// Sets and gets the minimum input data value for normalization of input data used training neural networks when the "autocomputre^" is false.
        /// </summary>
        /// <value>
        /// A double precision floating point value corresponding to the mimum input data value.
        /// </value>
        public double inputNormMin
		{
			get
            {
                return GetDoubleProperty(NeuralNetworkMembers.get_inputNormMin);
            }
            set
            {
                this.SetValue<Double>(NeuralNetworkMembers.set_inputNormMin, value);
            }
		}
        /// <summary>
        /// sets and gets the maximum input data value for normalization of input data used training neural networks when the "autocomputre^" is false.
        /// </summary>
        /// <value>
        /// A double precision floating point value corresponding to the maximum value of input data.
        /// </value>
        public double inputNormMax
		{
			get
            {
                return GetDoubleProperty(NeuralNetworkMembers.get_inputNormMax);
            }
            set
            {
                this.SetValue<Double>(NeuralNetworkMembers.set_inputNormMax, value);
            }
		}

        /// <summary>
        /// Sets and gets the minimum output data value for normalization of output data used training neural networks when the "autocomputre^" is false.
        /// </summary>
        /// <value>
        /// A double precision floating point value corresponding to the mimum output data value.
        /// </value>
        public double outputNormMin
		{
			get
            {
                return GetDoubleProperty(NeuralNetworkMembers.get_outputNormMin);
            }
            set
            {
                this.SetValue<Double>(NeuralNetworkMembers.set_outputNormMin, value);
            }
		}
        /// <summary>
        /// sets and gets the maximum output data value for normalization of ouput data used training neural networks when the "autocomputre^" is false.
        /// </summary>
        /// <value>
        /// A double precision floating point value corresponding to the maximum value of output data.
        /// </value>
        public double outputNormMax
		{
			get
            {
                return GetDoubleProperty(NeuralNetworkMembers.get_outputNormMax);
            }
            set
            {
                this.SetValue<Double>(NeuralNetworkMembers.set_outputNormMax, value);
            }
		}

        /// <summary>
        /// Gets or sets the option to normalize input data by channel when it is true, or by all the input data when it is false.
        /// </summary>
        /// <value>
        /// <see langword="true"/> or <see langword="false"/> to normalize input data by channel
        /// when it is true, or by all the input data when it is false.
        /// </value>
        public bool normalizeInputByChannel
		{
			get
            {
                return GetBooleanProperty(NeuralNetworkMembers.get_normalizeInputByChannel);
            }
            set
            {
                this.SetValue<bool>(NeuralNetworkMembers.set_normalizeInputByChannel, value);
            }
		}

        /// <summary>
        /// Gets or sets the option to normalize output data by channel when it is true, or by all the output data when it is false.
        /// </summary>
        /// <value>
        /// <see langword="true"/> or <see langword="false"/> to normalize output data by channel when it is true, or by all the output data when it is false.
        /// </value>
        public bool normalizeOutputByChannel
		{
			get
            {
                return GetBooleanProperty(NeuralNetworkMembers.get_normalizeOutputByChannel);
            }
            set
            {
                this.SetValue<bool>(NeuralNetworkMembers.set_normalizeOutputByChannel, value);
            }
		}

        /// <summary>
        /// Returns the quantity of NN training epochs.
        /// </summary>
        /// <value>
        /// epochs_n number of epochs the DLL has run or <see cref="SharedMemoryBase.NillResult"/> when method could not be completed.
        /// </value>
        public Int32 numberOfEpochsTrained
		{
			get
            {
                return GetIntegerProperty(NeuralNetworkMembers.get_numberOfEpochsTrained);
            }
		}

        /// <summary>
        /// Returns the epoch with the best cost or error.
        /// </summary>
		/// <value>
        /// epoch epoch of the best cost or error when method successful or
        /// <see cref="SharedMemoryBase.NillResult"/> when method could not be completed.
        /// </value>
        public Int32 epochOfBestCost
		{
			get
            {
                return GetIntegerProperty(NeuralNetworkMembers.get_epochOfBestCost);
            }
		}

        /// <summary>
        /// Returns the version number of the FenvitecNetwork.
        /// </summary>
		/// <value>
        /// version_n Version number of FenvitecNetwork DLL when method successful or
        /// <see cref="SharedMemoryBase.NillResult"/> when method could not be completed.
        /// </value>
        public Int32 versionNumber
		{
			get
            {
                return GetIntegerProperty(NeuralNetworkMembers.get_versionNumber);
            }
		}

        /// <summary>
        /// Sets and gets boolean value indicating wether to pop up dialogs containing error messages in the remote DLL (default true).
        /// </summary>
        /// <value>
        /// <see langword="true"/> or <see langword="false"/> indicating wether to pop up dialogs containing error messages in the remote DLL (default true).
        /// </value>
        public Object messageErrors
		{
			// This is typed as Object for the interface. The getter returns a boxed bool. The
			// setter accepts anything Convert.ToBoolean understands, such as the string "True" or
			// the number 1, and a null value becomes false.
			get
            {
                return GetBooleanProperty(NeuralNetworkMembers.get_messageErrors);
            }
            set
            {
                this.SetValue<Boolean>(NeuralNetworkMembers.set_messageErrors, Convert.ToBoolean(value));
            }
		}

		#endregion // Properties
	}
}
