/*
 * Header labels of the update notification dialog: a regular one with the standard theme and a
 * bold one with the bold label theme.
 */
namespace C2SoftUpdateClientLib.CustomUIElements
{
    /// <summary>
    /// Label with the standard theme.
    /// </summary>
    public class C2LabelRegular : C2WinControls.Controls.C2Label
    {
        public C2LabelRegular()
        {
            Theme = new C2WinControls.Controls.Themes.C2Theme();
        }
    }

    /// <summary>
    /// Label with the bold label theme.
    /// </summary>
    public class C2LabelBold : C2WinControls.Controls.C2Label
    {
        public C2LabelBold()
        {
            Theme = new C2ThemeLabelBold();
        }
    }
}
