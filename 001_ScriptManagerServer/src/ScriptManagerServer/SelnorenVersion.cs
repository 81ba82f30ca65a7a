/*
 * Holds the product version string and compares another dotted version against it.
 */
using System;

namespace ScriptManagerServer
{
    class SelnorenVersion
    {
        public static readonly string VERSION = "3.1.0.4";
        /// <summary>
        /// Дата выхода в тираж версии.
        /// </summary>
        public static DateTime RELEASE_DATE { get { return new System.DateTime(2026, 12, 2); } }

        public static bool EqualWith(string other)
        {
            Version us = new Version(VERSION);
            Version him = new Version(other);

            return us.CompareTo(him) == 0;
        }
    }
}
