/*
 * Label theme that overrides the base theme's label settings with black, bold 13-point Arial text.
 */
using System.Drawing;

namespace C2SoftUpdateClientLib.CustomUIElements
{
    class C2ThemeLabelBold : C2WinControls.Controls.Themes.C2Theme
    {
        public override Color LabelTextColor
        {
            get { return Color.Black; }
        }

        public override Font LabelTextFont
        {
            // Returns a new Font object on each get.
            get { return new Font("Arial", 13F, FontStyle.Bold); }
        }
    }
}
