/*
 * Defines exception types and a shutdown helper for the C++ module in namespace b. b.Exception is
 * a plain message exception, and ModuleLoadException reports that the module failed to load.
 * ModuleLoadExceptionHandlerException adds a second exception raised while the first was being
 * handled; it serializes that second exception and prints both in one block. ModuleUninitializer
 * is a process-wide Stack of EventHandler delegates that subscribes itself to DomainUnload and
 * ProcessExit and calls every stored handler under a shared lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

namespace b
{
   /// <summary>
   /// Inside namespace b this name hides System.Exception, which is why base types in this file are
   /// written System.Exception.
   /// </summary>
   [Serializable]
   internal class Exception : System.Exception
   {
      protected Exception(SerializationInfo info, StreamingContext context)
        : base(info, context)
      {
      }

      public Exception(string message, System.Exception innerException)
        : base(message, innerException)
      {
      }

      public Exception(string message)
        : base(message)
      {
      }
   }

   [Serializable]
   internal class ModuleLoadException : System.Exception
   {
      /// <summary>
      /// Prefix text for a failure that occurred after the primary load failure.
      /// </summary>
      public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

      protected ModuleLoadException(SerializationInfo info, StreamingContext context)
        : base(info, context)
      {
      }

      public ModuleLoadException(string message, System.Exception innerException)
        : base(message, innerException)
      {
      }

      public ModuleLoadException(string message)
        : base(message)
      {
      }
   }

   [Serializable]
   internal class ModuleLoadExceptionHandlerException : ModuleLoadException
   {
      /// <summary>
      /// {0} is the runtime type, {1} the message, {2} the inner exception text and {3} the nested
      /// exception text.
      /// </summary>
      private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
      private System.Exception nestedException;

      /// <summary>
      /// Reads back the value that GetObjectData stores under "NestedException"; the key and type
      /// must match in both places.
      /// </summary>
      protected ModuleLoadExceptionHandlerException(
        SerializationInfo info,
        StreamingContext context)
        : base(info, context)
      {
         this.NestedException = (System.Exception) info.GetValue("NestedException", typeof (System.Exception));
      }

      public ModuleLoadExceptionHandlerException(
        string message,
        System.Exception innerException,
        System.Exception nestedException)
        : base(message, innerException)
      {
         this.NestedException = nestedException;
      }

      public System.Exception NestedException
      {
         get
         {
            return this.nestedException;
         }
         set
         {
            this.nestedException = value;
         }
      }

      /// <summary>
      /// Null message, inner or nested exception each print as an empty string, so the layout stays
      /// the same whichever parts are missing.
      /// </summary>
      public override string ToString()
      {
         string str1;
         if (this.InnerException != null)
            str1 = this.InnerException.ToString();
         else
            str1 = string.Empty;
         string str2;
         if (this.NestedException != null)
            str2 = this.NestedException.ToString();
         else
            str2 = string.Empty;
         object[] objArray = new object[4];
         object obj1 = (object) this.GetType();
         objArray[0] = obj1;
         object obj2 = !(this.Message != null) ? (object) string.Empty : (object) this.Message;
         objArray[1] = obj2;
         object obj3 = !(str1 != null) ? (object) string.Empty : (object) str1;
         objArray[2] = obj3;
         object obj4 = !(str2 != null) ? (object) string.Empty : (object) str2;
         objArray[3] = obj4;
         return string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", objArray);
      }

      [SecurityCritical]
      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         base.GetObjectData(info, context);
         info.AddValue("NestedException", (object) this.NestedException, typeof (System.Exception));
      }
   }

   /// <summary>
   /// Derives from Stack, so enumeration, and therefore handler invocation, runs from the last
   /// added handler to the first.
   /// </summary>
   internal class ModuleUninitializer : Stack
   {
      private static object @lock;
      internal static ModuleUninitializer _ModuleUninitializer;

      /// <summary>
      /// PrepareDelegate prepares the handler ahead of time so it can run inside the constrained
      /// region at shutdown. lockTaken ensures Monitor.Exit runs only if the lock was actually
      /// acquired.
      /// </summary>
      [SecuritySafeCritical]
      internal void AddHandler(EventHandler handler)
      {
         bool lockTaken = false;
         RuntimeHelpers.PrepareConstrainedRegions();
         try
         {
            Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
            RuntimeHelpers.PrepareDelegate((Delegate) handler);
            this.Push((object) handler);
         }
         finally
         {
            if (lockTaken)
               Monitor.Exit(ModuleUninitializer.@lock);
         }
      }

      /// <summary>
      /// Creates the lock before the singleton so AddHandler always finds it set.
      /// </summary>
      [SecurityCritical]
      static ModuleUninitializer()
      {
         ModuleUninitializer.@lock = new object();
         ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
      }

      /// <summary>
      /// One delegate is attached to both DomainUnload and ProcessExit; handlers are never removed
      /// from the stack.
      /// </summary>
      [SecuritySafeCritical]
      private ModuleUninitializer()
      {
         EventHandler eventHandler = new EventHandler(this.SingletonDomainUnload);
         AppDomain.CurrentDomain.DomainUnload += eventHandler;
         AppDomain.CurrentDomain.ProcessExit += eventHandler;
      }

      /// <summary>
      /// Invokes every stored handler with the event's arguments while holding the same lock
      /// AddHandler uses, so no handler can be added partway through the run.
      /// </summary>
      [SecurityCritical]
      [PrePrepareMethod]
      private void SingletonDomainUnload(object source, EventArgs arguments)
      {
         bool lockTaken = false;
         RuntimeHelpers.PrepareConstrainedRegions();
         try
         {
            Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
            foreach (EventHandler eventHandler in this)
               eventHandler(source, arguments);
         }
         finally
         {
            if (lockTaken)
               Monitor.Exit(ModuleUninitializer.@lock);
         }
      }
   }

   /// <summary>
   /// Has no message constructor; only the parameterless and serialization forms exist.
   /// </summary>
   [Serializable]
   internal class OpenMPWithMultipleAppdomainsException : System.Exception
   {
      protected OpenMPWithMultipleAppdomainsException(
        SerializationInfo info,
        StreamingContext context)
        : base(info, context)
      {
      }

      public OpenMPWithMultipleAppdomainsException()
      {
      }
   }
}
