/*
 * Forces the static setup of a fixed list of VCL and TeeChart unit classes the first time TeeComma
 * is touched, then calls its own empty Initialize hook; the class keeps no state of its own.
 */
using System;
using System.Runtime.CompilerServices;

namespace TeeComma.Units
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Borland.Delphi.Exceptions;
    using SysUtils = Borland.Vcl.Units.SysUtils;
    //Uses TeCanvas, TeeEdit, TeeProCo, TeeProcs, Series, TeEngine, Chart, Menus, Math, TeeEditPro, EditChar, TeeTools, TeePrevi, TeeEdiGene

    public sealed class TeeComma 
    {
        /// <summary>
        /// Runs once per application domain, on the first access to any TeeComma member, so a call
        /// to Initialize from outside is enough to start the whole chain below.
        /// </summary>
        static TeeComma() 
        {
            foreach (Type unitType in new Type[]
            {
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Windows),
                typeof(Borland.Vcl.Units.Messages),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Graphics),
                typeof(Borland.Vcl.Units.Controls),
                typeof(Borland.Vcl.Units.Forms),
                typeof(Borland.Vcl.Units.Dialogs),
                typeof(Borland.Vcl.Units.StdCtrls),
                typeof(Borland.Vcl.Units.ExtCtrls),
                typeof(Borland.Vcl.Units.ComCtrls),
                typeof(Borland.Vcl.Units.Buttons),
                typeof(Borland.Vcl.Units.Types),
                typeof(TeCanvas.Units.TeCanvas),
                typeof(TeeProcs.Units.TeeProcs),
                typeof(Series.Units.Series),
                typeof(TeeEdit.Units.TeeEdit),
                typeof(Chart.Units.Chart),
                typeof(Borland.Vcl.Units.Menus),
                typeof(Borland.Vcl.Units.Math),
                typeof(TeeEditPro.Units.TeeEditPro),
                typeof(EditChar.Units.EditChar),
                typeof(TeePrevi.Units.TeePrevi),
                typeof(TeeEdiGene.Units.TeeEdiGene),
                typeof(TeeProCo.Units.TeeProCo),
                typeof(TeeTools.Units.TeeTools),
                typeof(TeEngine.Units.TeEngine)
            })
            {
                // RunClassConstructor does nothing for a type whose static constructor has already
                // run, so units that also appear in other such lists, for example TeEngine, are
                // set up only once, in the order first reached.
                RuntimeHelpers.RunClassConstructor(unitType.TypeHandle);
            }
            // Called last, after every listed unit has been initialized.
            Initialize();
        }
        public static void Initialize() { }
    }
}
