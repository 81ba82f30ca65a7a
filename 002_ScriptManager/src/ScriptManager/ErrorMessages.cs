/*
 * Turns nullable server status values for tasks and scenarios into localized display words from
 * the strings resource class. A null status reads as in progress, and any value that no branch
 * tests falls back to the unknown word.
 */
using ScriptManager.Properties;

namespace ScriptManager
{
    internal class ErrorMessages
    {
        /// <summary>
        /// Returns the same common server error text for every SmError value; the argument is not
        /// read.
        /// </summary>
        public static string GetMessage(ScriptManagerServer.SmError se)
        {
            return strings.SrvCommonError;
        }

        public static string GetTaskLogError(ScriptManagerServer.ServiceLogTaskError? error)
        {
            // Starting from the unknown word means any enum value outside the three tested below
            // keeps this text.
            string strError = strings.UnknownWord;

            // Null is tested first, so a task with no result yet shows as in progress rather than
            // unknown.
            if (error == null)
                strError = strings.InProgressWord;
            else if (error == ScriptManagerServer.ServiceLogTaskError.Success)
                strError = strings.OkWord;
            else if (error == ScriptManagerServer.ServiceLogTaskError.Error)
                strError = strings.ErrorWord;
            else if (error == ScriptManagerServer.ServiceLogTaskError.Canceled)
                strError = strings.CanceledWord;

            return strError;
        }

        public static string GetServiceLogError(ScriptManagerServer.ServiceLogScenarioError? error)
        {
            string strError = strings.UnknownWord;

            if (error == null)
                strError = strings.InProgressWord;
            else if (error == ScriptManagerServer.ServiceLogScenarioError.Success)
                strError = strings.OkWord;
            else if (error == ScriptManagerServer.ServiceLogScenarioError.Canceled)
                strError = strings.CanceledWord;
            else if(error ==  ScriptManagerServer.ServiceLogScenarioError.CompletedWithError ||
                    error ==  ScriptManagerServer.ServiceLogScenarioError.StopWithError)
                strError = strings.ErrorWord;

            return strError;
        }


        /// <summary>
        /// Maps task results exactly as GetTaskLogError does: Success, Error and Canceled to their
        /// words, null to in progress, anything else to unknown.
        /// </summary>
        public static string GetServiceLogTaskError(ScriptManagerServer.ServiceLogTaskError? error)
        {
            string strError = strings.UnknownWord;

            if (error == null)
                strError = strings.InProgressWord;
            else if (error == ScriptManagerServer.ServiceLogTaskError.Success)
                strError = strings.OkWord;
            else if (error == ScriptManagerServer.ServiceLogTaskError.Error)
                strError = strings.ErrorWord;
            else if (error == ScriptManagerServer.ServiceLogTaskError.Canceled)
                strError = strings.CanceledWord;

            return strError;
        }

    }
}
