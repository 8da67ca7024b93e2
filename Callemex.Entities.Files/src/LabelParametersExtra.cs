/*
 * Extends the label parameters record with a 1024-character spare area and two reserved false
 * flags, written after the base fields.
 */
using System.IO;

namespace Callemex.Entities.Files
{
    internal class LabelParametersExtra : LabelParameters
    {
        internal static readonly int SpareBufferSize = 1024;
        /// <summary>
        /// Counts one byte per spare char and per bool, which holds for the zero chars of the
        /// lazily created buffer under BinaryWriter's default UTF-8.
        /// </summary>
        internal static readonly int LabelParametersExtraSize = LabelParameters.LabelParameterSize + SpareBufferSize + 2;

        private char[] _spareBuffer;

        public LabelParametersExtra()
        {

        }

        public char[] SpareBuffer
        {
            get
            {
                if (_spareBuffer == null)
                    _spareBuffer = new char[SpareBufferSize];
                return _spareBuffer;
            }
        }

        internal void WriteLabelParametersExtra(BinaryWriter writer)
        {
            WriteLabelParameters(writer);
            bool reserved = false;
            writer.Write(SpareBuffer);
            writer.Write(reserved);
            writer.Write(reserved);
        }
    }
}
