/*
 * Base for objects that turn themselves into bytes and back, tagged with a message type for
 * export. A static constructor builds one shared ArrayEncoder each for int, float and double, all
 * using BitConverter, so the encoded bytes follow the host machine's byte order.
 */
using System;
using System.Text;

namespace DALDELIO.Common.GenericMessageProcessor
{
    public abstract class BaseEncodeable
    {
        protected static ArrayEncoder<int> IntEncoder { get; private set; }
        protected static ArrayEncoder<float> FloatEncoder { get; private set; }
        protected static ArrayEncoder<double> DoubleEncoder { get; private set; }

        static BaseEncodeable()
        {
            // Widths come from sizeof, so each encoder's offset step matches the length of the
            // BitConverter output.
            IntEncoder = new ArrayEncoder<int>((int value) => BitConverter.GetBytes(value), (byte[] array, int pos)=> BitConverter.ToInt32(array, pos), sizeof(int));
            FloatEncoder = new ArrayEncoder<float>((float value)=>BitConverter.GetBytes(value), (byte[] array, int pos)=>BitConverter.ToSingle(array,pos), sizeof(float));
            DoubleEncoder = new ArrayEncoder<double>((double value) => BitConverter.GetBytes(value), (byte[] array, int pos) => BitConverter.ToDouble(array, pos), sizeof(double));
        }

        public abstract int ExportMessageType
        {
            get;
        }

        public abstract byte[] EncodeInByteArray();
        public abstract void DecodeFromByteArray(byte[] data);
    }
}
