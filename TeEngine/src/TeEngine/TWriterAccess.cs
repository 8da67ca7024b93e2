/*
 * Exposes the writer's protected property-writing step to code in this assembly through a thin
 * subclass that forwards each call.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;


namespace TeEngine
{
  internal class TWriterAccess : TWriter 
  {
    public TWriterAccess(TStream Stream, int BufSize) : base(Stream, BufSize) {
    }

    protected internal void DoWriteProperties(MarshalByRefObject Instance) {
      base.WriteProperties(Instance);
    }
    
  }

}
