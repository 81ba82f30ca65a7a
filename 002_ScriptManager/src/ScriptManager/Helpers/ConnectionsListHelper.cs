/*
 * Fills a Telerik drop-down with folder connections fetched from the server, keeps its edit button
 * in step with the selection, and lets the user pick a database into a text box.
 * FillDropDownConnections puts the create-new entry at index 0, and the selection handlers rely on
 * that position. Each real item carries its ConnectionInfo in Tag, which the edit path reads back.
 * Dialogs open modally over the owner form given to the constructor.
 */
using System;
using System.Windows.Forms;
using ScriptManager.GUI;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer.Core.Types.Connections;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace ScriptManager.Helpers
{
	/// <summary>
    /// Хелпер для формы создания/редактирования сценариев
    /// Работа с сетевыми ресурсами
    /// </summary>
    internal class ConnectionsListHelper
    {
        /// <summary>
        /// Passed to every connection dialog, and used by the database chooser when no server is
        /// given.
        /// </summary>
        private ServerInfo _serverInfo;
        private readonly Form _ownForm;

        public ConnectionsListHelper(ServerInfo serverInfo, Form ownForm)
        {
            _serverInfo = serverInfo;
            _ownForm = ownForm;
        }

        /// <summary>
        /// Добавление сетевых ресурсов
        /// </summary>
        public void FillDropDownConnections(RadDropDownList dropDownList)
        {
            // Added first so it sits at index 0, where the selection handlers treat it as the
            // create command rather than as a connection.
            dropDownList.Items.Add(strings.CreateNewConnection);


            ConnectionInfo[] list;
            ServerWrapper.Instance.Server.GetConnectionsList(out list);
            
            //Если есть сетевые ресурсы
            if (list != null && list.Length > 0)
            {
                // Only folder connections whose payload really is a FolderConnectionInfo are
                // listed; all other entries are skipped.
                foreach (ConnectionInfo ci in list)
                {
                    if (ci.ConnectionType == ConnectionType.Folder)
                    {
                        var folderConnection = ci.Connection as FolderConnectionInfo;

                        if (folderConnection != null)
                        {
                            AddConnectionToDropDown(dropDownList, ci);
                        }
                    }
                }

            }

            // Sets the box text to a selection prompt once the items are in.
            dropDownList.Text = strings.SelectTheConnection;
        }

        /// <summary>
        /// Добавление в выпадающий список сетевого ресурса
        /// </summary>
        public RadListDataItem AddConnectionToDropDown(RadDropDownList dropDownList, ConnectionInfo ci)
        {
            // The display text is the name after a leading space; Tag keeps the ConnectionInfo for
            // editing.
            var dataItem = new RadListDataItem(" " + ci.Name)
            {
                Image = ConnectionFormsHelper.GetTypeImage(ConnectionFormsHelper.GetEffectiveType(ci)),
                TextAlignment = System.Drawing.ContentAlignment.MiddleLeft,
                Tag = ci
            };
            dropDownList.Items.Add(dataItem);
            return dataItem;
        }

        /// <summary>
        /// Редактирование сетевого ресурса
        /// </summary>
        public void OnEditConnection(RadDropDownList dropDownList)
        {
            // With nothing selected there is nothing to edit.
            if (dropDownList.SelectedItem == null)
            {
                return;
            }

            var sci = dropDownList.SelectedItem.Tag as ConnectionInfo;

            using (var frm = new SharedFolderConnectionForm(_serverInfo, sci))
            {
                if (frm.ShowDialog(_ownForm) == DialogResult.OK)
                {
                    // The dialog was given this same ConnectionInfo object, so its Name is read
                    // back after OK to refresh the item.
                    dropDownList.SelectedItem.Text = sci.Name;
                }
            }
        }

        /// <summary>
        /// Редактирование списка сетевых ресурсов, страницей Условий
        /// (При выборе "Создать сетевое подключение")
        /// </summary>
        public void dropDownConnections_SelectedIndexChanging(RadDropDownList dropDownList, PositionChangingCancelEventArgs e)
        {
            // Only a move onto the create entry opens the dialog; any other target lets the change
            // go ahead.
            if (dropDownList.Items[e.Position].Text.Equals(strings.CreateNewConnection))
            {
                MethodInvoker handler = null;
                using (var form = new SharedFolderConnectionForm(_serverInfo, null))
                {
                    if (form.ShowDialog(_ownForm) == DialogResult.OK)
                    {
                        // The add-and-select is posted to run after this handler returns, so the
                        // list is not changed while the selection change is still pending; the
                        // selection first lands on the create entry, then moves to the new item.
                        _ownForm.BeginInvoke(handler ?? (handler = () =>
                        {
                            var item = AddConnectionToDropDown(dropDownList, form.ConnectionInfo);
                            dropDownList.SelectedItem = item;
                        }));
                    }
                    else
                    {
                        // Cancelling the change keeps the previously selected item.
                        e.Cancel = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// Редактирование списка сетевых ресурсов, страницей Условий
        /// При не выборе "Создать сетевое подключение"
        /// </summary>
        public void dropDownConnections_SelectedIndexChanged(RadButton btnEdit, RadDropDownList dropDownList, PositionChangedEventArgs e)
        {
            // Index 0 is the create entry, which has nothing to edit; any other index, including
            // -1 for no selection, enables the button.
            if (dropDownList.SelectedIndex == 0)
            {
                // выключить кнопку редактирования
                btnEdit.Image = Resources.edit_disable16;
                btnEdit.Enabled = false;
            }
            else
            {
                // включить кнопку редактирования и изменить изображенеи на включеное
                btnEdit.Image = Resources.edit16;
                btnEdit.Enabled = true;
            }
        }

        public void SelectDatabaseToTextBox(RadTextBox textBox, ServerInfo serverInfo, bool selectMultiple,
            string selectedDatabase = null)
        {
            // The serverInfo argument takes precedence; without it, the helper's own server is
            // used.
            string database = ChooseDatabaseForm.ChooseDatabase(_ownForm, serverInfo ?? _serverInfo,
                selectMultiple, selectedDatabase);
            // A null or empty result leaves the text box unchanged.
            if (!string.IsNullOrEmpty(database))
            {
                textBox.Text = database;
            }

        }
    }
}
