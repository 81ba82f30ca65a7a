/*
 * After the base post-update, renumbers each scenario's steps in ScenariosTasks so their
 * LineNumber values run 1, 2, 3… without gaps. GetStepsInfo reads every step ordered by scenario
 * and line number, and records only the steps whose number differs from their position.
 * CorrectLineNumbersForScenariosTasks then applies those moves with one UPDATE each.
 * ScenarioStepsInfo and ScenarioStepInfo carry the moves between the two methods.
 */
using System.Collections.Generic;

namespace Updater.Updates.Updaters
{
    class UpdaterTo1_9_6_0 : BaseUpdater
    {
        public UpdaterTo1_9_6_0(string version, string scripts)
            : base(version, scripts)
        {
        }

        protected override void PostUpdate()
        {
            base.PostUpdate();
            CorrectLineNumbersForScenariosTasks();
        }

        private void CorrectLineNumbersForScenariosTasks()
        {
            var lstStepsInfo = GetStepsInfo();
            // Null means ScenariosTasks has no rows. If all numbers are already correct, the list
            // is empty and the loop does nothing.
            if (lstStepsInfo == null)
                return;
            foreach (ScenarioStepsInfo stepInfoForOneScenario in lstStepsInfo)
            {
                var steps = stepInfoForOneScenario.LineNumbers;
                foreach (ScenarioStepInfo correctLineNumber in steps)
                {
                    // Steps moving to a smaller number are applied in ascending order and steps moving
                    // to a larger number in descending order, so a row that was already moved is never
                    // matched again. For example, the steps 2,5,6 and 0,1,2 both become 1,2,3.
                    if (correctLineNumber.RightLineNumber < correctLineNumber.WrongLineNumber)
                        UpdateScenarioStepToNewValue(stepInfoForOneScenario.ScenarioId, correctLineNumber.WrongLineNumber, correctLineNumber.RightLineNumber);
                }
                // Each scenario's list is in ascending wrong-number order, because of the ORDER
                // BY, so walking it backwards handles the largest numbers first.
                for (int i = steps.Count - 1; i >= 0; i--)
                {
                    if (steps[i].RightLineNumber > steps[i].WrongLineNumber)
                        UpdateScenarioStepToNewValue(stepInfoForOneScenario.ScenarioId, steps[i].WrongLineNumber, steps[i].RightLineNumber);
                }
            }
        }

        protected List<ScenarioStepsInfo> GetStepsInfo()
        {
            // Sorting by ScenarioID and then LineNumber lets one pass group the steps by scenario
            // and assign positions 1, 2, 3… within each group.
            string query = string.Format("SELECT {1},{2} FROM {0} ORDER BY {1}, {2}", "ScenariosTasks", "ScenarioID", "LineNumber");
            var lstStepsInfo = _dbComponent.ExecuteCommandGetAllRows(query);
            List<ScenarioStepsInfo> lstScenariosLineNumbers = null;
            if (lstStepsInfo != null && lstStepsInfo.Count > 0)
            {
                lstScenariosLineNumbers = new List<ScenarioStepsInfo>();
                
                int prevScenarioId = 0;
                ScenarioStepsInfo stepsInfo = null;
                int correctLineNumber = 1;
                foreach (Dictionary<string, object> stepInfo in lstStepsInfo)
                {
                    int scenarioId = System.Convert.ToInt32(stepInfo["ScenarioID"]);
                    int lineNumber = System.Convert.ToInt32(stepInfo["LineNumber"]);

                    // go to next scenario
                    if (prevScenarioId != scenarioId)
                    {
                        correctLineNumber = 1;
                        prevScenarioId = scenarioId;
                        // Cleared so that a ScenarioStepsInfo is created for a scenario only once
                        // it has a wrongly numbered step.
                        stepsInfo = null;
                    }

                    // correct line number
                    if (lineNumber != correctLineNumber)
                    {
                        if (stepsInfo == null)
                        {
                            stepsInfo = new ScenarioStepsInfo() {LineNumbers = new List<ScenarioStepInfo>(), ScenarioId = scenarioId };
                            lstScenariosLineNumbers.Add(stepsInfo);
                        }
                        stepsInfo.LineNumbers.Add(new ScenarioStepInfo() { RightLineNumber = correctLineNumber, WrongLineNumber = lineNumber});
                    }
                    correctLineNumber++;
                }
            }
            return lstScenariosLineNumbers;
        }

        protected void UpdateScenarioStepToNewValue(int scenarioId, int oldLineNumber, int newLineNumber)
        {
            // Changes every row of that scenario that currently has oldLineNumber.
            string query = string.Format("UPDATE {0} SET {1}={2} WHERE {3}={4} AND {1}={5}", "ScenariosTasks", "LineNumber", newLineNumber, "ScenarioID", scenarioId, oldLineNumber);
            _dbComponent.ExecuteCommand(query);
        }
    }

    /// <summary>
    /// One scenario together with the line-number moves it needs.
    /// </summary>
    class ScenarioStepsInfo
    {
        public int ScenarioId;
        public List<ScenarioStepInfo> LineNumbers;
    }

    /// <summary>
    /// One step's current number and the number it should have.
    /// </summary>
    class ScenarioStepInfo
    {
        public int WrongLineNumber;
        public int RightLineNumber;
    }
}
