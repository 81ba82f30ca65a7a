/*
 * Adds a Windows account to a group on the local machine. The group is looked up on the local
 * machine; the user is looked up there first and, if not found, in the domain taken from the part
 * of the name before a backslash (GetDomainName). The user is added only when both resolve and the
 * user is not already a member. Each step and failure is logged. Exceptions are caught and logged
 * rather than thrown, and the caller gets 0 on success or 1 on any failure.
 */
using System;
using System.DirectoryServices.AccountManagement;

namespace SelnorenConfig
{
	/// <summary>
	/// Manage Windows users' authentication.
	/// </summary>
	internal class WindowsUserManager
    {
        /// <summary>
        /// Add user to group.
        /// </summary>
        /// <param name="sUser">Windows user.</param>
        /// <param name="sGroup">Windows group.</param>
        /// <returns>Success/ERROR_CODE</returns>
        public static int AddUserToGroup(String sUser, String sGroup)
        {
            // Starts as failure and becomes 0 only after both principals resolve, so a thrown
            // exception or a failed lookup returns 1.
            int iResult = 1;

            SelnorenConfigLog.Log("Try to add  user '{0}' to group '{1}'", sUser, sGroup);

            try
            {
                //1. Try resolve group from local computer
                PrincipalContext principalContext = new PrincipalContext(ContextType.Machine);
                GroupPrincipal group = GroupPrincipal.FindByIdentity(principalContext, sGroup);

                //2. Try resolve user from local computer
                UserPrincipal user = UserPrincipal.FindByIdentity(principalContext, sUser);
                if (user == null)
                {
                    //3. Try resolve user to domain.
                    String strDomain = GetDomainName(sUser);
                    SelnorenConfigLog.Log("Try to resolve  user '{0}' for domain '{1}'", sUser, strDomain);
                    // strDomain is null when the user name contains no backslash.
                    principalContext = new PrincipalContext(ContextType.Domain, strDomain);
                    user = UserPrincipal.FindByIdentity(principalContext, sUser);
                }

				if (user != null && group != null)
				{
					// The membership check lets the call be repeated: a user already in the group
					// causes no save and still returns success.
					if (group.Members.Contains(user) == false)
					{
						group.Members.Add(user);
						group.Save();
					}
					iResult = 0;
				}
				else
				{
					// Both checks run, so both errors are logged when neither name resolves.
					if (user == null)
					{
						SelnorenConfigLog.Log("ERROR: Cannot resolve user '{0}'", sUser);
					}
					if (group == null)
					{
						SelnorenConfigLog.Log("ERROR: Cannot resolve group '{0}'", sGroup);
					}
				}
			}
            catch (Exception ex)
            {
                SelnorenConfigLog.Log("{0}", ex);
            }

            if (iResult == 0)
            {
                SelnorenConfigLog.Log("User '{0}' successfully added to group '{1}'", sUser, sGroup);
            }
            else
            {
                SelnorenConfigLog.Log("Failed to add user '{0}' to group '{1}'", sUser, sGroup);
            }
            return iResult;
        }
        #region Private methods.
        /// <summary>
        /// Get Domain from UserName.
        /// </summary>
        private static String GetDomainName(String userName)
        {
            String retValue = null;
            String[] arr = userName.Split('\\');
            if (arr.Length > 1)
            {
                retValue = arr[0];
            }
            return retValue;
        }
        #endregion //Private methods.
    }
}
