/*
 * Wraps one graphic bound for a PDF image object. The constructor stores the result of
 * CloneGraphic and records its width and height, and the entry frees that stored graphic on
 * Dispose. WriteDataToStream emits the image as bitmap data followed by CR LF, converting
 * non-bitmap graphics through a temporary TBitmap. DataLength measures the graphic's own
 * SaveToStream output. ObjectNumber is assigned from outside.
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
  public partial class TTeePDFImageListEntry : IDisposable
  {
    internal TGraphic FGraphic;
    internal int FHeight;
    /// <summary>
    /// Stays 0 until a caller assigns ObjectNumber; nothing else in the entry sets it.
    /// </summary>
    internal int FObjectNumber;
    internal int FWidth;
    /// <summary>
    /// Width and height are read once, from the constructor. Later size changes to FGraphic do not
    /// show in Width or Height.
    /// </summary>
    internal void DefineImageData()
    {
      FWidth = FGraphic.Width;
      FHeight = FGraphic.Height;
    }
    
    internal int GetDataLength()
    {
      int Result = 0;
      // Serializes the whole graphic into a throwaway memory stream just to read its size, so each
      // DataLength read repeats that work. The finally frees the stream even if saving throws.
      TMemoryStream S = new TMemoryStream();
      try
      {
        FGraphic.SaveToStream(S);
        Result = (int) S.Size;
      }
      finally
      {
        S.Free();
        }
      return Result;
    }
    
    internal TImageType GetImageType()
    {
      TImageType Result;
      // Only a TBitmap, including any subclass, counts as itBitmap; every other graphic type
      // reports itUnknown.
      if (FGraphic as TBitmap != null)
        Result = TImageType.itBitmap;
      else
        Result = TImageType.itUnknown;
      return Result;
    }

    internal void SetObjectNumber([In] int Value)
    {
      FObjectNumber = Value;
    }
    
    public TTeePDFImageListEntry(TGraphic AGraphic)
    {
      // The entry keeps whatever CloneGraphic returns and frees it in Dispose.
      FGraphic = Units.TeePDFCanvas.CloneGraphic(AGraphic);
      DefineImageData();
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

    [TMethod(4u)]
    public static string /*string*/ ClassName(ImageListEntryClassRef Self)
    {
      return TObjectHelper.ClassName((ClassReference) Self);
    }

    [TMethod(4u)]
    public static bool /*bool*/ ClassNameIs(ImageListEntryClassRef Self, [In] string /*string*/ Name)
    {
      return TObjectHelper.ClassNameIs((ClassReference) Self, Name);
    }

    [TMethod(4u)]
    [return: TAliasType(typeof(ClassReference))]
    public static ClassReference ClassParent(ImageListEntryClassRef Self)
    {
      return TObjectHelper.ClassParent((ClassReference) Self);
    }

    [TMethod(4u)]
    public static Type ClassInfo(ImageListEntryClassRef Self)
    {
      return TObjectHelper.ClassInfo((ClassReference) Self);
    }

    [TMethod(4u)]
    public static bool /*bool*/ InheritsFrom(ImageListEntryClassRef Self, ClassReference AClass)
    {
      return TObjectHelper.InheritsFrom((ClassReference) Self, AClass);
    }

    [TMethod(4u)]
    public static MemberInfo MethodAddress(ImageListEntryClassRef Self, [In] string /*string*/ AName)
    {
      return TObjectHelper.MethodAddress((ClassReference) Self, AName);
    }

    [TMethod(4u)]
    public static string /*string*/ MethodName(ImageListEntryClassRef Self, MemberInfo ACode)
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
      // Disposed_ makes repeated Dispose calls a no-op, so FGraphic is freed once.
      if (!Disposed_)
      {
        FGraphic.Free();
        Disposed_ = true;
      };
    }

    public void WriteDataToStream(TStream AStream)
    {
      // The holder is passed by reference to WriteBitmapToStream, and its AStream is read again
      // afterwards for the line break.
      StreamHolder Holder = default(StreamHolder);
      Holder.AStream = AStream;
      TBitmap Bitmap = default(TBitmap);
      if (FGraphic as TBitmap != null)
        WriteBitmapToStream(ref Holder, this, (TBitmap) FGraphic);
      else
      {
        // Non-bitmap graphics are copied into a temporary bitmap via Assign so that one writer
        // handles every type. The finally frees the bitmap even if writing throws.
        Bitmap = new TBitmap();
        try
        {
          Bitmap.Assign(FGraphic);
          WriteBitmapToStream(ref Holder, this, Bitmap);
        }
        finally
        {
          Bitmap.Free();
          }
      };
      AnsiString LineBreak = default(AnsiString);
      // Bytes 13 and 10 are carriage return and line feed, written after the image data.
      LineBreak.Data = new byte[]{13, 10};
      Units.TeePDFCanvas.WriteStringToStream(Holder.AStream, LineBreak);
    }

    [Browsable(false)]
    public int DataLength
    {
      get 
      {
        int Result = this.GetDataLength();
        return Result;
      }
    }

    [Browsable(false)]
    public int Height
    {
      get 
      {
        int Result = FHeight;
        return Result;
      }
    }

    [Browsable(false)]
    public TImageType ImageType
    {
      get 
      {
        TImageType Result = this.GetImageType();
        return Result;
      }
    }

    [Browsable(false)]
    public int ObjectNumber
    {
      get 
      {
        int Result = FObjectNumber;
        return Result;
      }
      [param: In]
      set 
      {
        this.SetObjectNumber(value);
      }
    }

    [Browsable(false)]
    public int Width
    {
      get 
      {
        int Result = FWidth;
        return Result;
      }
    }

    protected internal bool Disposed_;
    
  }
}
