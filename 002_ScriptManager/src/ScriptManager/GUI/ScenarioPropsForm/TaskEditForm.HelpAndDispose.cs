/*
 * Chooses the help topic from the selected task type, and on disposal releases the designer
 * components and the task parameter pages.
 */
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core;

namespace ScriptManager.GUI.ScenarioPropsForm {
	partial class TaskEditForm : Telerik.WinControls.UI.RadForm {

		private string GetHelpTopic() {
			// Upload1CToDt gets its own help topic; every other task type uses the general task
			// form topic.
			if (GetSelectedTaskType() != TaskTypeEnum.Upload1CToDt)
				return SelnorenShowHelp.TASK_FORM;
			else
				return SelnorenShowHelp.UPLOAD_1C_TASK_FORM;
		}

		protected override void Dispose(bool disposing) {
			// The pages are disposed only together with the designer container, when disposing is
			// true and components is not null.
			if (disposing && components != null) {
				components.Dispose();
				pageCreateBackupParams.Dispose();
				pageScript.Dispose();
				pageRestoreBackupParams.Dispose();
				pageBackupCopingParams.Dispose();
				pageShellScriptExecParams.Dispose();
				pageShellScriptExecCommands.Dispose();
				pageCreateRestorationPlan.Dispose();
				pageApplyRestorationPlan.Dispose();
				pageExecuteSELNORENJob.Dispose();
			}
			// The base call runs whatever the disposing flag is.
			base.Dispose(disposing);
		}

	}
}
