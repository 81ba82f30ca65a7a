using System.IO;
using Updater.Updates;

namespace Updater
{
    /// <summary>
    /// GetVersion names the version the database reaches once UpdateDatabase has run on the given
    /// connection and log.
    /// </summary>
    internal interface IUpdaterInterface
    {
        string GetVersion();
        void UpdateDatabase(DbComponent dbComponent, StreamWriter log);
    }
}
