/*
 * Shows server connection checks in the tree. A manual check registers the node in a dots-counter
 * dictionary, starts a 500 ms timer that redraws the node text with a cycling dots suffix, and
 * asks ServerConnectionChecker for the status. Results come back through SetServerStatus, which
 * queues work to the UI thread, updates the ServerInfo and the node icon, and removes the node
 * from the dictionary. On its next tick the timer finds the node gone and stops itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using ScriptManager.GUI.Custom;
using System.Data.Common;
using ScriptManagerServer.Core;

namespace ScriptManager.GUI
{
    public partial class MainContentForm : IServerCheckerStatusReceiver
    {
        private void checkConnection_Click(object sender, EventArgs e)
        {
            var selectedServerNode = this.GetTreeNode(NodeType.Server);
            // A node that is already animating is not restarted, so repeated clicks start no extra
            // timers.
            if (!NeedAnimateDotsForNode(selectedServerNode))
            {
                var selectedServerInfo = selectedServerNode.Tag as ServerInfo;

                // start dots animation
                AddNodeForDotsAnimation(selectedServerNode);
                CreateDotsAnimationTimer(selectedServerNode);
                SetNodeNameForCheckingServer(selectedServerNode);

                ServerConnectionChecker.Instance.GetServerStatus(selectedServerInfo);
                selectedServerInfo.ConnectionStatus = ConnectionStatus.Checking;
                // The server form's upper block is refreshed only while that form is visible.
                if (_serverInfoForm.Visible)
                    _serverInfoForm.SetUpperBlock();
            }
        }

        /// <summary>
        /// Redraws on each tick while the node is still registered; once SetServerStatus removes
        /// it, the timer stops and leaves the list.
        /// </summary>
        private void OnDotsAnimationTimer(object objTimer, EventArgs eventArgs)
        {
            var timer = objTimer as System.Windows.Forms.Timer;
            RadTreeNode node = timer.Tag as RadTreeNode;
            if (NeedAnimateDotsForNode(node))
            {
                SetNodeNameForCheckingServer(node);
            }
            else
                StopTimer(timer);
        }

        /// <summary>
        /// update servers status
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="status"></param>
        void IServerCheckerStatusReceiver.SetServerStatus(int serverId, ConnectionStatus status, string errorMessage)
        {
            string errorMsg = errorMessage;
            // Queued to the UI thread with BeginInvoke before the tree nodes are touched.
            BeginInvoke((MethodInvoker)(() =>
            {
                ServerInfo serverInfo;
                foreach (RadTreeNode serverNode in serversTree.Nodes)
                {
                    serverInfo = serverNode.Tag as ServerInfo;
                    if (serverInfo.Id == serverId)
                    {
                        serverInfo.ConnectionStatus = status;
                        serverInfo.ConnectionErrorDescription = errorMsg;
                        SetConnectionStatusForServer(serverNode);
                        // A Checking report keeps the node animating; any other status ends the
                        // animation.
                        if (status == ConnectionStatus.Checking)
                            break;
                        RemoveNodeForDotsAnimation(serverNode);
                        break;
                    }
                }
            }));
        }

        private void CreateDotsAnimationTimer(RadTreeNode node)
        {
            Timer timer = new Timer();
            // 500 ms per step; with the six-state dot cycle (0 to 5), one full cycle takes 3
            // seconds.
            timer.Interval = 500;
            timer.Tag = node;
            timer.Tick += new EventHandler(OnDotsAnimationTimer);
            if (_listTimersForDotsAnimation == null)
                _listTimersForDotsAnimation = new List<Timer>();  
            timer.Start();
            _listTimersForDotsAnimation.Add(timer);
        }

        private void StopTimer(Timer timer)
        {
            timer.Stop();
            _listTimersForDotsAnimation.Remove(timer);
        }

        private void AddNodeForDotsAnimation(RadTreeNode node)
        {
            if (_dictDotsCountForAnimation == null)
                _dictDotsCountForAnimation = new Dictionary<RadTreeNode, int>();
            // -1 makes the first GetDotsString call move to 0, which shows no dots.
            if (!_dictDotsCountForAnimation.ContainsKey(node))
                _dictDotsCountForAnimation[node] = -1;
        }

        /// <summary>
        /// Advances the node's counter through 0 to 5 and back to 0, then returns that many dots
        /// padded with spaces to five characters. Returns null for unregistered nodes and an empty
        /// string at zero. Example: a counter of 2 becomes 3 and gives "...  ".
        /// </summary>
        private String GetDotsString(RadTreeNode node)
        {
            String dotString = null;
            if (_dictDotsCountForAnimation.ContainsKey(node))
            {
                dotString = "";
                int nDots = _dictDotsCountForAnimation[node];
                if (nDots == 5)
                    nDots = 0;
                else
                    ++nDots;
                _dictDotsCountForAnimation[node] = nDots;
                if (nDots > 0)
                    dotString = MakeDotsString(nDots, 5);
            }
            return dotString;
        }

        /// <summary>
        /// Always returns maxSymbols characters, dots first and spaces after.
        /// </summary>
        private String MakeDotsString(int nDots, int maxSymbols)
        {
            StringBuilder dots = new StringBuilder();
            for (int i = 0; i < maxSymbols; i++)
            {
                if (i < nDots)
                    dots.Append(".");
                else
                    dots.Append(" ");
            }
            return dots.ToString();
        }

        private bool NeedAnimateDotsForNode(RadTreeNode node)
        {
            bool value = false;
            if (_dictDotsCountForAnimation != null)
                value = _dictDotsCountForAnimation.ContainsKey(node);
            return value;
        }

        private void RemoveNodeForDotsAnimation(RadTreeNode node)
        {
            if (_dictDotsCountForAnimation != null && _dictDotsCountForAnimation.ContainsKey(node))
                _dictDotsCountForAnimation.Remove(node);
        }

        /// <summary>
        /// The node text uses HTML-like markup for a bold name and an italic checking word; the
        /// tooltip stays plain text.
        /// </summary>
        private void SetNodeNameForCheckingServer(RadTreeNode node)
        {
            ServerInfo serverInfo = node.Tag as ServerInfo;
            node.Text = String.Format("<html><b>{0}</b>: <i>{1} {2}</i></html>",
                serverInfo.Name, strings.CheckingConnectionWord, GetDotsString(node));
            node.ToolTipText = String.Format("{0} ( {1} ... )",
                serverInfo.Name, strings.CheckingConnectionWord);
        }

        /// <summary>
        /// Unknown resets to the plain server icon without touching the text. Checking changes
        /// nothing, so the animation text stays. Online shows the OK icon, or the error icon with a
        /// suspended tooltip once ExtUpdateFailCount reaches 10. Offline shows the error icon. Both
        /// Online and Offline restore the plain name, which replaces the animation text.
        /// </summary>
        private void SetConnectionStatusForServer(RadTreeNode serverNode)
        {
            ServerInfo serverInfo = serverNode.Tag as ServerInfo;
            if (serverInfo.ConnectionStatus == ConnectionStatus.Unknown)
            {
                serverNode.ImageIndex = SERVER_IMAGE_INDEX;
                return;
            }
            if (serverInfo.ConnectionStatus == ConnectionStatus.Checking)
                return;
            if (serverInfo.ConnectionStatus == ConnectionStatus.Online)
            {
                if (serverInfo.ExtUpdateFailCount >= 10)
                {
                    serverNode.ImageIndex = SERVER_ERR_IMAGE_INDEX;
                    serverNode.Text = serverInfo.Name;
                    serverNode.ToolTipText = String.Format("{0} ( {1} )", serverInfo.Name, strings.ServerForm_MaintenanceSuspendedLink);
                }
                else
                {
                    serverNode.ImageIndex = SERVER_OK_IMAGE_INDEX;
                    serverNode.Text = serverInfo.Name;
                    serverNode.ToolTipText = serverInfo.Name;
                }
            }
            else if (serverInfo.ConnectionStatus == ConnectionStatus.Offline)
            {
                serverNode.ImageIndex = SERVER_ERR_IMAGE_INDEX;
                serverNode.Text = serverInfo.Name;
                serverNode.ToolTipText = String.Format("{0} ( {1} )", serverInfo.Name, strings.NoConnectionWord);
            }
        }

        /// <summary>
        /// Sets every database icon under each policy from the server's status alone; statuses
        /// other than Online and Offline leave the icons as they are.
        /// </summary>
        private void SetConnectionStatusForDatabases(RadTreeNode serverNode)
        {
            ServerInfo serverInfo = serverNode.Tag as ServerInfo;
            MaintenancePolicyInfo mpInfo;
            foreach (RadTreeNode policyNode in serverNode.Nodes)
            {
                mpInfo = policyNode.Tag as MaintenancePolicyInfo;
                if (mpInfo != null)
                {
                    foreach (RadTreeNode dbNode in policyNode.Nodes)
                    {
                        if (serverInfo.ConnectionStatus == ConnectionStatus.Online)
                            dbNode.ImageIndex = DATABASE_OK_IMAGE_INDEX;
                        else if (serverInfo.ConnectionStatus == ConnectionStatus.Offline)
                            dbNode.ImageIndex = DATABASE_ERR_IMAGE_INDEX;
                    }
                }
            }
        }
    }
}
