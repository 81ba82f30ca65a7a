/*
 * Classifies and describes a server's licence from the integer Type code in serverInfo.Inffo,
 * using the LicenceType constants. The checks compare that code as a number, so the order of the
 * constants decides what counts as "equal or better". GetLicenceString builds a display string,
 * optionally with Telerik-style html colour tags. It picks the wording by licence type and, for
 * commercial licences, by the Cnf flag and the Sd date.
 */
using System;
using ScriptManagerServer.Core.Types;

namespace ScriptManager.Helpers
{
    /// <summary>
    /// IsLicenceEqualOrBetter compares these codes numerically, so with a required level of Pro (5)
    /// a Trial (6) licence also passes.
    /// </summary>
    class LicenceType
    {
        internal const int Unknown = 0;
        internal const int Expired = 1;
        internal const int ExpressFree = 2;
        internal const int ExpressBasic = 3;
        internal const int ExpressExtended = 4;
        internal const int Pro = 5;
        internal const int Trial = 6;
    }

    class LicenceHelper
    {
        internal const int NOTIFY_SENT = 0;
        internal const int NOTIFY_BAD_REQUEST = 1;
        internal const int NOTIFY_BLOCKED = 4;
        internal const int MAX_EXT_UPDATE_FAILURES = 10;
        /// <summary>
        /// An active subscription with more than this many days left gets the green colour, and 10
        /// days or fewer gets the warning colour.
        /// </summary>
        internal const int SUBSCRIPTION_WARN_DAYS = 10;

        internal static bool IsLicenceUnknown(ServerInfo serverInfo)
        {
            return serverInfo.Inffo.Type == LicenceType.Unknown;
        }

        /// <summary>
        /// When the type is Unknown and the caller allows it, the server is asked to fill in
        /// serverInfo through the ref call. The checks below then read whatever serverInfo holds
        /// after that call.
        /// </summary>
        internal static bool IsLicenceEqualOrBetter(ServerInfo serverInfo, int licenceLevel, bool queyLicenceIfUnknown = false)
        {
            if (serverInfo.Inffo.Type == LicenceType.Unknown)
            {
                if (queyLicenceIfUnknown)
                {
                    Singleton<ServerWrapper>.Instance.Server.IsAval(ref serverInfo);
                }
            }

            bool result = false;
            // An Unknown type never passes, even for a required level of 0.
            if ((serverInfo.Inffo.Type != LicenceType.Unknown) && (serverInfo.Inffo.Type >= licenceLevel))
            {
                // Express Basic and Extended pass only while Cnf is zero. For example, type 4
                // against level 3 with Cnf 1 gives false.
                if ((serverInfo.Inffo.Type == LicenceType.ExpressBasic) || (serverInfo.Inffo.Type == LicenceType.ExpressExtended))
                {
                    if (serverInfo.Inffo.Cnf == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Trial, ExpressFree, Expired and Unknown are not counted here.
        /// </summary>
        internal static bool IsCommercialLicence(ServerInfo si)
        {
            bool result = (si.Inffo.Type == LicenceType.Pro) || (si.Inffo.Type == LicenceType.ExpressExtended) || (si.Inffo.Type == LicenceType.ExpressBasic);
            return result;
        }

        // Строка лицензии в том или ином исполнении
        internal static string GetLicenceString(ServerInfo serverInfo, bool asHtml)
        {
            // Unknown and any unmatched type code keep this default word.
            string licenceString = Properties.strings.UnknownWord;

            if (serverInfo.Inffo.Type == LicenceType.Expired)
            {
                licenceString = GetStringWithPreffix("<html><color= 253, 121, 91>", 
                                    Properties.strings.Licence_ExpiredStatus, asHtml);
            }
            else if (serverInfo.Inffo.Type == LicenceType.ExpressFree)
            {
                licenceString = GetStringWithPreffix("<html><color= 253, 121, 91>", 
                                    Properties.strings.Licence_ExpressStatus, asHtml);
            }
            else if (serverInfo.Inffo.Type == LicenceType.Trial)
            {
                if (asHtml)
                {
                    // The Licence_TrialStatus format gets the colour tag at {0}, Dr at {1} and the
                    // reset-to-Black tag at {2}. Plain mode passes empty strings for both tags.
                    licenceString = "<html>" + 
                        string.Format(Properties.strings.Licence_TrialStatus, "<color= 255, 99, 77>", 
                                        serverInfo.Inffo.Dr, "<color= Black>");
                }
                else
                {
                    licenceString = string.Format(Properties.strings.Licence_TrialStatus, "", serverInfo.Inffo.Dr, "");
                }
            }
            else if (IsCommercialLicence(serverInfo))
            {
                string licenceName = GetCommercialLicenceName(serverInfo);
                if (serverInfo.Inffo.Cnf != 0)
                {
                    // Licence cancelled
                    licenceString = GetStringWithPreffix("<html><color= 253, 121, 91>",
                                                         licenceName, asHtml);
                }
                else
                {
                    string dateString = DateStringConverter.ConvertWithDateOnly(serverInfo.Inffo.Sd);
                    string template;
                    string fragment;
                    string color;
                    // The full current time is compared with Sd, so on the Sd day the licence
                    // already counts as expired once that time of day has passed.
                    if (DateTime.Now > serverInfo.Inffo.Sd)
                    {
                        // Licence expired 
                        template = Properties.strings.Licence_CommercialExpiredTemplate;
                        fragment = string.Format(Properties.strings.Licence_SubscriptionExpiredFragment, dateString);
                        color = "253, 121, 91";
                    }
                    else
                    {
                        DateTime dtExpired = serverInfo.Inffo.Sd;
                        // Only the date parts are subtracted, giving whole days. An Sd eight days
                        // from today gives 8, which is not above 10, so the warning colour is
                        // used.
                        int days = (int)(dtExpired.Date - DateTime.Now.Date).TotalDays;

                        template = Properties.strings.Licence_CommercialLicenceTemplate;
                        fragment = string.Format(Properties.strings.Licence_SubscriptionActiveFragment, dateString, days);
                        color = (days > LicenceHelper.SUBSCRIPTION_WARN_DAYS) 
                            ? "51, 156, 102" : "253, 121, 91";
                    }

                    if (asHtml)
                    {
                        // The fragment is wrapped in its colour and then reset to Black, so the
                        // rest of the template stays uncoloured.
                        string attachment = String.Format("<color= {0}>{1}<color= Black>", color, fragment);
                        licenceString = "<html>" + string.Format(template, licenceName, attachment);
                    }
                    else
                    {
                        licenceString = string.Format(template, licenceName, fragment);
                    }
                }
            }

            return licenceString;
        }

        /// <summary>
        /// Returns the Pro name for every commercial type; serverInfo is not read.
        /// </summary>
        internal static string GetCommercialLicenceName(ServerInfo serverInfo)
        {
            string licenceName = Properties.strings.Licence_NamePro;
            return licenceName;
        }

        /// <summary>
        /// The html prefix is prepended only when needAdHtml is true.
        /// </summary>
        private static string GetStringWithPreffix(string html, string baseString, bool needAdHtml)
        {
            string licenceString = baseString;
            if (needAdHtml)
                licenceString = html + baseString;
            return licenceString;
        }
    }
}
