using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using com.ixtevio;

namespace com.ixtevio
{
	/// <summary>
	/// Two-level array of StringPair values, addressed as [i][j] over the wrapped bn object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public partial class StringPairArrayArray : IStringPairArrayArray, IDisposable
	{
		/// <summary>
		/// A null pointer makes this a no-op. erh gets the pointer while its memory is live, and
		/// delete must stay last. The field is then cleared, so a second call is a no-op; the
		/// wrapper must not be used after this.
		/// </summary>
		[Description("Default destructor.")]
		private unsafe void ReleaseUnmanaged()
		{
			bn* ptr = _unmanaged;
			if (ptr != null)
			{
				Module1.erh(ptr);
				Module1.delete(ptr);
				_unmanaged = null;
			}
		}

		/// <summary>
		/// Indices are cast to uint with no range check here, so -1 becomes 4294967295. Each call
		/// builds a new StringPair wrapper.
		/// </summary>
		[Description("Returns the value of element j in the array at index i.\n@param i The outer index.\n@param j The inner index.\n@returns The StringPair value at the given indices.")]
		public virtual unsafe StringPair get(int i, int j)
		{
			br* ptr = Module1.erj(@unmanaged(), (uint)i);
			return new StringPair(Module1.ere(ptr, (uint)j));
		}

		/// <summary>
		/// value must not be null, because its pointer is read before the store.
		/// </summary>
		[Description("Sets the value of element j in the array at index i.\n@param i The outer index.\n@param j The inner index.\n@param value The StringPair value to be set.")]
		public virtual unsafe void set(int i, int j, StringPair value)
		{
			br* ptr = Module1.erj(@unmanaged(), (uint)i);
			Module1.erd(ptr, (uint)j, value.@unmanaged());
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_StringPairArrayArray object.")]
		public unsafe bn* stringPairArrayArray()
		{
			return @unmanaged();
		}

		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_StringPairArrayArray object.")]
		public virtual unsafe bn* @unmanaged()
		{
			return _unmanaged;
		}

		[SpecialName]
		[Description("Returns the pointer to the (unmanaged) wrapped galrinia_StringPairArrayArray object.")]
		public unsafe bn* op_Implicit()
		{
			return @unmanaged();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
		{
			if (flag)
			{
				ReleaseUnmanaged();
			}
		}

		public void Dispose()
		{
			Dispose(flag: true);
			GC.SuppressFinalize(this);
		}

		private unsafe bn* _unmanaged;
	}
}
