/*
 * Stages of the applying procedure; Stay is the zero value, so it is the default.
 */
using ScriptManagerServer;

namespace ScriptManager.GUI.Wizzard.OTP_Wizard
{
	enum ApplyingProcedure
	{
		Stay,
		OlaProceduresCreation,
		ApplyRecoveryModel,
		BackupCopyCreation,
		ResetAutoCloseProperty
	}}
