namespace ScriptManagerServer.Core.SQLServerHelper
{
    public enum NeedBackupReason
    {
        /// <summary>
        /// Zero means no backup is needed; any other value explains why one is.
        /// </summary>
        NoReason = 0,
        NoFullBackupCopy = 1,                       // в базе нет вообще ни одной полной резервной копии
        FullBackupIsTooOld = 2,                     // последняя полная резервная копия слишком старая
        RecoveryModelChanged = 3,                   // модель восстановления базы изменилась с того раза, как была создана последняя резервная копия 
        CannotFoundLastBackupCopyFile = 4,          // не смогли найти файл последней созданной резервной копии
        /// <summary>
        /// Explicit numbers keep reasons stable when new ones are added.
        /// </summary>
        NoBackupAfterRecoveryModelChanging = 5,     // с момента изменения модели восстановления еще не создавалась резервная копия
    }
}
