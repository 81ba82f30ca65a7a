/*
 * Shows the policy's databases in a check-box grid, with name, recovery model and last backup
 * date, and lets the user pick which ones get a full backup copy. A row starts checked when its
 * last full backup info gives a reason other than NoReason. The caller's created-copy and
 * creation-date dictionaries are kept by reference and edited in place. Checking or unchecking a
 * row moves entries between the created-copy dictionary and a private removed dictionary. Each
 * time the form becomes visible, the rows are refreshed from those dictionaries, and
 * GetSelectedDbList reads the checked names afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core.SQLServerHelper;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
  public partial class SelectDbForFullBackupCopyForm : RadForm
  {
    private const string DBNAME_COLUMN = "columnDatabase";

    public SelnorenRecoveryModel MpRecoveryModel;  
    /// <summary>
    /// Row index from the last CellClick; the ValueChanging handler uses it to find the row whose
    /// check box is changing, and it stays 0 until the first click.
    /// </summary>
    private int _clickedRow;
    /// <summary>
    /// Keyed by database name; changes made here are seen by the caller, who owns this dictionary.
    /// </summary>
    private readonly Dictionary<string, List<OutputMessageInfo>> _dictOfDbWithCreatedBackupCopy;
    /// <summary>
    /// Dates here override LastFullBackupInfo.Time in the last-backup column.
    /// </summary>
    private readonly Dictionary<string, DateTime> _dictBackupCreationDate;

    /// <summary>
    /// Holds created-copy entries taken out when the user re-checks a database, so unchecking can
    /// put them back unchanged.
    /// </summary>
    private readonly Dictionary<string, List<OutputMessageInfo>> _dictOfDbWithCreatedBackupCopyRemoved;

    public SelectDbForFullBackupCopyForm(List<DbServerSizeInfo> policyDatabases,
                                         SelnorenRecoveryModel mpRecoveryModel,
                                         Dictionary<string, List<OutputMessageInfo>> dictOfDbWithCreatedBackupCopy,
                                         Dictionary<string, DateTime> dictBackupCreationDate)
    {
      MpRecoveryModel = mpRecoveryModel;
      // Must be assigned before FillDatabases, which reads the creation-date dictionary.
      _dictOfDbWithCreatedBackupCopy = dictOfDbWithCreatedBackupCopy;
      _dictBackupCreationDate = dictBackupCreationDate;

      // SetColumsName and FillDatabases use the grid columns, so the designer setup has to run
      // first.
      InitializeComponent();

      SetColumsName();
      FillDatabases(policyDatabases);

      gridDatabases.CellClick += gridDatabases_cellClicked;
      gridDatabases.ValueChanging += PropertyChangingEventHandlerEx;

      _dictOfDbWithCreatedBackupCopyRemoved = new Dictionary<string, List<OutputMessageInfo>>();
    }


    private void SelectDbForFullBackupCopyForm_Load(object sender, EventArgs e)
    {
    }

    private void SelectDbForFullBackupCopyForm_VisibleChanged(object sender, EventArgs e)
    {
      // Runs on every show, not only the first, so changes made to the shared dictionaries while
      // hidden reach the grid.
      if (Visible)
      {
        UpdateList();
      }
    }

    private void UpdateList()
    {
      UncheckDbForWhichBackupCreated();
      UpdateLastBackupCreationDate();
      UpdateRecoveryModel();
    }

    private void UncheckDbForWhichBackupCreated()
    {
      foreach (GridViewRowInfo rowInfo in gridDatabases.Rows)
      {
        // Columns follow the designer order: 0 check box, 1 database name, 2 recovery model, 3
        // last backup date.
        if (Convert.ToBoolean(rowInfo.Cells[0].Value))
        {
          // Every row is expected to carry a database name; a null value here would throw.
          var dbName = rowInfo.Cells[1].Value.ToString();
          if (_dictOfDbWithCreatedBackupCopy.ContainsKey(dbName))
          {
            rowInfo.Cells[0].Value = false;
          }
        }
      }
    }

    private void UpdateLastBackupCreationDate()
    {
      foreach (GridViewRowInfo rowInfo in gridDatabases.Rows)
      {
        var dbName = rowInfo.Cells[1].Value.ToString();
        if (_dictBackupCreationDate.ContainsKey(dbName))
        {
          var backupDate = DateStringConverter.Convert(_dictBackupCreationDate[dbName]);
          rowInfo.Cells[3].Value = backupDate;
        }
      }
    }

    private void UpdateRecoveryModel()
    {
      foreach (GridViewRowInfo gridRow in gridDatabases.Rows)
      {
        // The Tag is the object attached in FillDatabases, so the recovery model is re-read from
        // it rather than from the cell text.
        var db = gridRow.Tag as DbServerSizeInfo;
        if (db == null)
          continue;
        gridRow.Cells[2].Value = MP_WizardHelpers.GetRecoveryModelName(db.RecoveryModel);
      }
    }

    void gridDatabases_cellClicked(object sender, GridViewCellEventArgs e)
    {
      _clickedRow = e.RowIndex;
    }

    private void gridDatabases_CellFormatting(object sender, CellFormattingEventArgs e)
    {
      // Only data rows carry a Tag; header and other rows are skipped.
      if (e.Row is GridViewDataRowInfo)
      {
        var dbSizeInfo = e.Row.Tag as DbServerSizeInfo;
        if (dbSizeInfo == null)
          return;

        // The tooltip goes on every cell of the row, not just the name cell.
        if (dbSizeInfo.LastFullBackupInfo.ReasonType != NeedBackupReason.NoReason)
        {
          e.CellElement.ToolTipText = strings.ReasonWord + ": " + GetToolTipTextForBackupCreationReason(dbSizeInfo);
        }

        if (e.Column.Name.Equals(DBNAME_COLUMN))
        {
          e.CellElement.ImageAlignment = System.Drawing.ContentAlignment.BottomLeft;
          e.CellElement.TextImageRelation = TextImageRelation.ImageBeforeText;
          // An error icon marks databases that need a backup; the plain icon marks the rest.
          if (dbSizeInfo.LastFullBackupInfo.ReasonType == NeedBackupReason.NoReason)
          {
            e.CellElement.Image = Resources.database16;
          }
          else
          {
            e.CellElement.Image = Resources.database_error16;
          }
        }
      }
    }

    public void PropertyChangingEventHandlerEx(object sender, ValueChangingEventArgs e)
    {
      var editor = sender as RadCheckBoxEditor;

      if (editor != null)
      {
        // Unchecking: the new value is false.
        if (!Convert.ToBoolean(e.NewValue))
        {
          var dbInfo = gridDatabases.Rows[_clickedRow].Tag as DbServerSizeInfo;
          var haveReason = dbInfo.LastFullBackupInfo.ReasonType != NeedBackupReason.NoReason;
          // The warning appears only when a backup is needed and no copy exists in either
          // dictionary; answering No cancels the uncheck.
          if (haveReason && !IsBackupCopyAlreadyCreated(dbInfo.DbName))
          {
            var message = string.Format(strings.DontCreateFullBackupCopyForDb_Alert, dbInfo.DbName);
            var result = RadMessageBox.Show(this, message, strings.WarningWord, MessageBoxButtons.YesNo, RadMessageIcon.Exclamation);
            e.Cancel = result == DialogResult.No;
          }

          // Example: database A is in the created dictionary and the user checks it, answers Yes,
          // so A moves to removed; unchecking A then shows no warning, because it is in removed,
          // and this call moves A back.
          PutDbNameToCreatedListIfNeeded(dbInfo.DbName);
        }
        else
        {
          // Checking: the name comes from the clicked row's name cell.
          var dbName = gridDatabases.Rows[_clickedRow].Cells[1].Value.ToString();
          RemoveDbNameFromCreatedList(dbName, e);
        }
      }
    }

    private void PutDbNameToCreatedListIfNeeded(string dbName)
    {
      if (_dictOfDbWithCreatedBackupCopyRemoved.ContainsKey(dbName))
      {
        var value = _dictOfDbWithCreatedBackupCopyRemoved[dbName];
        _dictOfDbWithCreatedBackupCopyRemoved.Remove(dbName);
        // These moves keep each name in at most one of the two dictionaries, so Add does not meet
        // a duplicate key from them.
        _dictOfDbWithCreatedBackupCopy.Add(dbName, value);
      }
    }

    private bool IsBackupCopyAlreadyCreated(string dbName)
    {
      var res = _dictOfDbWithCreatedBackupCopy.ContainsKey(dbName) || _dictOfDbWithCreatedBackupCopyRemoved.ContainsKey(dbName);
      return res;
    }

    private void RemoveDbNameFromCreatedList(string dbName, ValueChangingEventArgs e)
    {
      if (_dictOfDbWithCreatedBackupCopy.ContainsKey(dbName))
      {
        // Yes moves the entry to the removed dictionary; No cancels the check, so the row stays
        // unchecked.
        var res = RadMessageBox.Show(this, strings.MP_Wizzard_DbBackupAlreadyCreated, strings.InfoWord, MessageBoxButtons.YesNo, RadMessageIcon.Info);
        if (res == DialogResult.Yes)
        {
          var value = _dictOfDbWithCreatedBackupCopy[dbName];
          _dictOfDbWithCreatedBackupCopy.Remove(dbName);
          _dictOfDbWithCreatedBackupCopyRemoved.Add(dbName, value);
        }
        else
        {
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// Names come back in grid row order; the list is empty when nothing is checked.
    /// </summary>
    public List<string> GetSelectedDbList()
    {
      var result = new List<string>();

      foreach (GridViewRowInfo rowInfo in gridDatabases.Rows)
      {
        if (Convert.ToBoolean(rowInfo.Cells[0].Value))
        {
          result.Add(rowInfo.Cells[1].Value.ToString());
        }
      }
      return result;
    }

    private void SetColumsName()
    {
      // These keys must match the Name values set in the designer, or the indexer finds no column.
      gridDatabases.Columns["emptyColumn"].HeaderText = String.Empty;
      gridDatabases.Columns[DBNAME_COLUMN].HeaderText = strings.DataBaseWord;
      gridDatabases.Columns["columnRecoveryModel"].HeaderText = strings.RecoveryModelWord;
      gridDatabases.Columns["columnLastbackup"].HeaderText = strings.LastBackupDate;

      gridDatabases.Columns["columnRecoveryModel"].WrapText = gridDatabases.Columns["columnLastbackup"].WrapText = true;

    }

    private void FillDatabases(IEnumerable<DbServerSizeInfo> policyDatabases)
    {
      // Clearing first keeps a refill from duplicating rows.
      gridDatabases.Rows.Clear();

      foreach (DbServerSizeInfo db in policyDatabases)
      {
        var backupDate = DateStringConverter.Convert(db.LastFullBackupInfo.Time);
        var recoveryModelName = MP_WizardHelpers.GetRecoveryModelName(db.RecoveryModel);
        // A recorded creation date replaces the server-reported backup time.
        if (_dictBackupCreationDate.ContainsKey(db.DbName))
        {
          backupDate = DateStringConverter.Convert(_dictBackupCreationDate[db.DbName]);
        }

        var haveReason = db.LastFullBackupInfo.ReasonType != NeedBackupReason.NoReason;
        // The values follow column order, and the returned index attaches the source object that
        // the formatting, refresh and change handlers read.
        int rowId = gridDatabases.Rows.Add(haveReason, db.DbName, recoveryModelName, backupDate);
        gridDatabases.Rows[rowId].Tag = db;
      }
    }

    private string GetToolTipTextForBackupCreationReason(DbServerSizeInfo dbSizeInfo)
    {
      var dbReason = dbSizeInfo.LastFullBackupInfo.ReasonType;
      var tooltipText = string.Empty;
      // NoReason and any other unmatched reason give an empty string, so the tooltip would read
      // only the reason word and a colon.
      switch (dbReason)
      {
        case NeedBackupReason.NoFullBackupCopy:
          tooltipText = strings.NeedCreateBackup_NoFullBackupCopy;
          break;
        case NeedBackupReason.FullBackupIsTooOld:
          tooltipText = strings.NeedCreateBackup_FullBackupIsTooOld;
          break;
        case NeedBackupReason.RecoveryModelChanged:
          tooltipText = strings.NeedCreateBackup_RecoveryModelChanged;
          break;
        case NeedBackupReason.CannotFoundLastBackupCopyFile:
          // The file name of the missing last copy is put into the message.
          tooltipText = String.Format(strings.NeedCreateBackup_CannotFoundLastBackupCopyFile,
                                                    dbSizeInfo.LastFullBackupInfo.FullFileName);

          break;
        case NeedBackupReason.NoBackupAfterRecoveryModelChanging:
          tooltipText = strings.NeedCreateBackup_NoBackupAfterRecoveryModelChanging;
          break;
      }
      return tooltipText;
    }
  }
}
