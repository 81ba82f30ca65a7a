using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Custom
{
	/// <summary>
	/// Linktext usage
	/// </summary>
	/// <seealso cref="RadLabel" />
	internal class SelnorenLinkText : RadLabel
    {
		/// <summary>
		/// Init as link
		/// </summary>
        public void Init()
        {
            Font = new Font("Segoe UI", 8.25f, FontStyle.Underline);
            AutoSize = false;
            TextWrap = false;
            Cursor = Cursors.Hand;
            // Starts in the normal color; red is shown only while a mouse button is held down.
            SetColor(true);

            MouseDown += link_MouseDown;
            MouseUp += link_MouseUp;
            MouseLeave += link_MouseLeave;
        }

		/// <summary>
		/// Change the text color as if mouse button was pressed
		/// </summary>
        private void link_MouseDown(object sender, MouseEventArgs e)
        {
            SetColor(false);
        }

		/// <summary>
		/// Change the text color as if mouse button was released
		/// </summary>
        private void link_MouseUp(object sender, MouseEventArgs e)
        {
            SetColor(true);
        }

		/// <summary>
		/// Change the text color as if mouse left the current control
		/// </summary>
        private void link_MouseLeave(object sender, EventArgs e)
        {
            // Leaving resets the color, so moving off while pressed does not leave the text red.
            SetColor(true);
        }

        /// <summary>
        /// True gives blue, false gives red.
        /// </summary>
        private void SetColor(bool normalColor)
        {
            Color color = Color.Blue;
            if (!normalColor)
            {
                color = Color.Red;
            }
            ForeColor = color;
        }

    }
}
