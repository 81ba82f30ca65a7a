/*
 * Launches a notification-agent executable at most once, using a marker file as the flag that it
 * has already been started. StartAgentIfNeeded returns at once while the marker exists; otherwise
 * it launches the executable when no process of that name is running. PrepareToReconfigureAgent
 * kills the process and deletes the marker, so the next StartAgentIfNeeded call launches it
 * afresh.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.IO;

namespace ScriptManager
{
    class SelnorenNotifAgentManipulation
    {
        private const string AGENT_NAME = "PrinoBex";
        private const string AGENT_NAME_EXE = "PrinoBex.exe";
        private const string TOKEN_FILE_NAME = "DoNotNeedToStartAgent";

        public void PrepareToReconfigureAgent()
        {
            TerminateAgent();
            RemoveTokenFile();
        }

        public void StartAgentIfNeeded()
        {
            if (TokenFileExists())
            {
                return;
            }

            bool isAgentRunning = IsAgentStarted();
            if(!isAgentRunning)
            {
                isAgentRunning = StartAgent();
            }

            // The marker is written both when the agent was already running and when this call
            // launched it. A missing executable or a failed start leaves no marker, so the next
            // call tries again.
            if(isAgentRunning)
            {
                CreateTokenFile();
            }
        }

        private bool StartAgent()
        {
            Process newProcess = new Process();

            newProcess.StartInfo.FileName = Path.Combine(Environment.CurrentDirectory, AGENT_NAME_EXE);
            bool result = false;

            if(File.Exists(newProcess.StartInfo.FileName))
            {
                result = newProcess.Start();
            }
            
            return result;
        }

        private void TerminateAgent()
        {
            Process[] processes = Process.GetProcesses();
            foreach(Process process in processes)
            {
                // ProcessName has no extension, which is why the name without .exe is compared,
                // ignoring case. Only the first matching process is stopped.
                if(process.ProcessName.Equals(AGENT_NAME, StringComparison.OrdinalIgnoreCase))
                {
                    process.Kill();
                    process.CloseMainWindow();
                    break;
                }
            }
        }

        private bool IsAgentStarted()
        {
            Process[] processes = Process.GetProcesses();
            return processes.Any(pr => pr.ProcessName.Equals(AGENT_NAME, StringComparison.OrdinalIgnoreCase));
        }

        private void RemoveTokenFile()
        {
            string fileName =  GetTokenFullFileName();
            File.Delete(fileName);
        }

        private void CreateTokenFile()
        {
            File.Create(GetTokenFullFileName()).Dispose(); 
        }

        private bool TokenFileExists()
        {
            return File.Exists(GetTokenFullFileName());
        }

        private string GetTokenFullFileName()
        {
            // The marker and the executable are both resolved against Environment.CurrentDirectory
            // at the time of each call, not against the assembly's folder.
            string fileName = Path.Combine(Environment.CurrentDirectory, TOKEN_FILE_NAME);
            return fileName;
        }
    }
}
