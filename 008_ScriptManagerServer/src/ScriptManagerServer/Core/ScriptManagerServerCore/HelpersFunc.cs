/*
 * Reads a machine identifier for analytics reports from the Windows cryptography registry key,
 * falling back to fixed text instead of throwing.
 */
using System;
using Microsoft.Win32;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    internal class HelpersFunc
    {
        /// <summary>
        /// Returns the MachineGuid value under HKLM; if the key can't be opened, the value is
        /// missing or empty, or any exception occurs, a fixed marker string is returned instead, so
        /// the result is never null.
        /// </summary>
        public static string GetSelnorenMachineId()
        {
            string ret;
            try
            {
                RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography");
                if (rk == null)
                {
                    ret = "ErrorOpenRegistry";
                }
                else
                {
                    ret = (string)rk.GetValue("MachineGuid");
                    if (String.IsNullOrEmpty(ret))
                    {
                        ret = "NotDetected_" + Environment.MachineName;
                    }
                }
            }
            catch (Exception)
            {
                ret = "Exception";
            }
            return ret;
        }
    }
}
