/*
 * Checks that ConditionFactory turns semicolon-separated conditions into a where clause over the
 * servers table. Context maps to target and timeout to queue, column names are bracketed, spaces
 * are trimmed, and a double-quoted value has its single quotes doubled.
 */
using NUnit.Framework;
using teltelix.Cas.Queries;
using teltelix.Cas.Util;

namespace teltelix.Cas.Tests
{
    [TestFixture]
    public class ConditionFactoryTest
    {
        [Test]
        public void ConditionsBecomeAWhereClauseOverServers()
        {
            Assert.AreEqual("[target] = 'DR1' and [queue] >= 60 and [name] != 'o''hare'",
                ConditionFactory.ServerConditions2SQL("context = DR1; timeout>=60 ;name != \"o'hare\""));
        }

        [Test]
        public void BadConditionsAreRefused()
        {
            // An unknown key, an extra or clause and a missing operator each throw
            // CasJobsException.
            Assert.Throws<CasJobsException>(() => ConditionFactory.ServerConditions2SQL("owner = x"));
            Assert.Throws<CasJobsException>(() => ConditionFactory.ServerConditions2SQL("timeout = 1 or 1=1"));
            Assert.Throws<CasJobsException>(() => ConditionFactory.ServerConditions2SQL("context DR1"));
        }
    }
}
