/*
 * Copies stream content in 4096-byte chunks until Read returns 0. Copy buffers a whole stream into
 * a new MemoryStream.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Callemex.Net
{
	public static class StreamExtension
	{
		public static long CopyTo(this Stream source, Stream target)
		{
			// A null source or target returns 0 without reading anything.
			if (source == null || target == null)
				return 0;

			var buffer = new byte[4096];
			long bytesWritten = 0;
			int bytesLastRead;

			while ((bytesLastRead = source.Read(buffer, 0, 4096)) > 0)
			{
				target.Write(buffer, 0, bytesLastRead);
				bytesWritten += bytesLastRead;
			}

			return bytesWritten;
		}

		public static MemoryStream Copy(this Stream source)
		{
			if (source == null)
				return null;

			var target = new MemoryStream();
			source.CopyTo(target);
			// Rewinds so readers start at the first copied byte; copying began at the source's
			// current position.
			target.Position = 0;
			return target;
		}

	}
}
