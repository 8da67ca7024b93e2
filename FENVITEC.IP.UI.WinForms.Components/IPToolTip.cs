using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.WinForms.Components
{
    /// <summary>
    /// The program's tool tip: tips show at once and stay while the pointer rests on the control.
    /// SetForm ties the tips to the form (or user control) they describe, so they go with it.
    /// </summary>
    public class IPToolTip : ToolTip
    {
        public IPToolTip()
        {
            InitialDelay = 300;
            AutoPopDelay = 10000;
            ShowAlways = true;
        }

        public IPToolTip(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Removes the tips when the form or control is disposed.</summary>
        public void SetForm(Control form)
        {
            if (form != null)
                form.Disposed += (sender, e) => RemoveAll();
        }
    }
}
