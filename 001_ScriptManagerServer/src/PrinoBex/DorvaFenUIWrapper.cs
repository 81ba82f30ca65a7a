using System;
using System.Windows.Forms;
using PrinoBex.Properties;
using ScriptManagerServer;

namespace PrinoBex
{
    /// <summary>
    /// The list form's calls to the notification service, made through
    /// DorvaFenWrapper.Instance.Service. A call that throws is logged, shown to the user and
    /// returned as SmError.Error.
    /// </summary>
    internal class DorvaFenUIWrapper
    {
        private static readonly DorvaFenUIWrapper _instance = new DorvaFenUIWrapper();

        public static DorvaFenUIWrapper Instance
        {
            get { return _instance; }
        }

        public SmError GetAllNotifications(out NotificationInfo[] notifications)
        {
            try
            {
                return DorvaFenWrapper.Instance.Service.GetAllNotifications(out notifications);
            }
            catch (Exception ex)
            {
                notifications = null;
                return OnServiceError("GetAllNotifications", ex);
            }
        }

        /// <summary>
        /// ID 0 removes all notifications.
        /// </summary>
        public SmError DeleteNotification(int notificationId)
        {
            try
            {
                return DorvaFenWrapper.Instance.Service.DeleteNotification(notificationId);
            }
            catch (Exception ex)
            {
                return OnServiceError("DeleteNotification", ex);
            }
        }

        private static SmError OnServiceError(string operation, Exception ex)
        {
            Program.Log("{0} failed: {1}", operation, ex);
            MessageBox.Show(ex.Message, strings.ErrorWord, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return SmError.Error;
        }

        private DorvaFenUIWrapper()
        {
        }
    }
}
