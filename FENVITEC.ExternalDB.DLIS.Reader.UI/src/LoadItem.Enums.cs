/*
 * Defines the load steps as combinable bit flags, plus the kind of import source.
 */
using System;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	/// <summary>
	/// Every member is a distinct power of two, so steps combine with bitwise OR: for example,
	/// CreateWell|CreateSet is 1+8=9, and Undefined (0) means no step is set.
	/// </summary>
	[Flags]
	public enum LoadAction
	{
		Undefined = 0,
		CreateWell = 1,
		OpenWell = 2,
		ExtendWell = 4,
		CreateSet = 8,
		OpenSet = 16,
		ExtendSet = 32,
		OverwriteCurve = 64,
		RenameCurve = 128,
		LoadCurve = 256,
		LoadCurveAsArray = 512,
		LoadCurveAsAverages = 1024,
		LoadParametersUnderwrite = 2048,
		CreateLoadReport = 4096,
		DoNotLoadCurve = 8192,
		ProcessDefaults = 16384,
		PrepareCurves = 32768,
		LoadCurveData = 65536,
		FinalizeCurves = 131072,
		SplitByDimension = 262144,
		LoadCurveAttributes = 524288,
		LoadParametersOverwrite = 1048576
	}

	public enum ImportType
	{
		Undefined,
		DLIS
	}
}
