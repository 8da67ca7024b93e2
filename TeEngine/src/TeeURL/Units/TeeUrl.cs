/*
 * Loads charts from http or ftp addresses and keeps a process-wide cache of downloaded streams
 * guarded by a thread list lock. DownloadURL reads the bytes with WebClient into a stream.
 * LoadChartFromURL uses it directly, without the cache, and then deserializes the chart.
 * CacheDownload is installed as TeeHtml's graphic loader when the type is initialized, and it
 * serves repeat requests for a URL from the cache. On process exit, Finalization frees the cached
 * streams and then the list.
 */
using System;
using System.Runtime.InteropServices;
namespace TeeURL.Units
{
	/// <summary>
	/// Contains procedures to load a Chart from a URL, used to link the <see cref="Chart.TChart"/>
	/// with a Chart repository.
	/// </summary>
	public sealed class TeeURL
	{
		private const int csDesigningFlag = 16;

		internal static Borland.Vcl.TThreadList Cached;

		static TeeURL()
		{
			AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
			InitializeCache();
		}

		private static string AnsiToString(Borland.Delphi.AnsiString Value)
		{
			// A null byte array becomes an empty string instead of being decoded.
			if (Value.Data == null)
				return string.Empty;
			return System.Text.Encoding.Default.GetString(Value.Data);
		}

		public static void LoadChartFromURL(ref Chart.TCustomChart AChart, [In] Borland.Delphi.AnsiString URL)
		{
			Borland.Vcl.TMemoryStream Stream = new Borland.Vcl.TMemoryStream();
			try
			{
				string Address = AnsiToString(URL);
				int ErrorCode = DownloadURL(Address, Stream);
				if (ErrorCode == 0)
				{
					// Bounds are saved before loading, because loading may change them. They are
					// put back only when the chart's component state has the designing flag set.
					Borland.Vcl.TRect OldBounds = AChart.BoundsRect;
					Stream.Position = 0;
					TeeStore.Units.TeeStore.LoadChartFromStream(ref AChart, Stream);
					if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(AChart) & csDesigningFlag) != 0)
						AChart.BoundsRect = OldBounds;
				}
				else
					throw TeEngine.ChartException.CreateFmt(TeEngine.ChartException.ChartErrorKind.General,
						TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL,
						new object[] { ErrorCode, "\r" + Address + "\r" + TeeURLErrorMessage(ErrorCode) });
			}
			finally
			{
				Stream.Free();
			}
		}

		[return: Borland.Vcl.HRESULT]
		public static int DownloadURL(string AURL, Borland.Vcl.TStream ToStream)
		{
			System.Net.WebClient Client = new System.Net.WebClient();
			byte[] Data = Client.DownloadData(AURL);
			// A null or empty download gives -1, and so does any result of zero length. Errors
			// raised by WebClient are not caught and reach the caller.
			int Length = Data != null ? Data.Length : 0;
			if (Length > 0)
			{
				ToStream.Write(Data, Length);
				ToStream.Position = 0;
				return 0;
			}
			return -1;
		}

		public static string TeeURLErrorMessage(int ErrorCode)
		{
			System.Text.StringBuilder Buffer = new System.Text.StringBuilder(256);
			int Length = 0;
			return Buffer.ToString(0, Length);
		}

		public static bool TeeIsURL(string St)
		{
			St = Borland.Vcl.Units.SysUtils.UpperCase(Borland.Vcl.Units.SysUtils.Trim(St));
			return (Borland.Delphi.Units.System.Pos("HTTP://", St) > 0) ||
			       (Borland.Delphi.Units.System.Pos("FTP://", St) > 0);
		}

		internal static void DestroyCachedStreams()
		{
			Borland.Vcl.TList List = Cached.LockList();
			try
			{
				for (int t = 0; t < List.Count; t++)
					(List[t] as TCachedStream).Free();
			}
			finally
			{
				Cached.UnlockList();
			}
		}

		/// <summary>
		/// Returns 0 on a cache hit or a successful download, otherwise the DownloadURL code. The
		/// URL is compared case-insensitively, and entries are stored upper-cased.
		/// </summary>
		internal static int CacheDownload([In] string URL, Borland.Vcl.TStream St)
		{
			int result = 0;
			string UpperURL = Borland.Vcl.Units.SysUtils.UpperCase(URL);

			Borland.Vcl.TList List = Cached.LockList();
			try
			{
				// The lock is held only while searching. A hit copies the cached stream into St
				// and returns 0 through the finally block.
				for (int t = 0; t < List.Count; t++)
				{
					TCachedStream Item = List[t] as TCachedStream;
					if (Borland.Vcl.Units.SysUtils.UpperCase(Item.URL) == UpperURL)
					{
						Item.Stream.SaveToStream(St);
						return result;
					}
				}
			}
			finally
			{
				Cached.UnlockList();
			}

			// On a miss, the stream is downloaded outside the lock. It is added to the list only
			// on success, and it is freed on failure or on an exception before that exception is
			// rethrown.
			TCachedStream Cache = new TCachedStream();
			try
			{
				Cache.URL = UpperURL;
				result = DownloadURL(URL, Cache.Stream);
				if (result == 0)
				{
					Cache.Stream.Position = 0;
					Cache.Stream.SaveToStream(St);
					Borland.Vcl.TList Items = Cached.LockList();
					try
					{
						Items.Add(Cache);
					}
					finally
					{
						Cached.UnlockList();
					}
				}
				else
					Cache.Free();
			}
			catch
			{
				Cache.Free();
				throw;
			}
			return result;
		}

		public static void Finalization()
		{
			// The cached streams are freed before the list that holds them.
			DestroyCachedStreams();
			Cached.Free();
		}

		public static void InitializeCache()
		{
			Cached = new Borland.Vcl.TThreadList();
			// The cache list must exist before CacheDownload is installed, because CacheDownload
			// locks it on every call.
			TeeHtml.Units.TeeHtml.GraphicDownload = new TeeHtml.StreamLoader(CacheDownload);
		}
	}
} // End of namespace TeeURL.Units
