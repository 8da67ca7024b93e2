/*
 * Converts float arrays to and from text in which each value is followed by a semicolon. Both
 * directions use the current culture's number format.
 */
using System;
using System.Text;

namespace DALDELIO.Common.SocketCommsManager
{
    public class SngArrayTranslator
    {
        public string ConvertFromString(ref float[] dataArrayBuffer, string strMessage, int messageLength)
        {
            dataArrayBuffer = new float[messageLength];
            var x = strMessage;
            for (var i = 0; i < messageLength; i++)
            {
                // Each loop consumes one value, so text with fewer than messageLength semicolons
                // makes Substring throw. Any text after the last consumed separator is returned to
                // the caller.
                var charindex = x.IndexOf(';');
                var sngData = x.Substring(0, charindex);
                x = x.Substring(charindex + 1);
                dataArrayBuffer[i] = Convert.ToSingle(sngData);
            }
            return x;
        }

        public string ConvertToString(float[] data)
        {
            var sb = new StringBuilder();

            for (var i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString());
                sb.Append(";");
            }
            return sb.ToString();
        }
    }
}
