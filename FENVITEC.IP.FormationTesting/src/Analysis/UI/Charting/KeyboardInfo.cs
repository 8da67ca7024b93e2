using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    /// <summary>Whether a key is down, and whether it is toggled (as Caps Lock).</summary>
    public struct KeyStateInfo
    {
        public KeyStateInfo(Keys key, bool isPressed, bool isToggled)
        {
            Key = key;
            IsPressed = isPressed;
            IsToggled = isToggled;
        }

        public Keys Key { get; private set; }

        public bool IsPressed { get; private set; }

        public bool IsToggled { get; private set; }
    }

    /// <summary>The state of a key of the keyboard, from the window system; a key it cannot tell about reads as up.</summary>
    public static class KeyboardInfo
    {
        [DllImport("user32.dll")]
        private static extern short GetKeyState(int virtualKey);

        public static KeyStateInfo GetKeyState(Keys key)
        {
            short state;
            try
            {
                state = GetKeyState((int)key);
            }
            catch (DllNotFoundException)
            {
                state = 0;
            }
            catch (EntryPointNotFoundException)
            {
                state = 0;
            }
            return new KeyStateInfo(key, (state & 0x8000) != 0, (state & 1) != 0);
        }
    }
}
