/*
 * Exposes the reader's protected single-property read to code in this assembly through a thin
 * subclass.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;


namespace TeEngine
{
  internal class TReaderAccess : TReader 
  {
    public TReaderAccess(TStream Stream, int BufSize) : base(Stream, BufSize) {
    }

    protected internal void DoReadProperty(MarshalByRefObject AInstance) {
      base.ReadProperty(AInstance);
    }
  }

}
