/*
 * Splits rac's text output into blocks of "key : value" lines, where a blank line closes the
 * current block. Each block becomes a RacBlock whose field lookups ignore case. Get returns an
 * empty string for a missing key, so callers never see null, and IsOn tests a field for "on".
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ScriptManagerServer.Core.ScriptManagerServerCore.OneC
{
    /// <summary>Разбор консольного вывода rac.exe: блоки "ключ : значение", блоки разделены пустой строкой.</summary>
    internal class RacBlock
    {
        public RacBlock()
        {
            Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public Dictionary<string, string> Fields { get; private set; }

        public string Get(string name)
        {
            return Fields.TryGetValue(name, out var value) ? value : string.Empty;
        }

        public bool IsOn(string name)
        {
            return string.Equals(Get(name), "on", StringComparison.OrdinalIgnoreCase);
        }
    }

    internal static class RacOutput
    {
        /// <summary>
        /// Keys may contain letters, digits, '-', '.' and '_', and at most one space after the
        /// colon is consumed. Lines that do not match are skipped without closing the block.
        /// </summary>
        private static readonly Regex FieldRegex = new Regex(@"^\s*([A-Za-z0-9\-\._]+)\s*:\s?(.*)$", RegexOptions.Compiled);

        public static List<RacBlock> Parse(string text)
        {
            var blocks = new List<RacBlock>();
            if (string.IsNullOrEmpty(text))
            {
                return blocks;
            }
            RacBlock current = null;
            // Example: "cluster : a\nport : 1541\n\ncluster : b" yields two blocks; CRLF input
            // works because each line's trailing '\r' is removed.
            foreach (var raw in text.Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line.Trim().Length == 0)
                {
                    if (current != null)
                    {
                        blocks.Add(current);
                        current = null;
                    }
                    continue;
                }
                var match = FieldRegex.Match(line);
                if (!match.Success)
                {
                    continue;
                }
                if (current == null)
                {
                    current = new RacBlock();
                }
                // A repeated key within one block keeps the last value; values are trimmed before
                // unquoting.
                current.Fields[match.Groups[1].Value] = Unquote(match.Groups[2].Value.Trim());
            }
            if (current != null)
            {
                blocks.Add(current);
            }
            return blocks;
        }

        private static string Unquote(string value)
        {
            // Strips one pair of enclosing double quotes, so "\"x\"" becomes x, while a lone '"'
            // is left as is.
            return value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"'
                ? value.Substring(1, value.Length - 2)
                : value;
        }
    }
}
