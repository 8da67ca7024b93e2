/*
 * Numbers every call the NeuralNetwork helper can make with explicit values from 769 to 823, all
 * lying between NeuralNetwork (768) and Geosteering (1024) in x32Assemblies.
 */
namespace FENVITEC.IP.x64Helper.NeuralNetwork
{
	internal enum NeuralNetworkMembers
	{
		getResponse = 769,
		getSensitivity = 770,
		loadWeights = 771,
		randomizeWeights = 772,
		resetNetwork = 773,
		saveWeights = 774,
		train = 775,
		/// <summary>
		/// Because every value is explicit, removing these entries would not renumber the others.
		/// Their ids 776–778 would simply be left unused.
		/// </summary>
		_Not_Implemented_removeInputNormalization = 776,
		_Not_Implemented_removeOutputNormalization = 777,
		_Not_Implemented_seedRandom = 778,
		/// <summary>
		/// Each read-write property takes a consecutive pair, with the setter one above the getter:
		/// get_dllPathName is 779 and set_dllPathName is 780.
		/// </summary>
		get_dllPathName = 779,
		set_dllPathName = 780,
		get_inputData = 781,
		set_inputData = 782,
		get_desiredData = 783,
		set_desiredData = 784,
		get_bestCost = 785,
		set_bestCost = 786,
		get_bestWeightsPathName = 787,
		set_bestWeightsPathName = 788,
		get_saveBestWeightsEnabled = 789,
		set_saveBestWeightsEnabled = 790,
		get_crossValidationInputData = 791,
		set_crossValidationInputData = 792,
		get_crossValidationDesiredData = 793,
		set_crossValidationDesiredData = 794,
		get_saveBestWeightsForTraining = 795,
		set_saveBestWeightsForTraining = 796,
		get_crossValidationEnabled = 797,
		set_crossValidationEnabled = 798,
		get_autoComputeInputNormCoeff = 799,
		set_autoComputeInputNormCoeff = 800,
		get_autoComputeOutputNormCoeff = 801,
		set_autoComputeOutputNormCoeff = 802,
		get_inputNormMin = 803,
		set_inputNormMin = 804,
		get_inputNormMax = 805,
		set_inputNormMax = 806,
		get_outputNormMin = 807,
		set_outputNormMin = 808,
		get_outputNormMax = 809,
		set_outputNormMax = 810,
		get_normalizeInputByChannel = 811,
		set_normalizeInputByChannel = 812,
		get_normalizeOutputByChannel = 813,
		set_normalizeOutputByChannel = 814,
		/// <summary>
		/// From here the three read-only properties take single ids 815–817, and the get/set
		/// pairing resumes at 818.
		/// </summary>
		get_numberOfEpochsTrained = 815,
		get_epochOfBestCost = 816,
		get_versionNumber = 817,
		get_messageErrors = 818,
		set_messageErrors = 819,
		/// <summary>
		/// These costData ids have no member in IFenvitecLearningNetwork. They stay reserved so the
		/// numbering matches the 32-bit side.
		/// </summary>
		get__Not_Implemented_costData = 820,
		set__Not_Implemented_costData = 821,
		get__Not_Implemented_crossValidationCostData = 822,
		set__Not_Implemented_crossValidationCostData = 823
	}
}
