/*
 * Deletes aged rows from two configuration tables using the updater's DbComponent and log.
 * RemoveObjects stores both, then clears old DataBasesSize rows, then old MessageToSend rows. Each
 * step has its own try, so a failure is written to the log and the other step still runs. Cutoffs
 * are based on the local current date.
 */
using System;
using System.IO;

namespace Updater.Updates.Updaters
{
    class OldObjectsRemover
    {
        private DbComponent _dbComponent;
        private StreamWriter _log;

        /// <summary>
        /// Must be the entry point, because it sets the fields that every other method uses.
        /// </summary>
        public void RemoveObjects(DbComponent dbComponent, StreamWriter log)
        {
            _dbComponent = dbComponent;
            _log = log;

            RemoveOldDbSizeRecords();
            RemoveOldMessageToSendRecords();
        }

        private void RemoveOldDbSizeRecords()
        {
            try
            {
                string query = GetQueryForDbSizeTable();
                _dbComponent.ExecuteCommand(query);
            }
            catch (Exception ex)
            {
                _log.Write(ex);
            }
        }

        private void RemoveOldMessageToSendRecords()
        {
            try
            {
                string query = GetQueryForSentMessageTable();
                _dbComponent.ExecuteCommand(query);
            }
            catch (Exception ex)
            {
                _log.Write(ex);
            }
        }

        /// <summary>
        /// VACUUM rebuilds the database file to reclaim space freed by deleted rows. A failure is
        /// logged, not thrown.
        /// </summary>
        private void CompressDatabaseFile()
        {
            try
            {
                _log.WriteLine("Execute: VACUUM");
                _dbComponent.ExecuteCommand("VACUUM");
                _log.WriteLine("VACUUM Executed");
            }
            catch (Exception ex)
            {
                _log.Write(ex);
            }
        }

        private const int TIME_TO_LIVE_FOR_DB_SIZE_IN_MONTH = 12;
        private const int TIME_TO_LIVE_FOR_SEND_MESSAGE_IN_DAYS = 7;

        private static string GetQueryForSentMessageTable()
        {
            // A run on day D deletes messages whose EventPoint date is before D−7. Rows with a
            // NULL SendPoint are kept whatever their age. date() compares whole days, so the time
            // of day is ignored.
            DateTime checkPoint = DateTime.Now.AddDays(-TIME_TO_LIVE_FOR_SEND_MESSAGE_IN_DAYS);
            string checkPointStr = checkPoint.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            string query =  string.Format("DELETE FROM {0} WHERE date({1}) < date('{2}') AND {3} NOTNULL", "MessageToSend", "EventPoint", checkPointStr, "SendPoint");
            return query;
        }

        private static string GetQueryForDbSizeTable()
        {
            // Keeps the last 12 months of size records. The invariant yyyy-MM-dd format keeps the
            // cutoff text in the form date() parses, regardless of local culture.
            DateTime checkPoint = DateTime.Now.AddMonths(-TIME_TO_LIVE_FOR_DB_SIZE_IN_MONTH);
            string checkPointStr = checkPoint.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            string query = string.Format("DELETE FROM {0} WHERE date({1}) < date('{2}')", "DataBasesSize", "CheckPoint", checkPointStr);
            return query;
        }
    }
}
