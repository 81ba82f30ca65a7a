/*
 * Shows one scenario's service log runs in a read-only grid and opens a run's detail dialog on
 * double-click. The filter form embedded in the panel calls RefreshList with its date range, which
 * reloads every row and stores that range. AddServiceLogItem and UpdateLastServiceLogItem reuse
 * the stored range when a run is added or changed, and touch only the top row. Each row holds its
 * ScenarioServiceLogItem in Tag, from which ChangeRowValues fills the cells and
 * gridView_CellFormatting picks the colours. No rows load until ChangeScenario sets an id of 1 or
 * more.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.MainContentSubForms.MaintenancePolicy
{
	public partial class MaintenancePolicyServiceLogForm : RadForm
	{
		/// <summary>
		/// These are the column Name values set in the designer and used as cell keys, so renaming
		/// a designer column breaks every lookup below.
		/// </summary>
		const string DATEFROM_COLUMN_NUMBER = @"Begin";
		const string DATETO_COLUMN_NUMBER = @"End";
		const string DURATION_COLUMN_NUMBER = @"Duration";
		const string STATUS_COLUMN_NUMBER = @"Status";

		ServiceLogFilterForm _serviceLogFilterForm;
		int _scenarioId;
		/// <summary>
		/// The range from the last RefreshList call, nulls included, is passed unchanged to the
		/// server by the live-update methods.
		/// </summary>
		DateTime? _curFilterDateFrom;
		DateTime? _curFilterdateTo;

		public MaintenancePolicyServiceLogForm()
		{
			InitializeComponent();
			InitControls();

			// This must run in the constructor because ChangeScenario reads the filter form's
			// DateFromFilter and DateToFilter.
			InsertServiceLogFilter();
		}

		#region "Public members"

		public void ChangeScenario(int scenarioId)
		{
			_scenarioId = scenarioId;
			RefreshList(_serviceLogFilterForm.DateFromFilter, _serviceLogFilterForm.DateToFilter);
		}

		public void AddServiceLogItem(int scenarioId)
		{
			if(scenarioId == _scenarioId)
			{
				ScenarioServiceLogItem[] serviceLogItems;
				// Only the first returned item is used.
				Singleton<ServerWrapper>.Instance.Server.GetServiceLogHistory(out serviceLogItems, 0, _scenarioId, _curFilterDateFrom, _curFilterdateTo);
				if(serviceLogItems != null && serviceLogItems.Length > 0)
				{
					bool isOk = true;
					if(gridView.Rows.Count > 0)
					{
						ScenarioServiceLogItem oldSSLI = gridView.Rows[0].Tag as ScenarioServiceLogItem;
						// Rows are only created by AddServiceLogItemToTable, so Tag is always set.
						// For example, if the top row is run 41 and the server returns run 42 of
						// the same scenario, 42 is inserted; a repeat call that gets 42 again adds
						// nothing, so there is no duplicate.
						isOk = oldSSLI.ScenarioId == serviceLogItems[0].ScenarioId && oldSSLI.ExecRowId < serviceLogItems[0].ExecRowId;
					}

					if(isOk)
					{
						AddServiceLogItemToTable(serviceLogItems[0], true);
					}
				}
			}
		}

		public void UpdateLastServiceLogItem(int scenarioId)
		{
			if(scenarioId == _scenarioId)
			{
				ScenarioServiceLogItem[] serviceLogItems;
				Singleton<ServerWrapper>.Instance.Server.GetServiceLogHistory(out serviceLogItems, 0, _scenarioId, _curFilterDateFrom, _curFilterdateTo);
				if(serviceLogItems != null && serviceLogItems.Length > 0 && gridView.Rows.Count > 0)
				{
					GridViewRowInfo rowInfo = gridView.Rows[0];
					ScenarioServiceLogItem curSSLI = rowInfo.Tag as ScenarioServiceLogItem;
					// The row is refreshed only when the server's first item is the same run as
					// the top row. Otherwise the call does nothing.
					if(curSSLI.ScenarioId == serviceLogItems[0].ScenarioId && curSSLI.ExecRowId == serviceLogItems[0].ExecRowId)
					{
						rowInfo.Tag = serviceLogItems[0];
						ChangeRowValues(rowInfo);
					}
				}
			}
		}
		#endregion

		#region "Form events"

		private void MaintenancePolicyServiceLogForm_Load(object sender, EventArgs e)
		{
			Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		}
		#endregion

		#region "Private methods"

		private void InitControls()
		{
			TopLevel = false;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			
			gridView.EnableFiltering = true;
			gridView.MasterTemplate.ShowHeaderCellButtons = true;
			gridView.MasterTemplate.ShowFilteringRow = false;
			gridView.GridViewElement.BorderWidth = 0;
		}

		private void InsertServiceLogFilter()
		{
			Point formPoint = new Point(2,2);
			// The filter form is inset 2 px on each side, so a 400x60 panel gives a 396x56 form at
			// (2,2).
			Size formSize = new Size(radFiletrPanel.Size.Width - 4, radFiletrPanel.Size.Height - 4);
			// RefreshList is the callback the filter form calls with its chosen range.
			_serviceLogFilterForm = ServiceLogFilterForm.Insert(radFiletrPanel, formPoint, formSize, RefreshList);
			_serviceLogFilterForm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_serviceLogFilterForm.Show();
		}

		private void RefreshList(DateTime? from, DateTime? to)
		{
			_curFilterDateFrom = from;
			_curFilterdateTo = to;
			// Rows are cleared before the id check, so an id below 1 leaves an empty grid.
			gridView.Rows.Clear();

			if (_scenarioId < 1)
			{
				return;
			}

			ScenarioServiceLogItem[] serviceLogItems;

			try
			{
				SmError error = Singleton<ServerWrapper>.Instance.Server.GetServiceLogHistory(out serviceLogItems, 0, _scenarioId, from, to);
				if(error != SmError.Success)
				{
					MessageBox.Show(ErrorMessages.GetMessage(error), strings.ErrorWord);
					return;
				}

				// Wrapping the loop in BeginUpdate and EndUpdate redraws the grid once instead of
				// once per row.
				gridView.TableElement.BeginUpdate();
				foreach(ScenarioServiceLogItem item in serviceLogItems)
				{
					// In a bulk load, rows are appended in the order the server returns them.
					AddServiceLogItemToTable(item, false);
				}
				gridView.TableElement.EndUpdate();
			}
			catch(ServerWrapperException)
			{
				MessageBox.Show(strings.SrvErrorServiceNotStarted);
			}

			// The top row is selected even after an error path, as long as any rows remain.
			if(gridView.Rows.Count > 0)
			{
				gridView.Rows[0].IsSelected = true;
				gridView.Rows[0].IsCurrent = true;
			}
		}

		private void AddServiceLogItemToTable(ScenarioServiceLogItem ssli, bool insertToBegin)
		{
			GridViewRowInfo row = new GridViewRowInfo(gridView.MasterView);
			row.Tag = ssli;

			ChangeRowValues(row);
			if(insertToBegin)
			{
				// Live additions go to the top, where AddServiceLogItem and
				// UpdateLastServiceLogItem look for the latest run.
				gridView.Rows.Insert(0, row);
			}
			else
			{
				gridView.Rows.Add(row);
			}
		}

		private void ChangeRowValues(GridViewRowInfo row)
		{
			ScenarioServiceLogItem ssli = row.Tag as ScenarioServiceLogItem;
			row.Cells[DATEFROM_COLUMN_NUMBER].Value = ssli.StartTime;
			row.Cells[DATETO_COLUMN_NUMBER].Value = ssli.FinishedtTime;
			// Duration comes from DateTimeHelper using the same start and finish values shown in
			// the date columns.
			row.Cells[DURATION_COLUMN_NUMBER].Value = DateTimeHelper.GetDuration(ssli.StartTime, ssli.FinishedtTime);
			row.Cells[STATUS_COLUMN_NUMBER].Value = ErrorMessages.GetServiceLogError(ssli.Result);
		}
		
		private void gridView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				GridCellElement cell = gridView.ElementTree.GetElementAtPoint(e.Location) as GridCellElement;

				if(cell != null)
				{
					ScenarioServiceLogItem ssli = cell.RowInfo.Tag as ScenarioServiceLogItem;

					if(ssli != null)
					{
						using(ScenarioServiceLogForm scenarioServiceLogForm =
							new ScenarioServiceLogForm(ssli, -1, -1, null))
						{
							// The dialog is modal and is disposed when it closes.
							scenarioServiceLogForm.ShowDialog(this);
						}
					}
				}
			}
		}

		private void gridView_CellFormatting(object sender, CellFormattingEventArgs e)
		{
			// устанавливаем для всех ячеек IsCurrent = false, чтобы в таблице не подсвечивалась выбранная ячейка
			if(e.CellElement.IsCurrent)
			{
				e.CellElement.IsCurrent = false;
			}

			GridViewDataColumn dataColumn = e.CellElement.ColumnInfo as GridViewDataColumn;

			if(dataColumn != null)
			{
				// The as-cast gives null for any non-DateTime value, so only cells holding a
				// DateTime can be blanked below.
				var dt = e.CellElement.RowInfo.Cells[dataColumn.Name].Value as DateTime?;

				// если даты нет, то ячейку очищаем
				if(dt.HasValue && dt.Value == DateTime.MinValue)
				{
					e.CellElement.Text = "";
				}
			}
			
			if(e.Column.Name.Equals(STATUS_COLUMN_NUMBER))
			{
				ScenarioServiceLogItem item = e.Row.Tag as ScenarioServiceLogItem;
				ServiceLogScenarioError? error = item.Result;

				// The status text is black when there is no result, green for Success and red for
				// any other error value.
				if(!error.HasValue)
				{
					e.CellElement.ForeColor = System.Drawing.Color.Black;
				}
				else if(item.Result.Value == ServiceLogScenarioError.Success)
				{
					e.CellElement.ForeColor = System.Drawing.Color.ForestGreen;
				}
				else
				{
					e.CellElement.ForeColor = System.Drawing.Color.Red;
				}
			}
		}
		#endregion
	}
}
