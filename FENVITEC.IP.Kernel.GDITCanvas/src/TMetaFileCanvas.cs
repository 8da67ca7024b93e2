using System;
using Borland.Vcl;

namespace FENVITEC.IP.Kernel.GDITCanvas
{
	public class TMetaFileCanvas:TCanvas
	{
		/// <summary>
		/// A TCanvas subclass that only passes three constructor forms to its base, to draw on a
		/// metafile, metafile graphic or existing canvas with a reference device.
		/// </summary>
		public TMetaFileCanvas (TMetafile metafile, IntPtr ReferenceDevice) :base(metafile, ReferenceDevice){}
		public TMetaFileCanvas (MetaFileGraphic metaFileGraphic) :base(metaFileGraphic){}
		public TMetaFileCanvas (TCanvas ACanvas, IntPtr ReferenceDevice) : base(ACanvas, ReferenceDevice){}
	}
}
