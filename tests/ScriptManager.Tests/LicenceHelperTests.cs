/*
 * Checks LicenceHelper against ServerInfo values built in memory, with no server or form involved.
 * It covers how IsLicenceEqualOrBetter orders licence types, which types IsCommercialLicence
 * counts as commercial, and the exact texts GetLicenceString builds from the resource strings.
 */
using System;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using Xunit;

namespace ScriptManager.Tests
{
    public class LicenceHelperTests
    {
        /// <summary>
        /// Builds the smallest ServerInfo these checks read: only Inffo is set, and any argument
        /// left out stays zero or default(DateTime).
        /// </summary>
        private static ServerInfo Server(int type, int cnf = 0, int dr = 0, DateTime sd = default(DateTime))
        {
            return new ServerInfo { Inffo = new ServerInfo.Info { Type = type, Cnf = cnf, Dr = dr, Sd = sd } };
        }

        [Fact]
        public void LevelsAreOrderedAndAPaidExpressCancelledLicenceFails()
        {
            // A higher level passes a lower requirement but not the reverse: Trial meets Pro, and
            // ExpressBasic meets ExpressFree, while ExpressFree doesn't meet ExpressBasic.
            Assert.True(LicenceHelper.IsLicenceEqualOrBetter(Server(LicenceType.Trial), LicenceType.Pro));
            Assert.True(LicenceHelper.IsLicenceEqualOrBetter(Server(LicenceType.ExpressBasic), LicenceType.ExpressFree));
            Assert.False(LicenceHelper.IsLicenceEqualOrBetter(Server(LicenceType.ExpressFree), LicenceType.ExpressBasic));
            // With Cnf at 1, ExpressBasic fails even the lower ExpressFree check, while Pro with
            // Cnf at 1 still meets Pro.
            Assert.False(LicenceHelper.IsLicenceEqualOrBetter(Server(LicenceType.ExpressBasic, cnf: 1), LicenceType.ExpressFree));
            Assert.True(LicenceHelper.IsLicenceEqualOrBetter(Server(LicenceType.Pro, cnf: 1), LicenceType.Pro));
            // Unknown fails even when compared with itself, so it never satisfies any level.
            Assert.False(LicenceHelper.IsLicenceEqualOrBetter(Server(LicenceType.Unknown), LicenceType.Unknown));
            Assert.False(LicenceHelper.IsCommercialLicence(Server(LicenceType.Trial)));
            Assert.True(LicenceHelper.IsCommercialLicence(Server(LicenceType.ExpressBasic)));
        }

        [Fact]
        public void LicenceStrings()
        {
            // Unknown gives the bare word, and Expired gives an html colour prefix before its
            // status text.
            Assert.Equal(strings.UnknownWord, LicenceHelper.GetLicenceString(Server(LicenceType.Unknown), true));
            Assert.Equal("<html><color= 253, 121, 91>" + strings.Licence_ExpiredStatus,
                         LicenceHelper.GetLicenceString(Server(LicenceType.Expired), true));
            // Trial fills the status template's middle slot with the Dr value, 12, and its other
            // two slots with empty strings.
            Assert.Equal(string.Format(strings.Licence_TrialStatus, "", 12, ""),
                         LicenceHelper.GetLicenceString(Server(LicenceType.Trial, dr: 12), false));

            // Sd is set to midnight 30 days ahead, so the active-subscription fragment is expected
            // to hold that date, formatted by DateStringConverter, and the number 30, inside the
            // Pro licence template.
            DateTime end = DateTime.Now.Date.AddDays(30);
            Assert.Equal(string.Format(strings.Licence_CommercialLicenceTemplate, strings.Licence_NamePro,
                                       string.Format(strings.Licence_SubscriptionActiveFragment, DateStringConverter.ConvertWithDateOnly(end), 30)),
                         LicenceHelper.GetLicenceString(Server(LicenceType.Pro, sd: end), false));
            // A cancelled commercial licence shows only its name.
            Assert.Equal(strings.Licence_NamePro, LicenceHelper.GetLicenceString(Server(LicenceType.Pro, cnf: 1, sd: end), false));
        }
    }
}
