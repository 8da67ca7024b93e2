/*
 * Splits lists into fixed-size batches and builds random uppercase alphanumeric strings, which are
 * used to name temporary tables.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Callemex.Bulk
{
    public static class BulkUtils
    {
        public static List<List<T>> BreakIntoChunks<T>(this List<T> inputList, int chunkSize)
        {
            if (chunkSize <= 0) throw new ArgumentException(Callemex.Properties.Resources.ChunkSizeMustBeGreaterThanZero);

            var result = new List<List<T>>();
            // Consumes the input, so the caller's list ends empty; for example, 5 items with size
            // 2 give chunks of 2, 2 and 1, and an empty list gives no chunks.
            while (inputList.Count > 0)
            {
                var thisChunckSize = inputList.Count > chunkSize ? chunkSize : inputList.Count;
                result.Add(inputList.GetRange(0, thisChunckSize));
                inputList.RemoveRange(0, thisChunckSize);
            }
            return result;
        }

        internal static string Characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        internal static string CreateRandomString(int length)
        {
            // Each new Random takes its seed from a new Guid, so calls made at the same moment
            // differ.
            var random = new Random(Guid.NewGuid().GetHashCode());
            var randomString = new StringBuilder(length);

            for (int i = 0; i < length; i++)
            {
                // Picks one of the 36 characters by a random index.
                randomString.Append(Characters[random.Next(Characters.Length)]);
            }
            return randomString.ToString();
        }

        internal static string GetOracleTempTableName()
        {
            // The leading letter plus 29 random characters makes a 30-character name that always
            // starts with a letter.
            return "T" + CreateRandomString(29);
        }
    }
}
