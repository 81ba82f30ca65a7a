/*
 * Static helpers shared by the scenario task edit forms. FillServersList loads the server list
 * from the ServerWrapper singleton into a dropdown and stores each ServerInfo in its item's Tag.
 * SelectServer relies on those Tags having been filled first, since it matches items by Id.
 * SetFormStatus maps a FormStatus to a status icon and tooltip.
 */
using System;
using Telerik.WinControls.UI;
using ScriptManager.Helpers;
using System.Windows.Forms;
using ScriptManagerServer.Core.Types;
using ScriptManager.Properties;

namespace ScriptManager.GUI.ScenarioPropsForm
{
    class CommonTaskEditFuncs
    {
        public static void FillServersList(RadDropDownList ddServers)
        {
            ScriptManagerServer.Core.Types.ServerInfo[] serversInfo;
            Singleton<ServerWrapper>.Instance.Server.GetServerList(out serversInfo);
            // A null list adds no items, but the prompt text below is still set.
            if (serversInfo != null)
            {
                foreach (var serverInfo in serversInfo)
                {
                    RadListDataItem newItem = new RadListDataItem(serverInfo.Name);
                    // The whole ServerInfo is kept in Tag so SelectServer can later match the item
                    // by Id.
                    newItem.Tag = serverInfo;
                    ddServers.Items.Add(newItem);
                }
            }
            // This sets only the displayed text and selects no item.
            ddServers.Text = strings.SelectTheServer;
        }

        public static void SelectServer(ScriptManagerServer.Core.Types.ServerInfo selectedServer, RadDropDownList ddServers)
        {
            if (selectedServer != null)
            {
                foreach (var serverItem in ddServers.Items)
                {
                    // Matching is by Id, not by reference, so a ServerInfo obtained elsewhere
                    // still finds its item.
                    ScriptManagerServer.Core.Types.ServerInfo serverInfo = serverItem.Tag as ScriptManagerServer.Core.Types.ServerInfo;
                    if (serverInfo.Id == selectedServer.Id)
                    {
                        // BeginInvoke posts the selection to the control's UI thread, so it
                        // happens after this method returns. The break stops at the first item
                        // with a matching Id.
                        ddServers.BeginInvoke((MethodInvoker)delegate()
                        {
                            ddServers.SelectedItem = serverItem;
                        });
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A status with no branch leaves the icon and tooltip unchanged. errorMessage is only
        /// formatted into the two error tooltips.
        /// </summary>
        public static void SetFormStatus(FormStatus status, PictureBox pictureStatus, ToolTip toolTip, string errorMessage = "")
        {
            if (status == FormStatus.ServerNotSelected)
            {
                toolTip.SetToolTip(pictureStatus, strings.SelectTheServer);
                pictureStatus.Image = Resources.warning16;
            }
            else if (status == FormStatus.GettingFilesFromServer)
            {
                toolTip.SetToolTip(pictureStatus, strings.PleaseWait);
                pictureStatus.Image = Resources.animated_progress_green16;
            }
            else if (status == FormStatus.FilesGettingError)
            {
                pictureStatus.Image = Resources.RedExclamationCircle16;
                string toolTipText = String.Format(strings.ErrGetFilesFromFolder, errorMessage);
                toolTip.SetToolTip(pictureStatus, toolTipText);
            }
            else if (status == FormStatus.FilesGotSuccessfully || status == FormStatus.DatabasesGotSuccessfully)
            {
                pictureStatus.Image = Resources.ok16_2;
                // On success the tooltip is set to an empty string, which clears any earlier error
                // text.
                toolTip.SetToolTip(pictureStatus, string.Empty);
            }
            else if (status == FormStatus.DatabasesGettingError)
            {
                pictureStatus.Image = Resources.RedExclamationCircle16;
                string toolTipText = string.Format(strings.ErrGetDatabasesXmlFromFile, errorMessage);
                toolTip.SetToolTip(pictureStatus, toolTipText);
            }
        }
    }
}
