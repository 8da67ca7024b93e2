/*
 * Exports a chart panel as a Windows metafile, in enhanced (emf) or classic (wmf) form, to a
 * stream or the clipboard. The choice is held only in the CBEnhanced check box of a lazily created
 * options form, so reading it never creates the form but writing it does. The format takes two
 * neighbouring file-filter indices, one per variant, and choosing the second one switches the
 * export to wmf. Both outputs build a fresh metafile through Metafile() and free it when done.
 */
using System;
using Borland.Vcl;
namespace TeeEmfOptions
{
    [Borland.Delphi.TUnitNameAttribute("TeeEmfOptions")]
    public class TEMFExportFormat : TeeExport.TTeeExportFormat
    {
        /// <summary>
        /// With no options form yet, this returns true, so the default export is enhanced (emf) and
        /// reading the setting never creates the form.
        /// </summary>
        internal bool GetEnhanced()
        {
            bool result = default(bool);
            result = !(FProperties != null) || FProperties.CBEnhanced.Checked;
            return result;
        }
        
        internal void SetEnhanced([System.Runtime.InteropServices.In] bool Value)
        {
            // The options form is created first because the check box on it is the only place the
            // value is kept.
            Options(true);
            FProperties.CBEnhanced.Checked = Value;
        }
        
        protected internal override void DoCopyToClipboard()
        {
            // Metafile() returns a new object that this method owns, so it is freed in the finally
            // block even when the clipboard assign throws.
            Borland.Vcl.TMetafile tMetafile = Metafile();
            try
            {
                Borland.Vcl.Units.Clipbrd.Clipboard().Assign(tMetafile);
            }
            finally
            {
                tMetafile.Free();
            }
        }
        
        protected internal override System.Int32 FileFilterIndex()
        {
            System.Int32 result = default(System.Int32);
            // The wmf variant uses the slot after the base index. For example, FFilterIndex 3
            // gives 3 for emf and 4 for wmf.
            result = !Enhanced ? FFilterIndex + 1 : FFilterIndex;
            return result;
        }
        
        
        protected internal override void IncFileFilterIndex(ref System.Int32 FilterIndex)
        {
            base.IncFileFilterIndex(ref FilterIndex);
            // One more step on top of the base increment keeps the second slot, FFilterIndex + 1,
            // for the wmf variant and away from the next format.
            FilterIndex = FilterIndex + 1;
        }
        
        public override bool WantsFilterIndex(System.Int32 Index)
        {
            bool result = default(bool);
            result = FFilterIndex == Index;
            // A match on the second slot turns Enhanced off, which also creates the options form.
            // A match on the first slot leaves Enhanced as it is.
            if ( !result && FFilterIndex + 1 == Index)
            {
                Enhanced = false;
                result = true;
            }
            return result;
        }
        
        public override string Description()
        {
            string result = default(string);
            result = TeeConst.Units.TeeConst.TeeMsg_AsEMF;
            return result;
        }
        
        public override string FileExtension()
        {
            string result = default(string);
            result = Enhanced ? "emf" : "wmf";
            return result;
        }
        
        public override string FileFilter()
        {
            string result = default(string);
            result = TeeConst.Units.TeeConst.TeeMsg_EMFFilter;
            return result;
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Vcl.TGraphic.GraphicClassRef))]
        public override Borland.Vcl.TGraphic.GraphicClassRef GraphicClass()
        {
            Borland.Vcl.TGraphic.GraphicClassRef result = default(Borland.Vcl.TGraphic.GraphicClassRef);
            result = Borland.Vcl.TMetafile.MetafileClassRef.Instance;
            return result;
        }
        
        public Borland.Vcl.TMetafile Metafile()
        {
            Borland.Vcl.TMetafile result = default(Borland.Vcl.TMetafile);
            // CheckSize runs before Width and Height are read, so the bounds use the checked size.
            CheckSize();
            bool enhanced = default(bool);
            int width = default(int);
            int height = default(int);
            Borland.Vcl.TRect bounds = default(Borland.Vcl.TRect);
            {
                TeeProcs.TCustomTeePanel panel = Panel;
                enhanced = Enhanced;
                width = Width;
                height = Height;
                {
                    // The bounds run from 0,0 to width,height. For example, a 400 by 300 export
                    // gives Right 400 and Bottom 300.
                    bounds.Left = 0;
                    bounds.Top = 0;
                    bounds.Bottom = height;
                    bounds.Right = width;
                    result = panel.TeeCreateMetafile(enhanced, bounds);
                }
            }
            return result;
        }
        
        public override Borland.Vcl.TForm Options([System.Runtime.InteropServices.DefaultParameterValue(true)] bool Check)
        {
            Borland.Vcl.TForm result = default(Borland.Vcl.TForm);
            // With Check false this returns FProperties as it is, which is null if the form has
            // not been built yet.
            if ( Check && FProperties == null)
            {
                FProperties = new TEMFOptions((System.ComponentModel.Component)null);
            }
            result = FProperties;
            return result;
        }
        
        public override void SaveToStream(Borland.Vcl.TStream Stream)
        {
            // The metafile is built fresh for each save and freed after writing, as in
            // DoCopyToClipboard.
            Borland.Vcl.TMetafile tMetafile = Metafile();
            try
            {
                tMetafile.SaveToStream(Stream);
            }
            finally
            {
                tMetafile.Free();
            }
        }
        
        
        [System.ComponentModel.Browsable(false)]
        public bool Enhanced
        {
            get
            {
                bool result = default(bool);
                result = GetEnhanced();
                return result;
            }
            
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetEnhanced(value);
            }
            
        }
        
        
        /// <summary>
        /// Null until Options(true) or the Enhanced setter creates it. It is then kept for the life
        /// of this format.
        /// </summary>
        internal TEMFOptions FProperties = default(TEMFOptions);
        static TEMFExportFormat ()
		{
        // Forces the class constructor of the unit class to run before this type is first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEmfOptions.Units.TeeEmfOptions).TypeHandle);
		}
        
        public TEMFExportFormat()
        {
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("TeeEmfOptions")]
    public class TEMFOptions : Borland.Vcl.TForm
    {
        public Borland.Vcl.TCheckBox CBEnhanced = default(Borland.Vcl.TCheckBox);
        static TEMFOptions ()
		{
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEmfOptions.Units.TeeEmfOptions).TypeHandle);
		}
        public TEMFOptions(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
        
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TEMFOptions(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TCustomForm.CreateOptions.cmNormal)] Borland.Vcl.TCustomForm.CreateOptions Mode) : 
                base(AOwner, Dummy, Mode)
        {
        }
        
    }
    
}
