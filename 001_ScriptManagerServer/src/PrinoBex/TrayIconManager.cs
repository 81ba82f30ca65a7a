/*
 * Keeps one tray icon for the process, built by the private constructor the first time the class
 * is touched. ChangeIcon redraws the picture and tip from a count, and a left click brings back
 * Program.MainForm. Each redraw sets the new icon before disposing the old one. The menu's exit
 * entry ends the message loop, and the ApplicationExit handler then disposes the icon so it leaves
 * the tray.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PrinoBex.Properties;

namespace PrinoBex
{
    /// <summary>
    /// The agent's tray icon, showing the number of notifications. A left click shows the
    /// notification list; its menu opens Selnoren or ends the agent.
    /// </summary>
    internal class TrayIconManager
    {
        private static readonly TrayIconManager _instance = new TrayIconManager();

        private readonly NotifyIcon _notifyIcon;

        public static TrayIconManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The last value passed to ChangeIcon.
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// A count above 0 is drawn on the icon and named in its tip; 0 or less shows the plain icon.
        /// </summary>
        public void ChangeIcon(int count)
        {
            // Count is stored before drawing, so it keeps the value as passed, even if it is
            // negative.
            Count = count;

            // The old icon is taken first and disposed only after the new one is assigned, so the
            // tray never shows a disposed icon.
            Icon old = _notifyIcon.Icon;
            _notifyIcon.Icon = DrawIcon(count);
            _notifyIcon.Text = count > 0 ? String.Format(strings.TrayNotificationsCount, count) : "Selnoren";

            if (old != null)
            {
                old.Dispose();
            }
        }

        private TrayIconManager()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(strings.TrayOpenSelnoren, null, (sender, args) => MainForm.OpenSelnoren());
            menu.Items.Add(strings.TrayExit, null, (sender, args) => Application.Exit());

            _notifyIcon = new NotifyIcon {ContextMenuStrip = menu};
            _notifyIcon.MouseClick += (sender, args) =>
                {
                    if (args.Button == MouseButtons.Left)
                    {
                        ShowList();
                    }
                };

            // Without this, the icon can stay in the tray after exit until the mouse passes over
            // it.
            Application.ApplicationExit += (sender, args) => _notifyIcon.Dispose();

            // The first icon and tip are set before the icon becomes visible.
            ChangeIcon(0);
            _notifyIcon.Visible = true;
        }

        private static void ShowList()
        {
            MainForm form = Program.MainForm;
            // MainForm is null until Program.Main assigns it, and a click before that does
            // nothing.
            if (form != null)
            {
                form.Show();
                form.Activate();
            }
        }

        private static Icon DrawIcon(int count)
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Font font = new Font(FontFamily.GenericSansSerif, count > 9 ? 7f : 9f, FontStyle.Bold, GraphicsUnit.Pixel))
                using (StringFormat format = new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center})
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // A 15-pixel circle at 0,0 fits inside the 16x16 bitmap.
                    g.FillEllipse(count > 0 ? Brushes.OrangeRed : Brushes.SteelBlue, 0, 0, 15, 15);

                    // For example, 5 draws "5", 42 draws "42" in the 7-pixel font, 150 is capped
                    // to "99", and 0 or below draws "S".
                    string text = count > 99 ? "99" : count > 0 ? count.ToString() : "S";
                    g.DrawString(text, font, Brushes.White, new RectangleF(0, 0, 16, 16), format);
                }

                // GetHicon makes a separate icon handle, so the bitmap can be disposed when the
                // using block ends.
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
