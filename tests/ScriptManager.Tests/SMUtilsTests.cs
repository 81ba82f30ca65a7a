/*
 * Unit checks of SMUtils extension helpers on plain values: restoration plan file names, policy
 * database name lists and selection, and first-letter casing.
 */
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using Xunit;

namespace ScriptManager.Tests
{
    public class SMUtilsTests
    {
        [Fact]
        public void RestorationPlanFileNameGetsXmlExtension()
        {
            // .xml is added only when missing, and the check ignores case: plan.txt becomes
            // plan.txt.xml, while plan.XML stays unchanged.
            Assert.Equal("plan.xml", "plan".ProcessXmlRestorationPlanFilename());
            Assert.Equal("plan.txt.xml", "plan.txt".ProcessXmlRestorationPlanFilename());
            Assert.Equal("plan.XML", "plan.XML".ProcessXmlRestorationPlanFilename());
        }

        [Fact]
        public void PolicyDatabaseNames()
        {
            var policy = new MaintenancePolicyInfo
            {
                Id = 7,
                DataBaseArray = new[] { new MPDatabaseInfo { Name = "Sales" }, new MPDatabaseInfo { Name = "HR" } }
            };

            Assert.Equal("Sales, HR", policy.GetMPDatabasesNamesAsString());
            Assert.Equal(new[] { "Sales", "HR" }, policy.DataBaseArray.GetMPDatabasesNamesAsArray());
            // An empty array gives null, not an empty array.
            Assert.Null(new MPDatabaseInfo[0].GetMPDatabasesNamesAsArray());

            // HR is found in the policy and returned as the same object. Stock isn't found, so a
            // new entry is made that carries the policy's Id, 7.
            MPDatabaseInfo[] selected = SMUtils.SelectMpDbInfos(policy, new[] { "HR", "Stock" });
            Assert.Same(policy.DataBaseArray[1], selected[0]);
            Assert.Equal(7, selected[1].MaintenancePolicyID);
        }

        [Fact]
        public void FirstCharCase()
        {
            Assert.Equal("Please wait", "please wait".FirstCharToUpper());
            Assert.Equal("hour", "Hour".FirstCharToLower());
            Assert.Equal("", "".FirstCharToUpper());
        }
    }
}
