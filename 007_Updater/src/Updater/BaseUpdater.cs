/*
 * Splits one text of update scripts into named scripts and runs them in order against a database.
 * UpdateDatabase stores the connection and log in fields, then calls LoadScripts, the
 * PrepareUpdate hook, RunUpdateScripts and the PostUpdate hook. Subclasses therefore find the
 * connection, the log and the parsed scripts already in place in both hooks. Lines above the first
 * title, and titles with no body under them, add no script.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Updater.Updates;

namespace Updater
{
    /// <summary>
    /// Базовое обновление: выполняет набор скриптов, разделенных заголовками вида [ScriptName="..."]
    /// </summary>
    internal class BaseUpdater : IUpdaterInterface
    {
        /// <summary>
        /// The title keyword is matched without regard to case, so [scriptname="x"] also starts a
        /// script.
        /// </summary>
        private const string SCRIPT_NAME = "ScriptName";

        private readonly string _version;
        private readonly string _scripts;
        /// <summary>
        /// Stays null until AddScript keeps a script; RunUpdateScripts treats null and empty the
        /// same way.
        /// </summary>
        private List<ScriptInfo> _lstScripts;

        /// <summary>
        /// Set only by UpdateDatabase, so subclasses can use it from PrepareUpdate and PostUpdate.
        /// </summary>
        protected DbComponent _dbComponent;
        protected StreamWriter _log;

        public BaseUpdater(string version, string scripts)
        {
            _version = version;
            _scripts = scripts;
        }

        public string GetVersion()
        {
            return _version;
        }

        /// <summary>
        /// Действия перед выполнением скриптов обновления
        /// </summary>
        protected virtual void PrepareUpdate()
        {
        }

        /// <summary>
        /// Действия после выполнения скриптов обновления
        /// </summary>
        protected virtual void PostUpdate()
        {
        }

        public void UpdateDatabase(DbComponent dbComponent, StreamWriter log)
        {
            _dbComponent = dbComponent;
            _log = log;

            Log("Start update database to version {0}", _version);

            LoadScripts();
            PrepareUpdate();
            RunUpdateScripts();
            PostUpdate();
        }

        protected void RunUpdateScripts()
        {
            if (_lstScripts != null && _lstScripts.Count > 0)
            {
                foreach (ScriptInfo script in _lstScripts)
                {
                    Log("Applying script: '{0}'", script.ScriptName);
                    // Scripts run in the order their titles appear in the text. An exception from
                    // ExecuteCommand stops the loop, and PostUpdate is then not reached.
                    _dbComponent.ExecuteCommand(script.ScriptBody, false);
                }
            }
        }

        protected void Log(string format, params object[] args)
        {
            // With a null log, messages are dropped and no exception is raised.
            if (_log != null)
                _log.WriteLine(format, args);
        }

        /// <summary>
        /// Разобрать текст обновления на отдельные скрипты
        /// </summary>
        protected void LoadScripts()
        {
            if (string.IsNullOrEmpty(_scripts))
                return;

            // Splitting on '\n' and trimming each line strips the '\r' of CRLF text along with
            // indentation. Blank lines are dropped, so a body holds only non-empty trimmed lines
            // joined by Environment.NewLine.
            string[] lines = _scripts.Split('\n');
            string scriptName = "";
            StringBuilder scriptBody = new StringBuilder("");

            foreach (string rawLine in lines)
            {
                string line = rawLine.Trim();
                if (line.Length == 0)
                    continue;

                string newScriptName;
                if (isNewScriptTitle(line, out newScriptName))
                {
                    // Closes the script collected so far. On the first title this passes an empty
                    // name, so any text above the first title is discarded.
                    AddScript(scriptName, scriptBody.ToString());
                    scriptName = newScriptName;
                    scriptBody.Clear();
                }
                else
                {
                    // The separator goes only between lines, so a body never starts or ends with a
                    // newline.
                    if (scriptBody.Length > 0)
                        scriptBody.AppendLine();
                    scriptBody.Append(line);
                }
            }

            // Flushes the last script, since no following title closes it.
            AddScript(scriptName, scriptBody.ToString());
        }

        private bool isNewScriptTitle(string line, out string scriptName)
        {
            bool isTitle = false;
            scriptName = "";

            if (line.StartsWith("[") && line.Last() == ']')
            {
                // Substring(1) drops the '[', and taking the original length minus 2 drops the
                // ']'. For [ScriptName = "Init"] this leaves ScriptName = "Init".
                line = line.Substring(1).Substring(0, line.Length - 2).Trim();
                // Only the text between the first and second '=' becomes the name. A bracketed
                // line with no '=' is not a title and is kept as a body line.
                string[] parts = line.Split('=');

                if (parts.Length > 1 && parts[0].Trim().Equals(SCRIPT_NAME, StringComparison.OrdinalIgnoreCase))
                {
                    string name = parts[1].Trim();
                    // One leading and one trailing quote are each removed if present, so
                    // ScriptName=Init and ScriptName="Init" both give Init.
                    if (name[0] == '"')
                        name = name.Remove(0, 1);
                    if (name.Last() == '"')
                        name = name.Remove(name.Length - 1, 1);

                    scriptName = name;
                    isTitle = true;
                }
            }

            return isTitle;
        }

        private void AddScript(string name, string body)
        {
            // Scripts with an empty name or an empty body are not kept.
            if (name.Length > 0 && body.Length > 0)
            {
                if (_lstScripts == null)
                    _lstScripts = new List<ScriptInfo>();

                _lstScripts.Add(new ScriptInfo { ScriptName = name, ScriptBody = body });
            }
        }

        private class ScriptInfo
        {
            public string ScriptName;
            public string ScriptBody;
        }
    }
}
