/*
 * Stand-in for the maker's C2WinControls library, which no package registry serves: only the
 * members this library calls. The controls are plain Windows Forms controls; a label shows its
 * theme's text colour and font; the error report writes the error to standard error, since a
 * modal box would block an unattended run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace C2WinControls
{
    /// <summary>
    /// Reports an error to the user.
    /// </summary>
    public static class CDlgErrorReport
    {
        public static void Show(Exception err)
        {
            Console.Error.WriteLine("Error: " + err);
        }
    }
}

namespace C2WinControls.Controls.Themes
{
    /// <summary>
    /// Colours and fonts the controls are drawn with.
    /// </summary>
    public interface ITheme
    {
        Color LabelTextColor { get; }

        Font LabelTextFont { get; }
    }

    /// <summary>
    /// Standard theme; derived themes override what they change.
    /// </summary>
    public class C2Theme : ITheme
    {
        public virtual Color LabelTextColor
        {
            get { return SystemColors.ControlText; }
        }

        public virtual Font LabelTextFont
        {
            get { return Control.DefaultFont; }
        }
    }
}

namespace C2WinControls.Controls
{
    /// <summary>
    /// Button styles.
    /// </summary>
    public enum EnumButtonStyle
    {
        Normal,
        DropDown
    }

    public class C2Panel : Panel
    {
    }

    public class C2ContextMenu : ContextMenuStrip
    {
        public C2ContextMenu(IContainer container)
            : base(container)
        {
        }
    }

    /// <summary>
    /// Label showing its theme's text colour and font.
    /// </summary>
    public class C2Label : Label
    {
        public Themes.ITheme Theme
        {
            get
            {
                return m_theme;
            }
            set
            {
                m_theme = value;
                if (m_theme != null)
                {
                    ForeColor = m_theme.LabelTextColor;
                    Font = m_theme.LabelTextFont;
                }
            }
        }

        private Themes.ITheme m_theme;
    }

    /// <summary>
    /// Button with a border flag, a push state, a style and a theme.
    /// </summary>
    public class C2Button : Button
    {
        public bool Border { get; set; }

        public PushButtonState State { get; set; }

        public EnumButtonStyle Style { get; set; }

        public Themes.ITheme Theme { get; set; }
    }
}
