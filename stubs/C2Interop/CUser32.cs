/*
 * Stand-in for the maker's C2Interop library, which no package registry serves: only the member
 * this library calls. There is no user32 here, so the form with the given handle is brought to
 * the front through Windows Forms.
 */
using System;
using System.Windows.Forms;

namespace C2Interop
{
    /// <summary>
    /// User32 functions.
    /// </summary>
    public static class CUser32
    {
        /// <summary>
        /// Brings the form with the given window handle to the front and activates it.
        /// </summary>
        /// <returns>False when no form has that handle.</returns>
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            Form oForm = Control.FromHandle(hWnd) as Form;
            if (oForm == null)
            {
                return false;
            }

            oForm.BringToFront();
            oForm.Activate();
            return true;
        }
    }
}
