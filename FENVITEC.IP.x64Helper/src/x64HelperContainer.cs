/*
 * Routes incoming CopyDataStruct messages to registered helpers. AddHelper and RemoveHelper edit
 * one shared static list. ProcessMessage offers each message to every helper in the list and
 * reports whether any of them returned true.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.x64Helper
{
	public interface I64SharedMemoryHelper
	{
		/// <summary>
		/// A helper returns true when it handled the message.
		/// </summary>
		bool ProcessMessage(CopyDataStruct copyData);
	}

	/// <summary>
	/// The assembly values are 256 apart, and each assembly's call ids fall inside its own block,
	/// such as ProtIp 257–290.
	/// </summary>
	public enum x32Assemblies
	{
		valueNotSet = 0,
		ProtIp = 256,
		PetcomDb = 512,
		NeuralNetwork = 768,
		Geosteering = 1024
	}

	public static class x64HelperContainer
	{
		public static void AddHelper(I64SharedMemoryHelper helper)
		{
			helpers.Add(helper);
		}

		public static void RemoveHelper(I64SharedMemoryHelper helper)
		{
			// List.Remove drops only the first matching entry, so a helper added twice stays
			// registered once.
			helpers.Remove(helper);
		}

		/// <summary>
		/// The loop never stops early, so every helper sees every message. Once processed becomes
		/// true it stays true.
		/// </summary>
		public static bool ProcessMessage(CopyDataStruct copyData)
		{
			Boolean processed = false;
			foreach (I64SharedMemoryHelper helper in helpers)
			{
				if (helper.ProcessMessage(copyData))
				{
					if (!processed)
					{
						processed = true;
					};
				};
			};
			return processed;
		}

		/// <summary>
		/// The list is not synchronized. Adding or removing a helper during ProcessMessage makes
		/// the List enumerator throw InvalidOperationException.
		/// </summary>
		private static IList<I64SharedMemoryHelper> helpers = new List<I64SharedMemoryHelper>();
	}
}
