/*
 * Dark grey button with white text, used for the update notification dialog's choices.
 */
using System.Drawing;

namespace C2SoftUpdateClientLib.CustomUIElements
{
    public class C2ButtonDarkGrey : C2WinControls.Controls.C2Button
    {
        public C2ButtonDarkGrey()
        {
            BackColor = Color.DimGray;
            ForeColor = Color.White;
        }
    }
}
