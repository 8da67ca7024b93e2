/*
 * Provides an owned collection of TSeriesTextField items with a typed Items indexer, plus a nested
 * factory that creates it for a given owner and item class. Reads cast the stored item to
 * TSeriesTextField, and writes copy the given field's properties into the existing item with
 * Assign.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeSeriesTextEd
{
	[Borland.Delphi.TUnitName("TeeSeriesTextEd")]
	public partial class TSeriesTextFields : Borland.Vcl.TOwnedCollection
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class TSeriesTextFieldsFactory : Borland.Vcl.TOwnedCollection.OwnedCollectionFactory
		{
			public TSeriesTextFieldsFactory()
			{
				FInstanceTypeHandle = typeof(TSeriesTextFields).TypeHandle;
				FClassParent = Borland.Vcl.TOwnedCollection.OwnedCollectionFactory.__nb235c1e93c71e7796b98d39c;
			}	// of constructor
			
			static TSeriesTextFieldsFactory()
			{
				// Creates the shared factory instance and then forces the collection's static
				// constructor.
				cwd = new TSeriesTextFields.TSeriesTextFieldsFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TSeriesTextFields).TypeHandle);
			}	// of static constructor
			
			public virtual object CreateInstance(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass)
			{
				object Result;
				Result = new TSeriesTextFields(AOwner, ItemClass);
				return Result;
			}	// of function CreateInstance
		}	// of class TSeriesTextFieldsFactory
		
		internal TSeriesTextField Get(int Index)
		{
			// Returns null when the item at Index is not a TSeriesTextField.
			TSeriesTextField Result = base[Index] as TSeriesTextField;
			return Result;
		}
		
		internal void Put(int Index, [In] TSeriesTextField Value)
		{
			// The collection keeps its own item object: assigning copies values and never swaps
			// the stored reference, so Value stays the caller's to manage.
			this[Index].Assign(Value);
		}
		
		[IndexerName("Items")]
		[Browsable(false)]
		public TSeriesTextField this[int Index]
		{
			get
			{
				TSeriesTextField Result = Get(Index);
				return Result;
			}
			
			[param: In]
			set
			{
				Put(Index, value);
			}
		}	// of property Items
		
		static TSeriesTextFields()
		{
			// Runs the TeeSeriesTextEd unit's static initialization the first time this class is
			// touched.
			RuntimeHelpers.RunClassConstructor(typeof(TeeSeriesTextEd.Units.TeeSeriesTextEd).TypeHandle);
		}	// of static constructor
		
		public TSeriesTextFields(System.MarshalByRefObject AOwner, [Borland.Delphi.TAliasType(typeof(Borland.Vcl.TCollectionItem.CollectionItemClass))] Borland.Vcl.TCollectionItem.CollectionItemClass ItemClass) : base(AOwner, ItemClass)
		{
		}	// of constructor
	}	// of class TSeriesTextFields
}	// of namespace TeeSeriesTextEd
