namespace Callemex
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    using Properties;

    /// <summary>
    /// Provides extensions methods for <see cref="ICollection{T}"/>. <br />
    /// </summary>
    public static class CollectionExtensions
    {
        private static readonly ConcurrentDictionary<Tuple<Type, Type>, XmlSerializer> Serializers =
            new ConcurrentDictionary<Tuple<Type, Type>, XmlSerializer>();

        private static XmlSerializer GetSerializer(Type collectionType, Type itemType)
        {
            return Serializers.GetOrAdd(
                Tuple.Create(collectionType, itemType),
                key => new XmlSerializer(key.Item1, new[] { key.Item2 }));
        }

        /// <summary>
        /// Splits a sequence of T into chunks.
        /// </summary>
        /// <typeparam name="T">Type of variable for this function.</typeparam>
        /// <param name="source">
        /// The input sequence <see cref="IEnumerable{T}"/>.
        /// </param>
        /// <param name="chunkSize">
        /// The chunk size -  must be greater than 0; 1000 unless given.
        /// </param>
        /// <returns>
        /// The current chunk <see cref="IEnumerable"/>.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// > <paramref name="chunkSize"/> is less than 1.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// > <paramref name="source"/> is null.
        /// </exception>
        public static IEnumerable<IEnumerable<T>> Slice<T>(this IEnumerable<T> source, int chunkSize = 1000)
        {
            // The checks run only when enumeration starts, because this is an iterator; a bad
            // chunk size or null source throws on the first MoveNext, not at the call.
            if (chunkSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(chunkSize), Resources.ChunkSizeMustBeGreaterThanZero);
            }

            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            var chunk = new List<T>(chunkSize);

            using (var enumerator = source.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    chunk.Add(enumerator.Current);

                    if (chunk.Count == chunkSize)
                    {
                        // The yielded list is never touched again; a fresh list is made for the
                        // next chunk, so callers may keep earlier chunks. For 7 items and size 3
                        // the chunks hold 3, 3 and 1 items.
                        yield return chunk;
                        chunk = new List<T>(chunkSize);
                    }
                }

                // A trailing partial chunk is returned; an empty source yields no chunks at all.
                if (chunk.Count > 0)
                {
                    yield return chunk;
                }
            }
        }

        /// <summary>
        /// Compares this <see cref="ICollection{T}"/> with the specified <paramref name="current"/> list.<br /> 
        /// </summary>
        /// <typeparam name="T">Variable of Type T for the function.</typeparam>
        /// <param name="geometry">
        /// The first sequence to compare <see cref="IEnumerable{T}"/>. 
        /// </param>
        /// <param name="current">
        /// The second sequence to compare <see cref="IEnumerable{T}"/>.  
        /// </param>
        /// <returns>True if the two sequences are equal, false otherwise.</returns>
        public static bool CompareCollections<T>(this ICollection<T> geometry, ICollection<T> current) where T : IEquatable<T>
        {
            // Sanity check before proceeding.
            if (geometry == null || current == null || geometry.Count != current.Count)
            {
                // Two null collections compare as unequal, as does a null against an empty
                // collection.
                return false;
            }

            for (var index = 0; index < geometry.Count; index++)
            {
                // ElementAt on a plain ICollection may walk from the start each time, so the loop
                // can cost quadratic time for non-indexed collections. Order matters: equal items
                // in a different order give false.
                if (!geometry.ElementAt(index).Equals(current.ElementAt(index)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Serializes the specified collection into a XML Format.<br />
        /// </summary>
        /// <typeparam name="T">Variable of Type T for this function.</typeparam>
        /// <remarks>
        /// Only call when reading in entire file.<br />
        /// Use a stream to read the data in.<br />
        /// </remarks>
        /// <param name="collection">The collection <see cref="ICollection{T}"/>.</param>
        /// <param name="stream">The stream.<see cref="Stream"/></param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="collection"/> is null or <paramref name="stream"/> is null.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// Error serializing collection
        /// </exception>
        public static void Serialize<T>(this ICollection<T> collection, Stream stream)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection), Resources.ArgumentNullException);
            }

            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream), Resources.ArgumentNullException);
            }

            try
            {
                var serializer = GetSerializer(collection.GetType(), typeof(T));
                // Rewinding and truncating first means the stream ends up holding only this
                // collection, with no leftover bytes from a longer earlier write. The stream must
                // therefore support seeking and SetLength.
                stream.Seek(0, SeekOrigin.Begin);
                stream.SetLength(0);

                // The writer is flushed but not disposed, so the caller's stream stays open.
                TextWriter writer = new StreamWriter(stream);

                serializer.Serialize(writer, collection);
                writer.Flush();
            }
            catch (Exception ex)
            {
                // Every failure, including the seek on a non-seekable stream, is wrapped with the
                // item type name and the cause kept as inner exception.
                throw new InvalidOperationException(
                    String.Format(
                        CultureInfo.CurrentCulture,
                        Resources.ErrorSerializingCollection,
                        typeof(T).Name),
                    ex);
            }
        }

        /// <summary>
        /// Deserializes the collection from the specified file stream.<br />
        /// </summary>
        /// <remarks>
        /// Only call when reading file from an existing file.
        /// Use a stream to read data in. <br />
        /// </remarks>
        ///<param name="collection">The collection <see cref="ICollection{T}"/>.</param>
        /// <param name="stream">The stream.<see cref="Stream"/></param>
        /// <typeparam name="T">Variable of Type T for the function.</typeparam>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="collection"/> is null or <paramref name="stream"/> is null.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// Error deserializing collection
        /// </exception>
        public static void Deserialize<T>(this ICollection<T> collection, Stream stream)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection), Resources.ArgumentNullException);
            }

            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream), Resources.ArgumentNullException);
            }

            try
            {
                // The collection is cleared before anything is read, so a failed read leaves it
                // empty rather than unchanged.
                collection.Clear();
                var serializer = GetSerializer(collection.GetType(), typeof(T));
                stream.Seek(0, SeekOrigin.Begin);
                TextReader reader = new StreamReader(stream);

                // The serializer is built for the runtime type of the target collection, so the
                // file must hold that same collection type for the cast to succeed.
                collection.AddRange((ICollection<T>)serializer.Deserialize(reader));
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    String.Format(
                        CultureInfo.CurrentCulture,
                        Resources.ErrorDeserializingCollection,
                        typeof(T).Name),
                    ex);
            }
        }

        /// <summary>
        /// Produces the set difference of two sequences by using the 
        /// lambda passed by the caller.
        /// </summary>
        /// <param name="listA">
        /// First list of objects <see cref="IEnumerable{T}"/>
        /// </param>
        /// <param name="listB">
        /// Second list of objects <see cref="IEnumerable{T}"/>
        /// </param>
        /// <param name="lambda">
        /// The lambda to use for comparison  <see cref="Func{T1,T2, Boolean}"/>
        /// </param>
        /// <typeparam name="T">
        /// Type of variable we are comparing with.
        /// </typeparam>
        /// <returns>
        /// Last List <see cref="IEnumerable{T}"/>
        /// </returns>
        public static IEnumerable<T> Except<T>(this IEnumerable<T> listA, IEnumerable<T> listB, Func<T, T, bool> lambda)
        {
            // The comparer returns the same hash for every item, so the set operation compares
            // each pair through the lambda; cost grows with the product of both list sizes.
            return listA.Except(listB, new GenericComparer<T>(lambda));
        }

        /// <summary>
        /// Produces the set intersection of two sequences by using the 
        /// lambda passed by the caller.
        /// </summary>
        /// <param name="listA">
        /// First list of objects <see cref="IEnumerable{T}"/>
        /// </param>
        /// <param name="listB">
        /// Second list of objects <see cref="IEnumerable{T}"/>
        /// </param>
        /// <param name="lambda">
        /// The lambda to use for comparison  <see cref="Func{T1,T2, Boolean}"/>
        /// </param>
        /// <typeparam name="T">
        /// Type of variable we are comparing with.
        /// </typeparam>
        /// <returns>
        /// Last List <see cref="IEnumerable{T}"/>
        /// </returns>
        public static IEnumerable<T> Intersect<T>(
            this IEnumerable<T> listA,
            IEnumerable<T> listB,
            Func<T, T, bool> lambda)
        {
            // Intersect also drops duplicates as judged by the lambda, as LINQ set operations do.
            return listA.Intersect(listB, new GenericComparer<T>(lambda));
        }

        /// <summary>
        /// Creates a <see cref="Collection{T}"/> from an <see cref="IEnumerable{T}"/>.
        /// </summary>
        /// <remarks>A simple example <code>list.ToCollection(); </code></remarks>
        /// <typeparam name="T">Type of item in a list.</typeparam>
        /// <param name="list">The list to convert<see cref="IEnumerable{T}"/>.</param>
        /// <returns>List converted into a collection<see cref="Collection{T}"/>.</returns>
        public static Collection<T> ToCollection<T>(this IEnumerable<T> list)
        {
            var collection = new Collection<T>();
            // A null list is passed straight on to AddRange.
            collection.AddRange(list);
            return collection;
        }
    }
}
