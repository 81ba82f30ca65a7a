using System;

namespace ScriptManagerServer
{
    internal class SelnorenVersion
    {
        /// <summary>
        /// Version of product -- must not contain letters. Only digits and '.'-symbol
        /// Version must composed from 4 numbers -- 1.1.1.0
        /// </summary>
        public static readonly string VERSION = "3.1.0.4";

        /// <summary>
        /// Release date of product.
        /// </summary>
        public static DateTime RELEASE_DATE { get { return new DateTime(2026, 12, 2); } }

        /// <summary>
        /// Compare application version with specified version
        /// </summary>
        /// <param name="other">version in format: x.x.x.x</param>
        /// <returns>true, if versions are equal, else - false</returns>
        public static bool EqualWith(string other)
        {
            var other_version = new Version(VERSION);
            var this_version = new Version(other);
            return other_version.CompareTo(this_version) == 0;
        }
    }
}
