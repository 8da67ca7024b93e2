#pragma warning disable 109, 1591
namespace TeEngine
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Forms;
using Borland.Vcl.Types;
using Borland.Vcl.Controls;
using TeeProcs;
using System.ComponentModel;
/// <summary>
/// Accesses TChartValueList.
/// </summary>
[TUnitNameAttribute("TeEngine")]
public partial class TChartValueList : System.MarshalByRefObject, System.IDisposable, IPersistent
{
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public partial class ChartValueListMeta : ClassReference
    {

        public ChartValueListMeta()
        {
        	FInstanceTypeHandle = typeof(TChartValueList).TypeHandle;

        }

        static ChartValueListMeta()
        {
        
        	// The static constructor creates the shared metaclass instance and forces the class
        	// constructor of TChartValueList to run.
        	ccd = new TChartValueList.ChartValueListMeta();
        	RuntimeHelpers.RunClassConstructor(typeof(TChartValueList).TypeHandle);
        }


        public virtual Object CreateChartValueList(TChartSeries AOwner, [InAttribute] String AName)
        {
            return( new TChartValueList(AOwner, AName));
        }

    }

    internal int CompareValueIndex(int Index1, int Index2)
    {
        double A;
        double B;
        int Result;
        A = Value[Index1];
        B = Value[Index2];
        if ((A < B))
        {
            Result = -1;
        }
        else
        {
            if ((A > B))
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }

        }
        // Negating the result lets the same ascending comparison drive a descending sort.
        if ((FOrder == TChartListOrder.loDescending))
        {
            Result = -Result;
        }
        return( Result);
    } // CompareValueIndex

    public virtual void Dispose()
    {
        // The guard makes a second Dispose do nothing.
        if ( ! Disposed_ )
        {
            ClearValues();
            Disposed_ = true;
        }
    } // Dispose


    /// <summary>
    /// Copies the settings of another TChartValueList.
    /// </summary>
    
    public virtual void Assign(System.MarshalByRefObject Source)
    {
        TChartValueList tmpList;
        if (Source is TChartValueList)
        {
            tmpList = (TChartValueList) Source;
            // Assign copies only the settings, not the values or Count.
            FOrder = tmpList.FOrder;
            FDateTime = tmpList.FDateTime;
            FValueSource = tmpList.FValueSource;
        }
    } // Assign

    

    [BrowsableAttribute(false)]
    public int Count
    {
        get
        {
            return( FCount);
        }

        set
        {
            FCount = value;
        }

    }
    /// <summary>
    /// Deletes one value.
    /// </summary>
    
    public virtual void Delete(int ValueIndex)
    {
        // Count is lowered before the copy, so Count - ValueIndex is exactly the number of values
        // after the deleted one. The last slot keeps its old value, but it now lies past Count.
        Count = Count - 1;
        if ((ValueIndex < Count))
        {
            System.Array.Copy(Value, ValueIndex + 1, Value, ValueIndex, Count - ValueIndex);
        }
        Modified = true;
    } // Delete

    /// <summary>
    /// Deletes a range of values.
    /// </summary>
    
    public void Delete(int Start, int Quantity)
    {
        // Example: with Count 10, Start 2 and Quantity 3, Count becomes 7 and values 5 to 9 move
        // to slots 2 to 6.
        Count = Count - Quantity;
        if ((Start < Count))
        {
            System.Array.Copy(Value, Start + Quantity, Value, Start, Count - Start);
        }
        Modified = true;
    } // Delete

    
    /// <summary>
    /// Exchanges two values in the list.
    /// </summary>
    
    public void Exchange(int Index1, int Index2)
    {
        double Temp;
        Temp = Value[Index1];
        Value[Index1] = Value[Index2];
        Value[Index2] = Temp;
        Modified = true;
        // Only Index1 is reported to the owner, even though both positions change.
        FOwner.NotifyValue(TValueEvent.veModify, Index1);
    } // Exchange

    /// <summary>
    /// Fills the list with a N values starting at zero.
    /// </summary>
    
    public void FillSequence()
    {
        int t;
        for (t = 0; t <= Count - 1; t++)
            {
            Value[t] = t;
        }
        Modified = true;
        // Index 0 is passed as a single notice for a change to the whole list.
        FOwner.NotifyValue(TValueEvent.veModify, 0);
    } // FillSequence

    
    /// <summary>
    /// Returns first value of the list.
    /// </summary>
    
    public double First()
    {
        // This call needs a non-empty list, because nothing checks Count before the index is read.
        return( Value[0]);
    } // First

    
    /// <summary>
    /// Returns the last value of the list.
    /// </summary>
    
    public double Last()
    {
        // An empty list reads index -1 here, so callers must check Count first.
        return( Value[Count - 1]);
    } // Last

    [BrowsableAttribute(false)]
    public double MaxValue
    {
        get
        {
            return( GetMaxValue());
        }

    }

    
    /// <summary>
    /// Searches for one value object in the list and returns the index.
    /// </summary>
    
    public int Locate( [InAttribute] double AValue)
    {
        int Result;
        Result = Locate(AValue, 0, Count - 1);
        return( Result);
    } // Locate

    /// <summary>
    /// Searches for one value object in the list within a range and returns the index.
    /// </summary>
    
    public int Locate( [InAttribute] double AValue, int FirstIndex, int LastIndex)
    {
        int Result;
        int t;
        Result = -1;
        // The search is a linear scan with exact double equality, and returns the first match in
        // the range or -1.
        for (t = FirstIndex; t <= LastIndex; t++)
            {
            if ((Value[t] == AValue))
            {
                Result = t;
                break;
            }
        }
        return( Result);
    } // Locate

    /// <summary>
    /// Returns the difference between the maximum and minimum values.
    /// </summary>
    
    public double Range()
    {
        double Result;
        if (Modified)
        {
            RecalcStats();
        }
        // The recalculation must happen before the subtraction, or the range could come from stale
        // stats.
        Result = FMaxValue - FMinValue;
        return( Result);
    } // Range

    /// <summary>
    /// Moves the first value to the end of the list.
    /// </summary>
    
    public virtual void Scroll()
    {
        int t;
        double Temp;
        // Scroll rotates the values left by one, but it does not set Modified or notify the owner.
        // The stats are unchanged by a rotation.
        if ((Count > 0))
        {
            Temp = Value[0];
            for (t = 1; t <= Count - 1; t++)
                {
                Value[t - 1] = Value[t];
            }
            Value[Count - 1] = Temp;
        }
    } // Scroll

    [BrowsableAttribute(false)]
    public double MinValue
    {
        get
        {
            return( GetMinValue());
        }

    }

    [BrowsableAttribute(false)]
    public bool Modified
    {
        get
        {
            return( FModified);
        }

        set
        {
            FModified = value;
        }

    }

    [BrowsableAttribute(false)]
    public TChartSeries Owner
    {
        get
        {
            return( FOwner);
        }

    }

    [BrowsableAttribute(false)]
    public double TempValue
    {
        get
        {
            return( FTempValue);
        }

        set
        {
            FTempValue = value;
        }

    }

    [BrowsableAttribute(false)]
    public double Total
    {
        get
        {
            return( GetTotal());
        }

    }
    /// <summary>
    /// Recalculates minimum, maximum, absolute and total sums of values in the list.
    /// </summary>
    
    protected internal void RecalcStats()
    {
        // An empty or missing array gives zero for the minimum, maximum, total and absolute total,
        // rather than keeping the stats from earlier values.
        if ((Count > ((Value != null) ? Value.Length : 0)))
        {
            Count = (Value != null) ? Value.Length : 0;
        }
        if ((Count > 0))
        {
            RecalcStats(0);
        }
        else
        {
            FMinValue = 0;
            FMaxValue = 0;
            FTotal = 0;
            FTotalABS = 0;
        }
        // Clearing the flag lets the getters return the cached stats until the next change sets
        // Modified again.
        Modified = false;
    } // RecalcStats

    /// <summary>
    /// Recalculates minimum, maximum, absolute and total sums of values in the list.
    /// </summary>
    
    protected internal void RecalcStats(int StartIndex)
    {
        int t;
        int u;
        double tmpValue;
        // Count may be larger than the array, for example after it is set directly. Clamping it to
        // the array length keeps the loop inside the array.
        if ((Count > ((Value != null) ? Value.Length : 0)))
        {
            Count = (Value != null) ? Value.Length : 0;
        }
        if ((Count > 0))
        {
            if ((StartIndex == 0))
            {
                tmpValue = this.Value[0];
                FMinValue = tmpValue;
                FMaxValue = tmpValue;
                FTotal = tmpValue;
                FTotalABS = Math.Abs(tmpValue);
                u = 1;
            }
            else
            {
                u = 0;
            }
            // When StartIndex is 0, the first value seeds the minimum, maximum and totals, and the
            // loop starts at 1. With any other StartIndex, the loop adds into the stats already
            // held, so the values before StartIndex must already be counted.
            for (t = StartIndex + u; t <= Count - 1; t++)
            {
                tmpValue = this.Value[t];
                // The else means a value that sets a new minimum is never tested against the
                // maximum. This is correct only because both start from a real value in the list.
                if ((tmpValue < FMinValue))
                {
                    FMinValue = tmpValue;
                }
                else
                {
                    if ((tmpValue > FMaxValue))
                    {
                        FMaxValue = tmpValue;
                    }
                }
                FTotal = FTotal + tmpValue;
                FTotalABS = FTotalABS + Math.Abs(tmpValue);
            }

        }
        Modified = false;
    } // RecalcStats

    
    /// <summary>
    /// Sets value at index position in list.
    /// </summary>
    
    protected internal void SetValue(int ValueIndex, [InAttribute] double AValue)
    {
        Value[ValueIndex] = AValue;
        Modified = true;
        FOwner.NotifyValue(TValueEvent.veModify, ValueIndex);
    } // SetValue

    /// <summary>
    /// Sorts the list according to its Order.
    /// </summary>
    
    public void Sort()
    {
        if ((Order != TChartListOrder.loNone))
        {
            // Swaps go through the owning series, so every value list of that series moves
            // together and points stay aligned. An unordered list is never sorted.
            TeeProcs.Units.TeeProcs.TeeSort(0, Count - 1, new TTeeSortCompare(CompareValueIndex), new TTeeSortSwap(Owner.SwapValueIndex));
        }
    } // Sort

    
    /// <summary>
    /// Returns sum of the absolute values in the list.
    /// </summary>
    
    [BrowsableAttribute(false)]
    public double TotalABS
    {
        get
        {
            return( GetTotalABS());
        }

        set
        {
            FTotalABS = value;
        }

    }
    [IndexerNameAttribute("Items")]
    [BrowsableAttribute(false)]
    public double this[int ValueIndex]
    {
        get
        {
            return( GetValue(ValueIndex));
        }

        set
        {
            SetValue(ValueIndex, value);
        }

    }
    [SpecialName]
    public bool get_DateTime()
    {  return FDateTime; }
    [SpecialName]
    public void set_DateTime([InAttribute] bool Value)
    {  SetDateTime(Value); }
    public bool stored_DateTime()
    { return IsDateStored(); } // DateTime

    internal double GetMaxValue()
    {
        double Result;
        // The stats are computed lazily: any change only sets Modified, and the first read
        // afterwards recalculates everything.
        if (Modified)
        {
            RecalcStats();
        }
        Result = FMaxValue;
        return( Result);
    } // GetMaxValue

    internal double GetMinValue()
    {
        double Result;
        if (Modified)
        {
            RecalcStats();
        }
        Result = FMinValue;
        return( Result);
    } // GetMinValue

    
    /// <summary>
    /// Returns the total of the list values.
    /// </summary>
    
    internal double GetTotal()
    {
        double Result;
        if (Modified)
        {
            RecalcStats();
        }
        Result = FTotal;
        return( Result);
    } // GetTotal

    
    /// <summary>
    /// Returns the absolute total of the list values.
    /// </summary>
    
    internal double GetTotalABS()
    {
        double Result;
        if (Modified)
        {
            RecalcStats();
        }
        Result = FTotalABS;
        return( Result);
    } // GetTotalABS

    /// <summary>
    /// Check to store DateTime property.
    /// </summary>
    
    internal bool IsDateStored()
    {
        bool Result;
        // DateTime is saved only when it differs from the default set by InitDateTime.
        Result = !(FDateTime == IDefDateTime);
        return( Result);
    } // IsDateStored

    /// <summary>
    /// Stores DateTime property.
    /// </summary>
    
    internal void SetDateTime([InAttribute] bool Value)
    {
        FOwner.SetBooleanProperty(ref FDateTime, Value);
    } // SetDateTime

    internal void ReadMultiplier(TReader Reader)
    {
        // A stored multiplier of 1 is ignored, and any other value only shows a message; the value
        // itself is discarded.
        if ((Reader.ReadFloat() != 1))
        {
            TeEngine.Units.TeEngine.ShowMessageUser("Error: Multiplier property is obsolete.\rModify TeeDefs.inc (enable Multiplier) and recompile.");
        }
    } // ReadMultiplier

    /// <summary>
    /// Stores ValueSouce property.
    /// </summary>
    
    internal void SetValueSource([InAttribute] String Value)
    {
        // Null and empty are treated as equal, so a change between them does not trigger a data
        // source check.
        if ((String.CompareOrdinal(FValueSource ?? String.Empty, Value ?? String.Empty) != 0))
        {
            FValueSource = Value;
            FOwner.CheckDataSource();
        }
    } // SetValueSource

    /// <summary>
    /// Adds TempValue to the list, keeping its order. Returns the index of the new value.
    /// </summary>
    
    protected internal int AddChartValue()
    {
        int Result;
        int c;
        int t;
        int Last_;
        if ((Order == TChartListOrder.loNone))
        {
            c = Count;
            EnsureCapacity(this);
            Value[c] = TempValue;
            Count = Count + 1;
        }
        else
        {
            Last_ = Count - 1;
            if ((Last_ == -1) || ((Order == TChartListOrder.loAscending) && (TempValue >= Value[Last_])) || ((Order == TChartListOrder.loDescending) && (TempValue <= Value[Last_])))
            {
                // Appending keeps the order when the new value is at or past the current end: at
                // least the last value for ascending, at most the last value for descending. An
                // empty list always takes this branch, so Value[Last_] is never read at index -1.
                c = Count;
                EnsureCapacity(this);
                Value[c] = TempValue;
                Count = Count + 1;
            }
            else
            {
                if ((Order == TChartListOrder.loAscending))
                {
                    // The scan walks back over values strictly greater than TempValue, so an equal
                    // value is placed after existing equal values. Example: inserting 3 into 1,3,5
                    // stops at index 1 and gives 1,3,3,5, with the new value at index 2.
                    while ((Last_ >= 0) && (Value[Last_] > TempValue))
                    {
                        Last_ = Last_ - 1;
                    }
                }
                else
                {
                    while ((Last_ >= 0) && (Value[Last_] < TempValue))
                    {
                        Last_ = Last_ - 1;
                    }
                }
                // When the scan passes the start of the list, Last_ is -1 and the value goes in at
                // index 0.
                c = Last_ + 1;
                EnsureCapacity(this);
                // The shift runs from the end backwards so that no value is overwritten before it
                // has moved. EnsureCapacity must run first, because the loop writes Value[Count].
                for (t = Count; t > c; t--)
                {
                    Value[t] = Value[t - 1];
                }
                Value[c] = TempValue;
                Count = Count + 1;
            }
        }
        Modified = true;
        // The result is the position where the value was stored, which can come before the old end
        // in an ordered list.
        Result = c;
        return( Result);
    } // AddChartValue

    
    /// <summary>
    /// Adds a new value. Returns the new value index.
    /// </summary>
    
    protected internal virtual int AddChartValue([InAttribute] double AValue)
    {
        int Result;
        TempValue = AValue;
        Int32 tmpIndex = AddChartValue();
        Result = tmpIndex;
        return( Result);
    }

    
    protected internal virtual void ClearValues()
    {
        Count = 0;
        Value = null;
        Modified = true;
    }

    protected internal virtual void DefineProperties(TFiler Filer)
    {
        TPersistentHelper.DefineProperties(this, Filer);
        // A null writer means Multiplier is only read from older stored charts and is never
        // written back.
        Filer.DefineProperty("Multiplier", new TReaderProc(ReadMultiplier), (TWriterProc) null, false);
    }

    void IPersistent.DefineProperties(TFiler Filer)
    {
    	this.DefineProperties(Filer);
    }

    protected internal double GetValue(int ValueIndex)
        {
        return( Value[ValueIndex]);
    }

    protected internal void InitDateTime(bool Value)
    {
        FDateTime = Value;
        // This records the default that decides whether DateTime is stored.
        IDefDateTime = Value;
    } // InitDateTime

    
    /// <summary>
    /// Inserts a value.
    /// </summary>
    
    protected internal virtual void InsertChartValue(int ValueIndex, [InAttribute] double AValue)
    {
        int N;
        EnsureCapacity(this);
        N = Count - ValueIndex;
        if ((N > 0))
        {
            System.Array.Copy(Value, ValueIndex, Value, ValueIndex + 1, N);
        }
        Value[ValueIndex] = AValue;
        Count = Count + 1;
        Modified = true;
    }

    private static void EnsureCapacity([InAttribute] TChartValueList List)
    {
        int len;
        int newLen;
        double[] tmpValues;
        len = (List.Value != null) ? List.Value.Length : 0;
        // The array grows by TeeDefaultCapacity slots at a time, not one, so repeated adds
        // reallocate only now and then. Values past Count are spare room and are not list values.
        if ((List.Count + 1 > len))
        {
            newLen = len + TeEngine.Units.TeEngine.TeeDefaultCapacity;
            // A negative length is clamped to zero so that the array allocation does not throw.
            tmpValues = new double[(newLen < 0) ? 0 : newLen];
            if ((newLen > 0) && (List.Value != null))
            {
                System.Array.Copy(List.Value, tmpValues, Math.Min(List.Value.Length, newLen));
            }
            List.Value = tmpValues;
        }
    } // EnsureCapacity

    public virtual string GetNamePath()
    {
    	return TPersistentHelper.GetNamePath(this);
    }

    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
    {
        return( TPersistentHelper.GetRootDesigner(this));
    }

    protected internal virtual System.MarshalByRefObject GetOwner()
    {
        return( TPersistentHelper.GetOwner(this));
    }

    System.MarshalByRefObject IPersistent.GetOwner()
    {
    	return this.GetOwner();
    }

    void IPersistent.AssignTo(System.MarshalByRefObject Dest)
    {
    	this.AssignTo(Dest);
    }

    protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
    {
    	TPersistentHelper.AssignTo(this, Dest);
    }

    
    public TChartValueList( TChartSeries AOwner, [InAttribute] String AName) : 
            base()
    {
        TPersistentHelper.Create(this);
        Modified = true;
        FOwner = AOwner;
        // The list registers itself with its owner series when there is one. A list with no owner
        // still works, but Exchange, SetValue and Sort need an owner.
        if ((FOwner != null))
        {
            FOwner.FValuesList.Add(this);
        }
        FName = AName;
        // The list starts empty, with a null array. The first add allocates the storage.
        ClearValues();

    } // Create

    /// <summary>
    /// Returns a value of the list as text.
    /// </summary>
    
    public string ValueToString( [InAttribute] int Index)
    {
        String Result;
        Result = Borland.Vcl.Units.SysUtils.FloatToStr(Value[Index]);
        return( Result);
    }

    [BrowsableAttribute(true)]
    public string Name
    {
        get
        {
            return( FName);
        }

        set
        {
            FName = value;
        }

    }

    [BrowsableAttribute(true)]
    public TChartListOrder Order
    {
        get
        {
            return( FOrder);
        }

        set
        {
            FOrder = value;
        }

    }

    [BrowsableAttribute(true)]
    public string ValueSource
    {
        get
        {
            return( FValueSource);
        }

        set
        {
            SetValueSource(value);
        }

    }

    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [return: TAliasTypeAttribute(typeof(ClassReference))]
    public ClassReference ClassType()
    {
        return( TObjectHelper.ClassType(this));
    }

    /// <summary>
    /// Returns the name of the specified class. See also TObject.ClassName Method.
    /// </summary>
    
    [TMethodAttribute(4u)]
    public static string ClassName(TChartValueList.ChartValueListMeta Self)
    {
        string Result;
        Result = TObjectHelper.ClassName((ClassReference) Self);
        return( Result);
    } // ClassName

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(TChartValueList.ChartValueListMeta Self, [InAttribute] string Name)
    {
        return( TObjectHelper.ClassNameIs(((ClassReference) (Self)), Name));
    }

    /// <summary>
    /// Returns the parent class name of the specified class. See also ClassName Function.
    /// </summary>
    
    [return: TAliasTypeAttribute(typeof(ClassReference))]
    [TMethodAttribute(4u)]
    public static ClassReference ClassParent(TChartValueList.ChartValueListMeta Self)
    {
        ClassReference Result;
        Result = TObjectHelper.ClassParent((ClassReference) Self);
        return( Result);
    } // ClassParent

    /// <summary>
    /// Returns a pointer to the specified class. See also ClassName Function.
    /// </summary>
    
    [TMethodAttribute(4u)]
    public static Type ClassInfo(TChartValueList.ChartValueListMeta Self)
    {
        Type Result;
        Result = TObjectHelper.ClassInfo((ClassReference) Self);
        return( Result);
    } // ClassInfo

    /// <summary>
    /// This method returns a boolean value indicats if an object belongs to a class. If the object's class is Self or a descendent of Self, InheritsFrom returns True. The object's class is the class returned by its ClassType method.
    /// </summary>
    
    [TMethodAttribute(4u)]
    public static bool InheritsFrom(TChartValueList.ChartValueListMeta Self, ClassReference AClass)
    {
        return( TObjectHelper.InheritsFrom(((ClassReference) (Self)), AClass));
    }

    /// <summary>
    /// This method returns the address of a dynamic method in the calling object's class. If the method specified by Name does not exist, MethodAddress returns nil.
    /// </summary>
    
    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TChartValueList.ChartValueListMeta Self, [InAttribute] string AName)
    {
        return( TObjectHelper.MethodAddress(((ClassReference) (Self)), AName));
    }

    /// <summary>
    /// Compute the name of the method that is at a given address in an object's class, by scanning the dynamic method table.
    /// </summary>
    
    [TMethodAttribute(4u)]
    public static string MethodName(TChartValueList.ChartValueListMeta Self, System.Reflection.MemberInfo ACode)
    {
        return( TObjectHelper.MethodName(((ClassReference) (Self)), ACode));
    }

    public object FieldAddress([InAttribute] string AName)
    {
        return( TObjectHelper.FieldAddress(this, AName));
    }

    public void Dispatch( ref System.Object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }


}
#pragma warning restore 1591
}
