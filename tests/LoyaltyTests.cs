/*
 * Checks LoyaltyDAO tier listing, lookup, update and delete, then its point-threshold and
 * condition searches, against tiers created through AddTier. The last AddTier argument acts as the
 * filter value that most DAO reads accept. Reads with no match return null rather than an empty
 * list. Writes return 1 on success and -1 when the ID is absent.
 */
using System;
using System.Linq;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

namespace CRM.DataAccess.Tests
{
    public class LoyaltyTests : DatabaseTest
    {
        [Fact]
        public void LoyaltyTiers()
        {
            // On an empty table, ListAll without a filter gives null, not an empty list.
            Assert.Null(new LoyaltyDAO().ListAll(null));
            LOYALTY silver = AddTier("Silver", 300, 2, 1);
            LOYALTY bronze = AddTier("Bronze", 100, 1, 1);
            LOYALTY other = AddTier("Other", 50, 1, 2);

            var dao = new LoyaltyDAO();
            // Only tiers whose last AddTier argument is 1 come back, and Bronze precedes Silver
            // even though Silver was added first.
            Assert.Equal(new[] { "Bronze", "Silver" }, dao.ListAll(1).Select(l => l.NAME));
            Assert.Equal(3, dao.ListAll(null).Count);
            Assert.Equal("Silver", dao.GetLoyaltyByID(silver.ID, 1).NAME);
            // An ID lookup with a filter value that differs from the tier's own gives null.
            Assert.Null(dao.GetLoyaltyByID(silver.ID, 2));
            Assert.Equal("Other", dao.GetLoyaltyByID(other.ID).NAME);
            // Name lookup ignores case, so "bRONZE" finds Bronze.
            Assert.Equal(bronze.ID, dao.GetLoyaltyByName("bRONZE", 1).ID);
            Assert.Null(dao.GetLoyaltyByName("Bronze", 2));
            // Other is the only tier with filter value 2; value 3 has no tiers, so the result is
            // null.
            Assert.Equal(other.ID, dao.GetDefaultLoyalty(2).ID);
            Assert.Null(dao.GetDefaultLoyalty(3));

            bronze.EXCHANGE_RATE = 1.5;
            Assert.Equal(1, new LoyaltyDAO().UpdateLoyalty(bronze));
            // An unknown ID yields -1 instead of an exception.
            Assert.Equal(-1, new LoyaltyDAO().UpdateLoyalty(new LOYALTY { ID = 99 }));
            Assert.Equal(1.5, new LoyaltyDAO().GetLoyaltyByID(bronze.ID).EXCHANGE_RATE);
            Assert.Equal(1, new LoyaltyDAO().DeleteLoyalty(silver.ID));
            Assert.Null(new LoyaltyDAO().GetLoyaltyByID(silver.ID));
            Assert.Equal(2, new LoyaltyDAO().ListAll(null).Count);
        }

        [Fact]
        public void TierOrderAndSearch()
        {
            AddTier("Gold", 900, 3, 1);
            AddTier("Bronze", 100, 1, 1);
            AddTier("Silver", 500, 2, 1);
            AddTier("Other", 700, 2, 2);

            var dao = new LoyaltyDAO();
            // Previous tiers have points strictly below the given value, highest first. At 600
            // with filter 1 this gives Silver (500), then Bronze (100).
            Assert.Equal(new[] { "Silver", "Bronze" }, dao.GetPreviousLoyaltyByPointsToAward(600, 1).Select(l => l.NAME));
            // A null filter spans both groups, so Other (700) leads at 800.
            Assert.Equal(new[] { "Other", "Silver", "Bronze" }, dao.GetPreviousLoyaltyByPointsToAward(800, null).Select(l => l.NAME));
            // Bronze sits exactly at 100 and is not counted as below it, leaving nothing.
            Assert.Null(dao.GetPreviousLoyaltyByPointsToAward(100, 1));
            // Next tiers lie strictly above the points, lowest first: at 200 this gives Silver
            // (500), then Gold (900), which is not alphabetical order.
            Assert.Equal(new[] { "Silver", "Gold" }, dao.GetNextLoyaltyByPointsToAward(200, 1).Select(l => l.NAME));
            Assert.Null(dao.GetNextLoyaltyByPointsToAward(900, 1));

            DateTime from = Now.Date, to = Now.Date.AddDays(1);
            // Every tier added in this test falls between today and tomorrow. An empty name and
            // null numbers match anything, leaving the three tiers with filter value 1.
            Assert.Equal(3, dao.GetLoyaltyByCondition(from, to, "", null, null, 1).Count);
            // Value 2 in this position matches the third AddTier argument, picking Silver and
            // Other across both groups.
            Assert.Equal(new[] { "Silver", "Other" }, dao.GetLoyaltyByCondition(from, to, "", null, 2, null).Select(l => l.NAME));
            // The name matches as a case-insensitive substring ("OL" in Gold), and 900 matches
            // Gold's points.
            Assert.Equal("Gold", Assert.Single(dao.GetLoyaltyByCondition(from, to, "OL", 900, null, 1)).NAME);
            Assert.Null(dao.GetLoyaltyByCondition(from, to, "ver", null, null, 2));
            // A window starting tomorrow holds no tiers, so the result is null.
            Assert.Null(dao.GetLoyaltyByCondition(to, to.AddDays(1), "", null, null, null));
            // Null dates turn off the date check.
            Assert.Equal(3, dao.GetLoyaltyByCondition(null, null, "", null, null, 1).Count);
        }
    }
}
