/*
 * Declares the contract of a neural network object whose calls cross a COM-style boundary.
 * Object-typed members travel as VARIANTs (UnmanagedType.Struct) and strings as BSTRs. Each method
 * and property accessor has a same-named entry in NeuralNetworkMembers, using get_ and set_
 * prefixes for accessors. The data, normalisation and cross-validation settings are plain
 * properties. train, getResponse and getSensitivity are the calls that act on them, but the
 * interface itself enforces no order between them.
 */
namespace FENVITEC.IP.x64Helper.NeuralNetwork
{
	public interface IFenvitecLearningNetwork
	{
		/// <summary>
		/// The result is marshaled as a VARIANT, so callers get a boxed value and must cast it to
		/// the shape the implementation returns.
		/// </summary>
		[return:
			System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		System.Object getResponse();

		/// <summary>
		/// dither is a blittable double marked [In] only, so no value flows back through it; the
		/// result is a VARIANT as in getResponse.
		/// </summary>
		[return:
			System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		System.Object getSensitivity(
			[System.Runtime.InteropServices.In]
				double dither
		);

		/// <summary>
		/// The path crosses as a BSTR; saveWeights and bestWeightsPathName use the same marshaling.
		/// </summary>
		void loadWeights(
			[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
					string weightsPathName
		);

		void randomizeWeights();

		void resetNetwork();

		void saveWeights(
			[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
					string weightsPathName
		);

		/// <summary>
		/// numberOfEpochs is passed by value, input only.
		/// </summary>
		void train(
			[System.Runtime.InteropServices.In]
				int numberOfEpochs
		);

		string dllPathName
		{
			[
				return: System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)
			]
			get;
			[
				param: System.Runtime.InteropServices.In,
				System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)
			]
			set;
		}

		/// <summary>
		/// inputData, desiredData and their cross-validation counterparts are VARIANTs in both
		/// directions, so getter and setter use the same marshaling.
		/// </summary>
		object inputData
		{
			[
				return: System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			get;
			[
				param: System.Runtime.InteropServices.In,
				System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			set;
		}

		object desiredData
		{
			[
				return: System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			get;
			[
				param: System.Runtime.InteropServices.In,
				System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			set;
		}

		/// <summary>
		/// A double needs no MarshalAs because it is blittable; only [In] is declared on the setter
		/// value.
		/// </summary>
		double bestCost
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		string bestWeightsPathName
		{
			[
				return: System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)
			]
			get;
			[
				param: System.Runtime.InteropServices.In,
				System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)
			]
			set;
		}

		bool saveBestWeightsEnabled { 
			get; 
			[param: System.Runtime.InteropServices.In]
			set; 
		}

		/// <summary>
		/// This pair has the same VARIANT marshaling as inputData and desiredData but is a separate
		/// property pair with its own ids.
		/// </summary>
		object crossValidationInputData
		{
			[
				return: System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			get;
			[
				param: System.Runtime.InteropServices.In,
				System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			set;
		}

		object crossValidationDesiredData
		{
			[
				return: System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			get;
			[
				param: System.Runtime.InteropServices.In,
				System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			set;
		}

		bool saveBestWeightsForTraining
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		bool crossValidationEnabled
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		bool autoComputeInputNormCoeff
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		bool autoComputeOutputNormCoeff
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// The four normalisation bounds are plain doubles with input-only setters, like bestCost.
		/// </summary>
		double inputNormMin
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		double inputNormMax
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		double outputNormMin
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		double outputNormMax
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		bool normalizeInputByChannel
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		bool normalizeOutputByChannel
		{
			get;
			[param: System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// numberOfEpochsTrained, epochOfBestCost and versionNumber have no setter, so
		/// NeuralNetworkMembers gives each only a get_ id.
		/// </summary>
		int numberOfEpochsTrained 
		{ 
			get; 
		}

		int epochOfBestCost 
		{ 
			get; 
		}

		int versionNumber 
		{ 
			get; 
		}

		/// <summary>
		/// messageErrors is the only VARIANT property that is not training data; it is marshaled
		/// like inputData.
		/// </summary>
		object messageErrors
		{
			[
				return: System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			get;
			[
				param: System.Runtime.InteropServices.In,
				System.Runtime.InteropServices.
					MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)
			]
			set;
		}
	}
}
