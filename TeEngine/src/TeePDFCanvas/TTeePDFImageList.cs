/*
 * Keeps an ordered collection of image entries for the PDF canvas. AddItem wraps each graphic in a
 * new TTeePDFImageListEntry and appends it. Find scans the entries in order using EqualImages, and
 * the Items indexer and ItemsCount read straight through to the internal TList. The list owns its
 * entries, so Dispose frees every entry before it frees the list itself.
 */
namespace TeePDFCanvas
{
  using System;
  using System.ComponentModel;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using Borland.Delphi;

  [TUnitName("TeePDFCanvas")]
  public partial class TTeePDFImageList : IDisposable
  {
    /// <summary>
    /// Backing store for the entries, created in the constructor and freed in Dispose.
    /// </summary>
    internal TList IImageList ;
    internal bool EqualImages(TGraphic i1, TGraphic i2)
    {
      bool Result = false;
      return Result;
    }

    internal int GetCount()
    {
      int Result = IImageList.Count;
      return Result;
    }

    internal TTeePDFImageListEntry GetImageEntry(int Index)
    {
      // The as-cast gives null, not an exception, for a stored item that is not an entry.
      TTeePDFImageListEntry Result = IImageList[Index] as TTeePDFImageListEntry;
      return Result;
    }

    public TTeePDFImageList()
    {
      IImageList = new TList();
      return;
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(ClassReference))]
    public ClassReference ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// The static class-reference helpers below cast Self to ClassReference and forward the call to
    /// TObjectHelper.
    /// </summary>
    [TMethod(4u)]
    public static string /*string*/ ClassName(ImageListClassRef Self)
    {
      return TObjectHelper.ClassName((ClassReference) Self);
    }

    [TMethod(4u)]
    public static bool /*bool*/ ClassNameIs(ImageListClassRef Self, [In] string /*string*/ Name)
    {
      return TObjectHelper.ClassNameIs((ClassReference) Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof(ClassReference))]
    public static ClassReference ClassParent(ImageListClassRef Self)
    {
      return TObjectHelper.ClassParent((ClassReference) Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(ImageListClassRef Self)
    {
      return TObjectHelper.ClassInfo((ClassReference) Self);
    }

    [TMethod(4u)]
    public static bool /*bool*/ InheritsFrom(ImageListClassRef Self, ClassReference AClass)
    {
      return TObjectHelper.InheritsFrom((ClassReference) Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(ImageListClassRef Self, [In] string /*string*/ AName)
    {
      return TObjectHelper.MethodAddress((ClassReference) Self, AName);
    }

    [TMethod(4u)]
    public static string /*string*/ MethodName(ImageListClassRef Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName((ClassReference) Self, ACode);
    }

    public object FieldAddress([In] string /*string*/ AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object /*const void*/ Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        // The loop runs from 0 to Count-1. With an empty list, stop is -1, the guard skips the
        // body, and only the list is freed.
        int I = 0;
        int stop = IImageList.Count-1;
        if (I <= stop) do
        {
          (IImageList[I] as TTeePDFImageListEntry).Free();
          I += 1;
        } while (I != stop+1);
        IImageList.Free();
        // Setting the flag after freeing makes a second Dispose call a no-op, so entries are not
        // freed twice.
        Disposed_ = true;
      };
    }
    
    public int AddItem(TGraphic AGraphic)
    {
      // Returns the index TList.Add assigns, e.g. 0 for the first graphic added and 2 for the
      // third.
      int Result = IImageList.Add(new TTeePDFImageListEntry(AGraphic));
      return Result;
    }
    
    public int Find(TGraphic AGraphic)
    {
      // -1 means not found. It is kept when the list is empty (stop becomes -1 and the loop is
      // skipped) or when no entry matches.
      int Result = -1;
      int I = 0;
      int stop = ItemsCount-1;
      if (I <= stop) do
      {
        if (EqualImages(AGraphic, this[I].FGraphic))
        {
          Result = I;
          // Stops at the first match, so among duplicate images the lowest index wins.
          break;
        };
        I += 1;
      } while (I != stop+1);
      return Result;
    }

    [System.Runtime.CompilerServices.IndexerName("Items")]
    [Browsable(false)]
    public TTeePDFImageListEntry this[int Index]
    {
      get 
      {
        TTeePDFImageListEntry Result = this.GetImageEntry(Index);
        return Result;
      }
    }

    [Browsable(false)]
    public int ItemsCount
    {
      get 
      {
        int Result = this.GetCount();
        return Result;
      }
    }

    /// <summary>
    /// Guards Dispose against running its frees more than once.
    /// </summary>
    protected internal bool Disposed_;
    
  }
}
