/*
 * Stores pick sets as gzip-compressed BinaryFormatter data, either as named misc objects in the
 * project database or, as a load fallback, as files in a directory. Saving detaches the pick
 * dictionary and curves and serializes the bare pick set into a temporary file, followed by its
 * picks in arrays of pairs. That file is compressed into a second temporary file, and the pick set
 * is then restored. Loading reverses these steps and refills the dictionary inside BeginUpdate.
 * Database object names are a fixed prefix plus the pick set GUID, which lets saving delete
 * objects whose pick set is gone. Clone reuses the same round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Project;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Utils.IO;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	public class PickSetSerialization
	{
		private const int bufferSize = 65536;
		/// <summary>
		/// Sets the number of picks in each serialized array; 2500 picks are written as arrays of
		/// 1000, 1000 and 500.
		/// </summary>
		private const int pickChunkSize = 1000;
		private const string objectNamePrefix = @"IAPickSet-";
		private const string objectNameMask = @"IAPickSet-{0}";

		#region File Save, Delete, Load

		private static int SortFileInfoByFileName(FileInfo fi1, FileInfo fi2)
		{
			return fi1.FullName.CompareTo(fi2.FullName);
		}

		public static void LoadPickSets(IWell well, IList<IImagePickSet> pickSets, string databasePath, string baseFilename, string fileExtension, IDatabaseSession session)
		{
			// Files are read only when the database holds no pick set objects, so once any object
			// exists, files are ignored.
			if (PickSetSerialization.PickSetMiscObjectsExist(well))
			{
				LoadPickSetsFromWell(well, session, pickSets);
			}
			else if (PickSetSerialization.PickSetFilesExist(databasePath, baseFilename, fileExtension))
			{
				LoadPickSetsFromFile(well, pickSets, databasePath, baseFilename, fileExtension);
			}
		}

		private static void LoadPickSetsFromWell(IWell well, IDatabaseSession session, IList<IImagePickSet> pickSets)
		{
			foreach (string objectName in PickSetSerialization.GetPickSetMiscObjectNames(well))
			{
				var pickSet = LoadPickSetFromWell(well, session, objectName);
				if (pickSet != null)
				{
					pickSets.Add(pickSet);
				}
			}
		}

		private static ImagePickSet LoadPickSetFromWell(IWell well, IDatabaseSession session, string objectName)
		{
			using (Stream stream = ProjectManager.Instance.GetMiscObjectStream(session, objectName))
			{
				return LoadPickSetFromStream(well, stream, string.Empty);
			}
		}

		private static void LoadPickSetsFromFile(IWell well, IList<IImagePickSet> pickSets, string databasePath, string baseFilename, string fileExtension)
		{
			var info = new DirectoryInfo(databasePath);
			// After sorting, pick sets are appended in full-path order.
			var files = info.GetFiles(baseFilename + @"*" + fileExtension);
			Array.Sort(files, SortFileInfoByFileName);
			foreach (var file in files)
			{
				var pickSet = LoadPickSetFromFile(well, file.FullName);
				if (pickSet != null)
				{
					pickSets.Add(pickSet);
				}
			}
		}

		private static ImagePickSet LoadPickSetFromFile(IWell well, string fileName)
		{
			ImagePickSet pickSet;
			var fileInfo = new FileInfo(fileName);
			// A zero-length file yields null and is never opened.
			if (fileInfo.Length > 0)
			{
				using (var fileStream = new FileStream(fileName, FileMode.Open))
				{
					pickSet = LoadPickSetFromStream(well, fileStream, fileName);
				}
			}
			else
			{
				return null;
			}
			return pickSet;
		}

		private static ImagePickSet LoadPickSetFromStream(IWell well, Stream sourceStream, string fileName)
		{
			ImagePickSet pickSet = null;
			// With leaveOpen set to true, the caller keeps ownership of sourceStream and disposes
			// it.
			using (GZipStream stream = new GZipStream(sourceStream, CompressionMode.Decompress, true))
			{
				using (var memstream = new SelfDeletingTemporaryFileStream())
				{
					// Decompresses into a temporary file stream, which UncompressStream rewinds so
					// deserialization reads from the start.
					UncompressStream(stream, memstream);
					pickSet = DeserializePickSetFromStream(well, pickSet, memstream);
				}
			}
			if (pickSet == null)
			{
				return null;
			}
			// fileName is empty for database and clone loads.
			pickSet.CheckAndLoadPalette(fileName);
			if (pickSet.AutoGenerateZones)
			{
				BedsToZones.FixupZones(pickSet);
			}
			return pickSet;
		}

		private static void UncompressStream(Stream source, Stream destination)
		{
			byte[] bytes = new byte[PickSetSerialization.bufferSize];
			int length = 0;
			while ((length = source.Read(bytes, 0, bytes.Length)) != 0)
			{
				destination.Write(bytes, 0, length);
			}
			destination.Position = 0;
		}

		private static ImagePickSet DeserializePickSetFromStream(IWell well, ImagePickSet pickSet, Stream stream)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Binder = new VersionIndependentBinder();
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			SurrogateSelector surrogateSelector = new SurrogateSelector();
			surrogateSelector.AddSurrogate(typeof(FENVITEC.IP.Units.NumericFormat), new StreamingContext(StreamingContextStates.All), new FENVITEC.IP.Units.NumericFormat.NumericFormatSerializationSurrogate());
			formatter.SurrogateSelector = surrogateSelector;
			try
			{
				// Any failure, including data that is not a pick set, is caught below and becomes
				// null, so callers just skip that entry.
				pickSet = formatter.Deserialize(stream) as ImagePickSet;
				if (pickSet != null)
				{
					pickSet.DataTypes.BeginUpdate();
					// After the bare pick set, the stream holds only pick arrays, read until its
					// end. BeginUpdate keeps each Add from regenerating zones or publishing
					// events.
					while (stream.Position != stream.Length)
					{
						var daps = formatter.Deserialize(stream) as KeyValuePair<Guid, PickBase>[];
						foreach (KeyValuePair<Guid, PickBase> kvp in daps)
						{
							pickSet.DataTypes.Add(kvp.Key, kvp.Value);
						}
					}
					// The update ends without a changed event, and Fixup runs on the fully
					// populated set.
					pickSet.DataTypes.EndUpdateButDontRaiseEvents();
					pickSet.Fixup(well);
				}
			}
			catch
			{
				//Stream was not a valid pick set, lets move on
				pickSet = null;
			}
			return pickSet;
		}

		/// <summary>
		/// Saves Pick Sets to project database
		/// </summary>
		public static bool SavePickSets(IWell well, IDatabaseSession session, ref string error)
		{
			bool result = true;

			error = "";
			foreach (ImagePickSet pickSet in well.Get<IImageAnalysisCollections>().ImagePickSets)
			{
				// Temporary pick sets are never written.
				if (!pickSet.IsTemporary)
				{
					using (var stream = SavePickSetToTemporaryFile(pickSet))
					{
						if (stream != null)
						{
							try
							{
								string objectName = string.Format(PickSetSerialization.objectNameMask, pickSet.ID.ToString());
								FileInfo info = new FileInfo(stream.Name);
								long length = info.Length;
								// The object name comes from the pick set GUID, so every save of
								// the same pick set uses the same name.
								ProjectManager.Instance.SetMiscObjectStream(session, objectName, length, stream);
								// continue skips the error lines below, and the finally block
								// still disposes the stream.
								continue;
							}
							finally
							{
								stream.Dispose();
							}
						}
						// Reached only when SavePickSetToTemporaryFile returned null. The message
						// is appended and the result becomes false, but the remaining pick sets
						// are still saved.
						error += string.Format("Pick set '{0}' could not be saved", pickSet.Name);
						error += Environment.NewLine;
						result = false;
					}
				}
			}

			// Runs even when some saves failed.
			PickSetSerialization.RemoveDeletedPickSets(well, session);

			return result;
		}

		private static void RemoveDeletedPickSets(IWell well, IDatabaseSession session)
		{
			foreach (string name in GetPickSetMiscObjectNames(well))
			{
				var id = GetPickSetIdFromName(name);
				// Names whose suffix is not a GUID give Guid.Empty and are kept.
				if (!id.Equals(Guid.Empty) && !DoesPickSetExist(well, id))
				{
					ProjectManager.Instance.DeleteMiscObject(session, name);
				}
			}
		}

		private static Guid GetPickSetIdFromName(string name)
		{
			try
			{
				// A name such as the prefix followed by a GUID string leaves only the GUID;
				// Replace removes the prefix wherever it appears.
				return new Guid(name.Replace(PickSetSerialization.objectNamePrefix, string.Empty));
			}
			catch (ArgumentException)
			{
				return Guid.Empty;
			}
			catch (FormatException)
			{
				return Guid.Empty;
			}
			catch (OverflowException)
			{
				return Guid.Empty;
			}
		}

		private static bool DoesPickSetExist(IWell well, Guid pickSetId)
		{
			// Only ImagePickSets is searched, so an object whose pick set is only in
			// TemporaryImagePickSets counts as deleted.
			foreach (ImagePickSet pickSet in well.Get<IImageAnalysisCollections>().ImagePickSets)
			{
				if (pickSet.ID.Equals(pickSetId))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Deletes Pick Set files of accepted type from databasePath
		/// </summary>
		public static void DeleteOldFiles(string databasePath, string baseFilename, string fileExtension)
		{
			FileInfo[] files = PickSetSerialization.GetPickSetFiles(databasePath, baseFilename, fileExtension);

			foreach (FileInfo file in files)
			{
				File.Delete(file.FullName);
				// A palette file with the same name and a .dtt extension is removed along with
				// each pick set file.
				string palFile = Path.ChangeExtension(file.FullName, ".dtt");
				if (File.Exists(palFile))
				{
					File.Delete(palFile);
				}
			}
		}

		public static FileStream SavePickSetToTemporaryFile(ImagePickSet pickSet)
		{
			IWell well = pickSet.Well;
			// The dictionary and curves are taken off for serialization and put back in the
			// finally block, even when the save fails.
			DataTypeDictionary oldValue = pickSet.DataTypes;
			var curvesDict = new Dictionary<Guid, ICurve>();
			SelfDeletingTemporaryFileStream tempFileStream = null;
			try
			{
				pickSet.PrepareForSerialization();
				List<KeyValuePair<Guid, PickBase>> daps = new List<KeyValuePair<Guid, PickBase>>();
				daps.AddRange(pickSet.DataTypes);
				// With DataTypes set to null, the pick set is serialized without its picks, which
				// follow as separate arrays.
				pickSet.DataTypes = null;

				pickSet.DetachCurves(curvesDict);

				using (var memstream = new SelfDeletingTemporaryFileStream())
				{
					SerializePicksetToStream(pickSet, daps, memstream);

					// Not disposed here: on success it is returned and the caller must dispose it.
					tempFileStream = new SelfDeletingTemporaryFileStream();
					CompressStream(memstream, tempFileStream);

					// Rewound so the caller can read or upload it from the start.
					tempFileStream.Seek(0, SeekOrigin.Begin);
				}
			}
			catch
			{
				tempFileStream = null;
				// whoever calls this will expect a null object
				// if the save does not succeed.
			}
			finally
			{
				pickSet.DataTypes = oldValue;
				pickSet.ReatachCurves(curvesDict);
				// Fixup runs again once the dictionary and curves are restored.
				pickSet.Fixup(well);
			}
			return tempFileStream;
		}

		private static void CompressStream(Stream source, Stream destination)
		{
			// Rewinds the serialized data, which the writer left positioned at its end.
			source.Position = 0;
			// leaveOpen keeps destination usable after this gzip stream is disposed, and that
			// dispose writes the final compressed block.
			using (GZipStream dst = new GZipStream(destination, CompressionMode.Compress, true))
			{
				byte[] bytes = new byte[PickSetSerialization.bufferSize];
				int length = PickSetSerialization.bufferSize;
				while (length == PickSetSerialization.bufferSize)
				{
					length = source.Read(bytes, 0, bytes.Length);
					if (length != 0)
					{
						dst.Write(bytes, 0, length);
					}
				}
			}
		}

		private static void SerializePicksetToStream(ImagePickSet pickSet, List<KeyValuePair<Guid, PickBase>> picks, Stream stream)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			// Serialization sets no binder or surrogate; only the reading side adds them.
			formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
			formatter.Serialize(stream, pickSet);
			int pickOffset = 0;
			while (picks.Count - pickOffset > 0)
			{
				int chunkSize = PickSetSerialization.pickChunkSize;
				if (picks.Count - pickOffset < PickSetSerialization.pickChunkSize)
				{
					chunkSize = picks.Count - pickOffset;
				}
				KeyValuePair<Guid, PickBase>[] daps = new KeyValuePair<Guid, PickBase>[chunkSize];
				picks.CopyTo(pickOffset, daps, 0, chunkSize);
				pickOffset += chunkSize;
				formatter.Serialize(stream, daps);
			}
		}

		#endregion File Save, Delete, Load

		#region Pick Set Utilities

		public static bool PickSetFilesExist(string databasePath, string baseFilename, string fileExtension)
		{
			FileInfo[] files = PickSetSerialization.GetPickSetFiles(databasePath, baseFilename, fileExtension);
			if (files.Length > 0)
			{
				return true;
			}
			return false;
		}

		private static FileInfo[] GetPickSetFiles(string databasePath, string baseFilename, string fileExtension)
		{
			DirectoryInfo info = new DirectoryInfo(databasePath);
			// The trailing * also matches names that continue past the extension.
			FileInfo[] files = info.GetFiles(baseFilename + @"*" + fileExtension + @"*");
			return files;
		}

		public static bool PickSetMiscObjectsExist(IWell well)
		{
			// Returning on the first name disposes the iterator, and that ends its transaction.
			foreach (string name in PickSetSerialization.GetPickSetMiscObjectNames(well))
			{
				return true;
			}
			return false;
		}

		public static IEnumerable<string> GetPickSetMiscObjectNames(IWell well)
		{
			IWell _well = well;
			IDatabaseSession _session;
			IEnumerable<string> miscObjectNames;
			// The iterator body, including the transaction, runs only when enumeration starts; if
			// BeginTransaction fails, no names are yielded.
			if (ProjectManager.Instance.BeginTransaction(_well.DatabaseNumber, out _session))
			{
				try
				{
					miscObjectNames = ProjectManager.Instance.GetMiscObjectNames(_session);

					foreach (string name in miscObjectNames)
					{
						if (name.StartsWith(PickSetSerialization.objectNamePrefix))
						{
							yield return name;
						}
					}
				}
				finally
				{
					// Runs when enumeration completes or when the enumerator is disposed early.
					_session.EndTransaction();
				}
			}
			yield break;
		}

		public static void DeletePickSetFiles(string databasePath, string baseFilename, string fileExtension)
		{
			var info = new DirectoryInfo(databasePath);
			var files = info.GetFiles(baseFilename + "*" + fileExtension);
			foreach (var file in files)
			{
				try
				{
					// A failure is ignored per file so the remaining files are still tried.
					file.Delete();
				}
				catch
				{
					//no big deal
				}
			}
		}

		#endregion Pick Set Utilities

		#region Cloning

		public static ImagePickSet Clone(ImagePickSet pickSet)
		{
			ImagePickSet clonedPickSet = null;
			// The copy is built by a save and load round trip; if either step fails, null is
			// returned.
			using (var stream = SavePickSetToTemporaryFile(pickSet))
			{
				if (stream != null)
				{
					try
					{
						clonedPickSet = LoadPickSetFromStream(pickSet.Well, stream, string.Empty);
						if (clonedPickSet != null)
						{
							// The copy gets a fresh GUID so it shares neither the source's ID nor
							// its database object name.
							clonedPickSet.ID = Guid.NewGuid();
						}
					}
					finally
					{
						stream.Dispose();
					}
				}
			}
			return clonedPickSet;
		}

		#endregion Cloning
	}
}
