/*
 * Serves named SQL script templates parsed from the SQLServerScripts resource text, which title
 * lines of the form [ScriptName = name] divide into sections. The first GetScript call parses the
 * whole resource under a lock; later calls look names up case-sensitively and optionally apply
 * String.Format with the given arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ScriptManagerServer.Properties;
using ScriptManager.Helpers;

namespace ScriptManagerServer.Core.SQLServerHelper
{
    class SQLScriptsMaster : Singleton<SQLScriptsMaster>
    {
        private readonly object _locker = new object();
        private const string SCRIPT_NAME = "ScriptName";
        private Dictionary<string, string> _dictScripts;
        
        public string GetScript(string name, params object[] args)
        {
            string script = "";
            lock (_locker)
            {
                if (_dictScripts == null)
                {
                    _dictScripts = new Dictionary<string, string>();
                    LoadScripts();
                }
                // An unknown name throws KeyNotFoundException.
                string fullScript = _dictScripts[name];
                if (!String.IsNullOrEmpty(fullScript))
                {
                    // Without args the template is returned with its placeholders intact, which is
                    // how SQLExecutor uses it before formatting it itself.
                    if (args != null && args.Length > 0)
                        script = String.Format(fullScript, args);
                    else
                        script = fullScript;
                }
            }
            return script;
        }

        private void LoadScripts()
        {
            // Lines are trimmed and blank ones dropped, so indentation is lost. Text before the
            // first title has an empty name, and AddScript discards it.
            string[] lines = Resources.SQLServerScripts.Split('\n');
            string currScriptName = "";
            StringBuilder currScript = new StringBuilder("");
            foreach (string lineUntrimmed in lines)
            {
                string line = lineUntrimmed.Trim();
                if (line.Length > 0)
                {
                    string newScriptName;
                    if (isNewScriptTitle(line, out newScriptName))
                    {
                        AddScript(currScriptName, currScript.ToString());
                        currScriptName = newScriptName;
                        currScript.Clear();
                    }
                    else
                    {
                        if (currScript.Length > 0)
                            currScript.AppendLine();
                        currScript.Append(line);
                    }
                }
            }
            AddScript(currScriptName, currScript.ToString());
        }

        private bool isNewScriptTitle(string line, out string scriptName)
        {
            bool res = false;
            scriptName = "";

            if (line.StartsWith("[") && line.Last() == ']')
            {
                // Strips the brackets and splits on '=' into exactly two parts, so a name
                // containing '=' is rejected; [ScriptName = "CheckDbExists"] yields CheckDbExists
                // after the quotes are removed.
                line = line.Substring(1).Substring(0, line.Length - 2).Trim();
                string[] arrParts = line.Split('=');
                if (arrParts.Length == 2 && arrParts[0].Trim().Equals(SCRIPT_NAME, StringComparison.OrdinalIgnoreCase))
                {
                    string name = arrParts[1].Trim();
                    if (name[0] == '\"')
                        name = name.Remove(0, 1);
                    if (name.Last() == '\"')
                        name = name.Remove(name.Length - 1, 1);
                    scriptName = name;
                    res = true;
                }
            }
            return res;
        }

        private void AddScript(string name, string body)
        {
            // A repeated script name makes Add throw during the first load.
            if (name.Length > 0 && body.Length > 0)
                _dictScripts.Add(name, body);
        }
    }
}
