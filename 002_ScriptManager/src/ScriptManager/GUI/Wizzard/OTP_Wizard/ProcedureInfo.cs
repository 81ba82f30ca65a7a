/*
 * Pairs an ApplyingProcedure with an integer YPos value.
 */
namespace ScriptManager.GUI.Wizzard.OTP_Wizard
{
    using ScriptManagerServer.Core.ScriptManagerServerCore;

    internal class ProcedureInfo
    {
        public ApplyingProcedure Procedure;

        public int YPos;
    }
}
