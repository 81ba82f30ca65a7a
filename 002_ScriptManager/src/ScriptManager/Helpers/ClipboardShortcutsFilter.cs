/*
 * Installs an application-wide message filter that turns Ctrl+Insert, Shift+Insert and
 * Shift+Delete key presses into copy, paste and cut on the Telerik text box that owns the window
 * receiving the key. Install adds the filter, so PreFilterMessage sees each key-down before the
 * control does. It returns true, which keeps the key from the control, when it performed the
 * action or the action threw, and false to let normal handling go on.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScriptManager.Helpers
{
    // Global ctrl-insert/shift-insert/shift-delete shortcuts for copy, paste and cut in text boxes.

    internal class ClipboardShortcutsFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 256;

        /// <summary>
        /// Each call adds another filter instance, so this should run once per application.
        /// </summary>
        public static void Install()
            => Application.AddMessageFilter(new ClipboardShortcutsFilter());

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN)
            {
                return false;
            }

            // For WM_KEYDOWN the WParam holds the virtual key code, which maps directly onto the
            // Keys enum.
            var keyCode = (Keys)m.WParam.ToInt32();

            if (keyCode != Keys.Insert && keyCode != Keys.Delete)
            {
                return false;
            }

            // Modifiers are read from the current keyboard state rather than from the message.
            var isControl = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            var isShift = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;

            // No modifier or both - ignore everything
            if (isControl == isShift)
            {
                return false;
            }

            // The message window may be an inner child of the text box, so the parent chain is
            // walked; non-.NET windows give null here and the key passes through.
            var textBox = FindTextBox(Control.FromHandle(m.HWnd));
            if (textBox == null)
            {
                return false;
            }

            try
            {
                // Ctrl+Insert copies, Shift+Insert pastes, Shift+Delete cuts; Ctrl+Delete reaches
                // the last branch with isShift false and returns false untouched.
                return keyCode == Keys.Insert && isControl
                    ? Copy(textBox)
                    : keyCode == Keys.Insert
                        ? Paste(textBox)
                        : isShift && Cut(textBox);
            }
            catch (Exception)
            {
                // Just ignore - can't do anything at this point.
                return true;
            }
        }

        /// <summary>
        /// Password boxes and empty selections return false, so the key falls through to the
        /// control's own handling.
        /// </summary>
        private static bool Copy(RadTextBoxControl box)
        {
            if (box.PasswordChar != 0 || box.SelectionLength == 0)
            {
                return false;
            }

            box.Copy();
            return true;
        }

        private static bool Paste(RadTextBoxControl box)
        {
            if (box.IsReadOnly)
            {
                return false;
            }

            box.Paste();
            return true;
        }

        private static bool Cut(RadTextBoxControl box)
        {
            if (box.IsReadOnly || box.PasswordChar != 0 || box.SelectionLength == 0)
            {
                return false;
            }

            box.Cut();
            return true;
        }

        /// <summary>
        /// Returns the nearest RadTextBoxControl among the control and its ancestors, or null when
        /// none.
        /// </summary>
        private static RadTextBoxControl FindTextBox(Control control)
        {
            while (control != null)
            {
                if (control is RadTextBoxControl match)
                {
                    return match;
                }

                control = control.Parent;
            }

            return null;
        }
    }
}
