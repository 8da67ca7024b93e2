/*
 * Wraps a curve set manager component (setMgr, created from the XAML) in a WPF control, exposing
 * Well and SelectedCurveSet as dependency properties. A new Well value is pushed into setMgr, and
 * setMgr's CurveSetChanged event writes the chosen curve set back into SelectedCurveSet.
 */
using System.Windows;
using System.Windows.Controls;
using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using FENVITEC.IP.UI.WinForms.Components;
namespace PRIRORA.IP.Common.Controls
{
    /// <summary>
    /// Interaction logic for CurveSetManagerView.xaml
    /// </summary>
    public partial class CurveSetManagerView : UserControl
    {
        public static readonly DependencyProperty WellProperty = DependencyProperty.Register("Well", typeof(IWell), typeof(CurveSetManagerView), new PropertyMetadata(null, new PropertyChangedCallback((d, e) =>
        {
            CurveSetManagerView csm = d as CurveSetManagerView;

            // Skipped while setMgr is not yet created; a null Well is also ignored, so setMgr
            // keeps its previous well.
            if (csm != null && csm.setMgr != null)
            {
                IWell w = csm.GetValue(e.Property) as IWell;
                if (w != null)
                {
                    csm.setMgr.Well = w;
                }
            }
        })));

        /// <summary>
        /// Has no callback, so assigning it from outside does not change setMgr's selection.
        /// </summary>
        public static readonly DependencyProperty SelectedCurveSetProperty = DependencyProperty.Register("SelectedCurveSet", typeof(ICurveSet), typeof(CurveSetManagerView));

        public CurveSetManagerView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates setMgr.
            InitSelectedCurveSetProperty();
        }

        public IWell Well
        {
            get { return (IWell)GetValue(WellProperty); }
            set { SetValue(WellProperty, value); }
        }

        public ICurveSet SelectedCurveSet
        {
            get { return (ICurveSet)GetValue(SelectedCurveSetProperty); }
            set { SetValue(SelectedCurveSetProperty, value); }
        }

        private void InitSelectedCurveSetProperty()
        {
            this.setMgr.CurveSetChanged += (sender, e) =>
                {
                    SetValue(SelectedCurveSetProperty, e.CurveSet);
                };
        }
    }
}
