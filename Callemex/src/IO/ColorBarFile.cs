/*
 * Loads and saves a palette as a list of opaque RGB colors kept in a stream named Color inside a
 * compound file. The constructor reads an existing file only when its path passes VerifyFilePath,
 * and SaveColorBar writes the list back out. Colors are written in reverse of their in-memory
 * order and reversed again on reading, so a save followed by a load keeps the order.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Callemex.IO
{
    /// <summary>
    /// Create new palette file instance.
    /// </summary>
    public class ColorBarFile
    {
        internal static readonly string ColorStreamName = "Color";
        private Collection<ColorRgba> _colors;

        /// <summary>
        /// The colors in the palette file.
        /// </summary>
        public Collection<ColorRgba> Colors
        {
            get
            {
                if (_colors == null)
                {
                    _colors = new Collection<ColorRgba>();
                }

                return _colors;
            }
        }

        internal string FilePath { get; set; }

        /// <summary>
        /// The constructor for the new palette file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="isNew"></param>
        public ColorBarFile(string filePath, bool isNew)
        {
            FilePath = filePath;

            // A new file is never read, and an existing path is read only if it passes the check;
            // otherwise Colors stays empty.
            if (VerifyFilePath(filePath, isNew) && !isNew)
            {
                ReadColorList();
            }
        }

        /// <summary>
        /// Existing files must be present and non-empty; new files must not exist yet.
        /// </summary>
        internal static bool VerifyFilePath(string filePath, bool isNew)
        {
            if (!isNew)
            {
                if (!File.Exists(filePath))
                {
                    return false;
                }

                var info = new FileInfo(filePath);
                if (info.Length <= 0)
                {
                    return false;
                }
            }
            else
            {
                if (File.Exists(filePath))
                {
                    return false;
                }
            }

            return true;
        }

        internal void ReadColorList()
        {
            using (var cfa = new CompoundFileAccess())
            {
                using (var reader = new BinaryReader(cfa.GetCompoundFileStream(FilePath, ColorStreamName, true)))
                {
                    // Layout is a 32-bit count followed by three bytes (R, G, B) per color; a
                    // count of 2 means 4 + 6 = 10 bytes are read.
                    var colorCount = reader.ReadInt32();
                    Collection<ColorRgba> colorCollection = new Collection<ColorRgba>();
                    for (var i = 0; i < colorCount; i++)
                    {
                        // Alpha is not stored, so every loaded color gets 0xff.
                        colorCollection.Add(new ColorRgba(reader.ReadByte(), reader.ReadByte(), reader.ReadByte(), 0xff));
                    }
                    // Undoes the reversal done by SaveColorBar.
                    Colors.AddRange(colorCollection.Reverse());
                }
            }
        }

        /// <summary>
        /// Save the palette file with current setting.
        /// </summary>
        public void SaveColorBar()
        {
            using (var cfa = new CompoundFileAccess())
            {
                using (var writer = new BinaryWriter(cfa.OpenOrCreateFileStream(FilePath, ColorStreamName)))
                {
                    var length = Colors.Count;
                    var colors = Colors.Reverse();

                    writer.Write(length);
                    foreach (var item in colors)
                    {
                        // Alpha is dropped; only R, G and B are written.
                        writer.Write(item.R);
                        writer.Write(item.G);
                        writer.Write(item.B);
                    }
                }
            }
        }
    }
}
