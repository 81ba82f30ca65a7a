/*
 * Opens keys under HKEY_LOCAL_MACHINE for reading. It picks the registry view from the operating
 * system's bitness, so a 32-bit process reads the same 64-bit view that a 64-bit process does.
 */
using System;
using Microsoft.Win32;

namespace ScriptManagerServer.Core.ScriptManagerServerCore
{
    class LocalMachineRegistryHelper
    {
        public static RegistryKey GetRegistryKey()
        {
            return GetRegistryKey(null);
        }

        public static RegistryKey GetRegistryKey(string keyPath)
        {
            var baseKey = 
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, 
                    Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
            RegistryKey result = null;

            // A null or empty path returns the base key itself.
            if (string.IsNullOrEmpty(keyPath))
            {
                result = baseKey;
            }
            else if(baseKey != null)
            {
                // Opened read-only; a missing subkey yields null.
                result = baseKey.OpenSubKey(keyPath, false);
            }

            return result;
        }

        public static Object GetRegistryValue(String keyPath, String keyName)
        {
            var registryKey = GetRegistryKey(keyPath);
            
            // Returns null if the key path does not exist, because GetRegistryKey then returns null.
            return registryKey == null ? null : registryKey.GetValue(keyName);
        }
    }
}
