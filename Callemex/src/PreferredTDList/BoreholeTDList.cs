/*
 * Holds a collection of id pairs plus the last borehole and TD chart ids, and saves or loads them
 * in one of three forms chosen by SerializingMode. XML writes the whole object through
 * ObjectSerialization. Binary writes the two last ids, then every pair, as raw 32-bit integers.
 * Hybrid puts the pairs in a binary .wtd file beside the XML, records that file's name in
 * BinaryFileName, and writes the XML with an emptied pair list. Unrecognized modes fall back to
 * XML, and Deserialize mirrors each form.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Callemex.Xml.Serialization;

namespace Callemex.PreferredTDList
{
    [Serializable]
    public class BoreholeTDList
    {
        #region Fields

        private Collection<BoreholeTDId> _pairs = new Collection<BoreholeTDId>();

        #endregion

        #region Public

        public BoreholeTDList()
        {
        }

        public Collection<BoreholeTDId> Pairs
        {
            get { return _pairs; }
        }


        public int LastBoreholeId { get; set; }

        public int LastTDChartId { get; set; }

        public string BinaryFileName { get; set; }

        public void Serialize(SerializingMode mode, string path)
        {
            switch (mode)
            {
                case SerializingMode.Xml:
                    SerializeXml(path);
                    break;
                case SerializingMode.Binary:
                    SerializeBinary(path);
                    break;
                case SerializingMode.Hybrid:
                    SerializeHybrid(path);
                    break;
                default:
                    SerializeXml(path);
                    break;
            }
        }

        public static BoreholeTDList Deserialize(SerializingMode mode, string path)
        {
            switch (mode)
            {
                case SerializingMode.Xml:
                    return DeserializeXml(path);
                case SerializingMode.Binary:
                    return DeserializeBinary(path);
                case SerializingMode.Hybrid:
                    return DeserializeHybrid(path);
                default:
                    return DeserializeXml(path);
            }
        }

        #endregion

        #region Internal

        /// <summary>
        /// Takes the given collection itself rather than a copy.
        /// </summary>
        internal void SetPairs(Collection<BoreholeTDId> pairs)
        {
            _pairs = pairs;
        }

        internal void SerializeXml(string path)
        {
            ObjectSerialization.Write(path, this);
        }

        internal static BoreholeTDList DeserializeXml(string path)
        {
            return ObjectSerialization.Read<BoreholeTDList>(path);
        }

        internal void SerializeBinary(string path)
        {
            // Create truncates any existing file. The layout is LastBoreholeId, then
            // LastTDChartId, then 8 bytes per pair, so three pairs make 8 + 24 = 32 bytes.
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                try
                {
                    var bw = new BinaryWriter(fs);
                    bw.Write(LastBoreholeId);
                    bw.Write(LastTDChartId);

                    foreach (var i in Pairs)
                    {
                        bw.Write(i.BoreholeId);
                        bw.Write(i.TDId);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        internal static BoreholeTDList DeserializeBinary(string path)
        {
            var btdl = new BoreholeTDList();

            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                try
                {
                    var br = new BinaryReader(fs, Encoding.ASCII);
                    br.PeekChar();
                    btdl.LastBoreholeId = br.ReadInt32();
                    btdl.LastTDChartId = br.ReadInt32();
                    // Reads pairs until the stream ends; a file whose length is not 8 plus a
                    // multiple of 8 makes ReadInt32 throw EndOfStreamException.
                    while (br.PeekChar() != -1)
                    {
                        btdl.Pairs.Add(new BoreholeTDId() {BoreholeId = br.ReadInt32(), TDId = br.ReadInt32()});
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return btdl;
        }

        internal void SerializeHybrid(string path)
        {
            // "lists\a.ptd" becomes "lists\a.wtd"; only the file name is stored, so loading looks
            // for it beside the XML file.
            var directoryPath = Path.ChangeExtension(path, "wtd");
            BinaryFileName = Path.GetFileName(directoryPath);
            SerializeBinary(directoryPath);
            // After a hybrid save this instance holds an empty pair list; the pairs are kept only
            // in the .wtd file.
            SetPairs(new Collection<BoreholeTDId>());
            SerializeXml(path);
        }

        internal static BoreholeTDList DeserializeHybrid(string path)
        {
            var obj = DeserializeXml(path);


            // BinaryFileName comes from the XML, and the binary file is resolved against the XML
            // file's folder.
            var binaryFilepath = Path.Combine(Path.GetDirectoryName(path), obj.BinaryFileName);
            var collection = DeserializeBinary(binaryFilepath);
            // Only the pairs are taken from the binary file; the last-id values come from the XML.
            obj.SetPairs(new Collection<BoreholeTDId>(collection.Pairs));
            return obj;
        }

        #endregion
    }
}
