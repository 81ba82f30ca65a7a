/*
 * Installs four font files by copying each from the working directory into the Windows Fonts
 * folder, recording it under the machine-wide Fonts registry key, loading it with AddFontResource
 * and broadcasting a font-change message. Each font is handled independently, and failures are
 * reported on the console.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace InstallFontsCSharp
{
    class Program
    {
        /// <summary>
        /// Sends the message to every top-level window.
        /// </summary>
        private const int HWND_BROADCAST = 0xffff;
        private const uint WM_FONTCHANGE = 0x001D;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(Int32 hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// Returns the number of fonts added, so zero means failure.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "AddFontResourceW", SetLastError = true)]
        public static extern int AddFontResource(
    [In][MarshalAs(UnmanagedType.LPWStr)]
      string lpFileName);

        /// <summary>
        /// Exceptions are caught inside InstallFont, so a failure on one font doesn't stop the
        /// later ones.
        /// </summary>
        static void Main(string[] args)
        {
            InstallFont("segoeui.ttf", "Segoe UI (TrueType)");
            InstallFont("segoeuib.ttf", "Segoe UI Bold (TrueType)");
            InstallFont("segoeuii.ttf", "Segoe UI Italic (TrueType)");
            InstallFont("segoeuil.ttf", "Segoe UI Light (TrueType)");
        }

        private static void InstallFont(string fontFile, string fontName)
        {
            Console.WriteLine("--- Install Font '{0}' {1}", fontFile,fontName);
            bool success = true;
            try
            {
                // Without an overwrite flag, this throws if the font already exists, so the
                // registry and load steps are skipped and the font reports as failed.
                File.Copy(fontFile, @"c:\windows\Fonts\"+fontFile);

                // Opened writable; null when the key can't be opened.
                RegistryKey registry = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts", true);


                if (registry == null)
                {
                    Console.WriteLine(@"Cannot open 'SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts' ");
                    success = false;
                }
                else
                {
                    registry.SetValue(fontName, fontFile);
                    Console.WriteLine("Font added to registry");

                    // Loads from the path as given, resolved against the working directory.
                    int registerLibrary = AddFontResource(fontFile);

                    if (registerLibrary < 1)
                    {
                        Console.WriteLine("AddFontResource failed ");
                        success = false;
                    }
                    else
                    {
                        Console.WriteLine("AddFontResource succeded ");
                        // Lets running applications refresh their font lists.
                        SendMessage(HWND_BROADCAST, WM_FONTCHANGE, 0, 0);

                        Console.WriteLine("SendMessage succeded ");
                    }
                }

            }catch(Exception ex)
            {
                Console.WriteLine(ex);
                success = false;
            }
            if (success)
                Console.WriteLine("--- Font Installed ");
            else
                Console.WriteLine("--- Failed to  install font ");

            
        }
    }
}
