/*
 * Wraps a server-side one-time procedures info object by copying its properties into this
 * subclass, and adds a backup flag.
 */
using ScriptManager.Helpers;
using ScriptManagerServer.Core.ScriptManagerServerCore;

namespace ScriptManager.GUI.Wizzard.OTP_Wizard
{
    class PerformOneTimeProceduresInfo2 : PerformOneTimeProceduresInfo
    {

        public PerformOneTimeProceduresInfo2(ScriptManagerServer.Core.ScriptManagerServerCore.PerformOneTimeProceduresInfo baseCalss)
        {
            SMUtils.CopyProperties(this, baseCalss);
        }

        public bool NeedMakeBackup
        {
            get
            {
                // A null array and an empty array both give false.
                bool res = ((DatabasesForBackup != null) && (DatabasesForBackup.Length > 0));
                return res;
            }
        }
    }
}
