using System;
using System.Collections.Generic;

namespace Callemex
{
    /// <summary>
    /// Defines methods to support the comparison of objects for equality.
    /// </summary>
    /// <typeparam name="T">
    /// The type of T to compare.
    /// </typeparam>
    internal class GenericComparer<T> : IEqualityComparer<T>
    {
        /// <summary>
        /// The expression.
        /// </summary>
        private readonly Func<T, T, bool> _expression;

        /// <summary>
        /// The hashcode function.
        /// </summary>
        private readonly Func<T, int> _hashcodeFunction;

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericComparer{T}" /> class.
        /// Overloaded constructor.
        /// </summary>
        /// <param name="lambda">
        /// The lambda is used for the comparer <see cref="Func{T,T, Boolean}" />.
        /// </param>
        public GenericComparer(Func<T, T, bool> lambda)
            : this(lambda, obj => 0)//// by default always return 0
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericComparer{T}" /> class.
        /// </summary>
        /// <param name="comparer">
        /// The comparer for Equals <see cref="Func{T, T, Boolean}" />.
        /// </param>
        /// <param name="hashCodeFunc">
        /// The hashcode function <see cref="Func{T, Int32}" />.
        /// </param>
        public GenericComparer(Func<T, T, bool> comparer, Func<T, int> hashCodeFunc)
        {
            this._expression = comparer;
            this._hashcodeFunction = hashCodeFunc;
        }

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">
        /// The first object of type T to compare.
        /// </param>
        /// <param name="y">
        /// The second object of type T to compare.
        /// </param>
        /// <returns>
        /// True if the specified objects are equal; otherwise false.
        /// </returns>
        public bool Equals(T x, T y)
        {
            // The delegates are called as given; a null comparer makes every comparison throw.
            return this._expression.Invoke(x, y);
        }

        /// <summary>
        /// Return a hash code for the specified object.
        /// </summary>
        /// <param name="obj">
        /// The Object for which a hash code is to be returned.
        /// </param>
        /// <returns>
        /// A hash code for the specified object.
        /// </returns>
        public int GetHashCode(T obj)
        {
            return this._hashcodeFunction.Invoke(obj);
        }
    }
}
