/*
 * Opens the database at the given path and checks whether any server's support date lies before
 * SelnorenVersion.RELEASE_DATE. It returns Program's codes: 100 when the database does not open,
 * 101 for an expired date, and 0 otherwise, including when no dates come back.
 */
using System;
using System.Collections.Generic;
using Updater.Updates;
using ScriptManagerServer;
using Updaterinterface;

namespace Updater
{
    class ServerSupportDateChecker
    {
        private DbComponent _dbComponent;

        public int Check(string pathToDb)
        {
            _dbComponent = new DbComponent(pathToDb);

            if (!_dbComponent.Opened)
                return Program.ERROR_CODE_OPENDB;

            List<DateTime> dateList = _dbComponent.GetSupportDatesFromServersTable();
            int result = 0;

            if (dateList != null && dateList.Count > 0)
            {
                foreach (var date in dateList)
                {
                    // Entries equal to DateTime.MinValue are skipped. The first date earlier than
                    // the release date ends the search with code 101.
                    if (date != DateTime.MinValue && SelnorenVersion.RELEASE_DATE > date)
                    {
                        result = Program.ERROR_SUPPORT_DATE_EXPIRED;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
