/*
 * After the base post-update steps, deletes old database-size and sent-message records through
 * OldObjectsRemover, using this updater's database component and log.
 */
namespace Updater.Updates.Updaters
{
    class UpdaterTo1_9_5_0 : BaseUpdater
    {
        public UpdaterTo1_9_5_0(string version, string scripts) : base(version, scripts)
        {
        }

        protected override void PostUpdate()
        {
            base.PostUpdate();
            new OldObjectsRemover().RemoveObjects(_dbComponent, _log);
        }
    }
}
