using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GARRALIN.Infrastructure.Extensions;

namespace Callemex
{
    public static class CollectionExtensionsBasics
    {
        /// <summary>
        /// Adds the range.
        /// Replacing: AddRange(dic.Values)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="items">The items.</param>
        /// <exception cref="System.ArgumentNullException">
        /// source
        /// or
        /// items
        /// </exception>
        public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            // Uses a public AddRange on the runtime type when one exists, such as List<T>,
            // otherwise adds one item at a time.
            var methodInfo = source.GetType().GetMethod("AddRange");
            if (methodInfo == null)
            {
                foreach (var item in items)
                {
                    source.Add(item);
                }
            }
            else
            {
                // Invoke throws if the found AddRange takes other parameters or several overloads
                // make GetMethod ambiguous.
                methodInfo.Invoke(source, new object[] { items });
            }
        }

        /// <summary>
        /// Removes the all.  From 'http://stackoverflow.com/questions/1582285/how-to-remove-elements-from-a-generic-list-while-iterating-over-it'
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection">The collection.</param>
        /// <param name="match">The match.</param>
        /// <returns>Returns the amount of items removed.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// collection
        /// or
        /// match
        /// </exception>
        public static int RemoveAll<T>(this ICollection<T> collection, Predicate<T> match)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            if (match == null)
            {
                throw new ArgumentNullException("match");
            }

            // Groups equal items so each distinct value is tested by match once; every copy goes
            // with its group.
            var dictionary = collection.ToLookup(x => x)
                .ToDictionaryWithFirstValue(b => b.Key, b => b.ToList());

            // Materialised first because the dictionary is modified in the loop below.
            var itemsToBeRemoved = dictionary.Where(x => match(x.Key)).ToList();
            foreach (var itemToBeRemoved in itemsToBeRemoved)
            {
                dictionary.Remove(itemToBeRemoved.Key);
            }

            // The collection is rebuilt from the remaining items, keeping their original order.
            var originalItems = collection.ToList();
            collection.Clear();
            foreach (var value in originalItems)
            {
                if (dictionary.ContainsKey(value))
                {
                    collection.Add(value);
                }
            }

            // Counts every copy removed, e.g. removing x from [x,y,x] returns 2.
            return itemsToBeRemoved.Sum(x => x.Value.Count);
        }
    }
}
