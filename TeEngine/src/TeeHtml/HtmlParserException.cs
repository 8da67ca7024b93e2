/*
 * An exception type for the HTML parser that also offers object-style helper methods, each
 * forwarding to ExceptionHelper or TObjectHelper. The static Create methods and the class-level
 * queries take a HtmlParserExceptionFactory as Self, while Free, ClassType, FieldAddress and
 * Dispatch pass this instance. The static constructor makes sure the TeeHtml unit type is
 * initialised first, and the three constructors map straight onto the base Exception constructors.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
namespace TeeHtml
{
  using System;
  
  internal partial class HtmlParserException : Exception
  {
    /// <summary>
    /// Msg is formatted with Args by the helper, and params lets callers list the arguments inline.
    /// </summary>
    public static Exception CreateFmt(HtmlParserExceptionFactory Self, [In] string Msg, [In] params System.Object[] Args)
    {
      return Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
    }
    
    public static Exception CreateHelp(HtmlParserExceptionFactory Self, [In] string Msg, int AHelpContext)
    {
      return Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
    }
    
    /// <summary>
    /// Args is a plain array rather than params because the help context must come after it, and C#
    /// allows params only on the last parameter.
    /// </summary>
    public static Exception CreateFmtHelp(HtmlParserExceptionFactory Self, [In] string Msg, [In] System.Object[] Args, int AHelpContext)
    {
      return Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
    }
    
    public static Exception CreateRes(HtmlParserExceptionFactory Self, [In] string Msg)
    {
      return Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
    }
    
    public static Exception CreateResFmt(HtmlParserExceptionFactory Self, [In] string Msg, [In] params System.Object[] Args)
    {
      return Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
    }
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    public ClassReference ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// These static queries work on the factory passed as Self, so they can be called without first
    /// building an exception.
    /// </summary>
    public static string ClassName(HtmlParserExceptionFactory Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    public static bool ClassNameIs(HtmlParserExceptionFactory Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    public static ClassReference ClassParent(HtmlParserExceptionFactory Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    public static System.Type ClassInfo(HtmlParserExceptionFactory Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    public static bool InheritsFrom(HtmlParserExceptionFactory Self, ClassReference AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    public static System.Reflection.MemberInfo MethodAddress(HtmlParserExceptionFactory Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    public static string MethodName(HtmlParserExceptionFactory Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public System.Object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    /// <summary>
    /// Message is passed by ref, so the helper can hand back a different object through it.
    /// </summary>
    public void Dispatch(ref System.Object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Running the TeeHtml class constructor here means its static setup is complete before any
    /// member of this exception is used.
    /// </summary>
    static HtmlParserException()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeHtml.Units.TeeHtml).TypeHandle);
    }
    
    public HtmlParserException()
    {
    }
    
    public HtmlParserException(string message) : base(message)
    {
    }
    
    public HtmlParserException(string message, Exception innerException) : base(message, innerException)
    {
    }
  }
}
