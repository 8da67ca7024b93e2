/*
 * Class-reference object for the internal HtmlParserException. The static constructor stores one
 * DefaultException instance with no parent reference. Its three CreateInstance overloads match the
 * exception's parameterless, message, and message-plus-inner-exception constructors.
 */
namespace TeeHtml
{
	using System;
	using Borland.Delphi;
	using System.Runtime.InteropServices;

	internal partial class HtmlParserException:
		System.Exception
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class HtmlParserExceptionFactory:
			Borland.Delphi.ClassReference
		{
			public HtmlParserExceptionFactory()
			{
				this.FInstanceTypeHandle = typeof(TeeHtml.HtmlParserException).TypeHandle;
			}
			
			static HtmlParserExceptionFactory()
			{
				TeeHtml.HtmlParserException.HtmlParserExceptionFactory.DefaultException = new TeeHtml.HtmlParserException.HtmlParserExceptionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeHtml.HtmlParserException).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object Result;
				Result = new TeeHtml.HtmlParserException();
				return Result;
			}
			
			public virtual object CreateInstance(string message)
			{
				object Result;
				Result = new TeeHtml.HtmlParserException(message);
				return Result;
			}
			
			/// <summary>
			/// innerException passes through unchanged, so the underlying failure stays reachable
			/// from the new exception.
			/// </summary>
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object Result;
				Result = new TeeHtml.HtmlParserException(message, innerException);
				return Result;
			}
		}
	}
}
