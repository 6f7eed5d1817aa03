/*
 * Reads and writes LOYALTY rows through Entity Framework, with most queries optionally limited to
 * one assigned-to ID. Every public method catches any exception. Reads then return null and writes
 * return -1, so a null read can mean either no match or a failed query. The points-based lookups
 * and ListAll load rows into memory and reorder them with in-place swap sorts. Writes call
 * SaveChanges on this same context, which also saves any other pending changes it is tracking.
 */
using CRM.DataAccess.Entities;
using System;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;

namespace CRM.DataAccess.DAOs
{
    public class LoyaltyDAO : DbContext
    {
        private DbSet<LOYALTY> loyalties;

        /// <summary>
        /// Connects through the connection string named "Entities" in the application
        /// configuration.
        /// </summary>
        public LoyaltyDAO() : base("name=Entities")
        {
        }

        public DbSet<LOYALTY> LOYALTIES { get => loyalties; set => loyalties = value; }

        public LOYALTY GetDefaultLoyalty(long? assignedToID)
        {
            try
            {
                // When assignedToID is null, the column is compared with itself, which removes the
                // assigned-to filter. With no ordering, FirstOrDefault returns whichever matching
                // row the database yields first.
                return (from t in LOYALTIES
                        where t.ASSIGN_TO_ID == (assignedToID ?? t.ASSIGN_TO_ID)
                        select t).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        public LOYALTY GetLoyaltyByName(string name, long? assignedToID)
        {
            try
            {
                // Both sides are upper-cased, so "Gold" and "GOLD" match.
                return (from t in LOYALTIES
                        where t.ASSIGN_TO_ID == (assignedToID ?? t.ASSIGN_TO_ID)
                        && t.NAME.ToUpper() == name.ToUpper()
                        select t).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        public LOYALTY GetLoyaltyByID(long ID, long? assignedToID)
        {
            try
            {
                return (from t in LOYALTIES
                        where t.ASSIGN_TO_ID == (assignedToID ?? t.ASSIGN_TO_ID)
                        && t.ID == ID
                        select t).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps only tiers strictly below the given points and sorts them highest first, so item 0
        /// is the nearest lower tier. For tiers at 100, 200 and 300 and an input of 250, the result
        /// is [200, 100]. An empty result returns null rather than an empty list.
        /// </summary>
        public List<LOYALTY> GetPreviousLoyaltyByPointsToAward(double? pointsToAward, long? assignedToID)
        {
            try
            {
                var l = from t in LOYALTIES
                        where t.ASSIGN_TO_ID == (assignedToID ?? t.ASSIGN_TO_ID)
                        && t.POINTS_TO_AWARD < pointsToAward
                        select t;
                var li = l.ToList();
                if (li.Count > 0)
                {
                    return GetDescLoyaltyList(li);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Compares every pair (i, j) and swaps whenever input[i] is greater than input[j], which
        /// leaves the list in descending order. For [1,3,2]: i=1, j=0 gives [3,1,2], then i=2, j=1
        /// gives [3,2,1]. The list is sorted in place, the same instance is returned, and the cost
        /// is O(n²). Pairs where either value is null are never swapped.
        /// </summary>
        private List<LOYALTY> GetDescLoyaltyList(List<LOYALTY> input)
        {
            if (input != null && input.Count > 0)
            {
                for (int i = 0; i < input.Count; i++)
                {
                    for (int j = 0; j < input.Count; j++)
                    {
                        if (input[i].POINTS_TO_AWARD > input[j].POINTS_TO_AWARD && input[i].POINTS_TO_AWARD != null && input[j].POINTS_TO_AWARD != null)
                        {
                            var temp = input[i];
                            input[i] = input[j];
                            input[j] = temp;
                        }
                    }
                }
            }
            return input;
        }

        /// <summary>
        /// Mirrors GetDescLoyaltyList with the comparison reversed, giving ascending order. For
        /// [3,1,2] the result is [1,2,3].
        /// </summary>
        private List<LOYALTY> GetAscLoyaltyList(List<LOYALTY> input)
        {
            if (input != null && input.Count > 0)
            {
                for (int i = 0; i < input.Count; i++)
                {
                    for (int j = 0; j < input.Count; j++)
                    {
                        if (input[i].POINTS_TO_AWARD < input[j].POINTS_TO_AWARD && input[i].POINTS_TO_AWARD != null && input[j].POINTS_TO_AWARD != null)
                        {
                            var temp = input[i];
                            input[i] = input[j];
                            input[j] = temp;
                        }
                    }
                }
            }
            return input;
        }

        /// <summary>
        /// Keeps only tiers strictly above the given points and sorts them lowest first, so item 0
        /// is the nearest higher tier.
        /// </summary>
        public List<LOYALTY> GetNextLoyaltyByPointsToAward(double? pointsToAward, long? assignedToID)
        {
            try
            {
                var l = from t in LOYALTIES
                        where t.ASSIGN_TO_ID == (assignedToID ?? t.ASSIGN_TO_ID)
                        && t.POINTS_TO_AWARD > pointsToAward
                        select t;
                var li = l.ToList();
                if (li.Count > 0)
                {
                    return GetAscLoyaltyList(li);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// dateFrom is inclusive and dateTo is exclusive. An empty name skips the name filter, and
        /// any other name is a case-insensitive substring match. A null pointToAward or
        /// exchangeRate skips that filter.
        /// </summary>
        public List<LOYALTY> GetLoyaltyByCondition(DateTime? dateFrom, DateTime? dateTo, string name, double? pointToAward, double? exchangeRate, long? assignedToID)
        {
            try
            {
                var l = from t in LOYALTIES
                        where t.ASSIGN_TO_ID == (assignedToID ?? t.ASSIGN_TO_ID)
                        && ((dateFrom == null || t.DATE_CREATED >= dateFrom) && (dateTo == null || t.DATE_CREATED < dateTo))
                        && (name != "" ? t.NAME.ToUpper().Contains(name.ToUpper()) : true)
                        && (t.POINTS_TO_AWARD == (pointToAward ?? t.POINTS_TO_AWARD))
                        && (t.EXCHANGE_RATE == (exchangeRate ?? t.EXCHANGE_RATE))
                        select t;

                // AsNoTracking means edits to the returned entities are not saved by this
                // context's SaveChanges; use UpdateLoyalty instead.
                var li = l.AsNoTracking().ToList();
                if (li.Count > 0)
                {
                    return li;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns every row in scope, untracked, sorted by points ascending. Returns null when
        /// none exist.
        /// </summary>
        public List<LOYALTY> ListAll(long? assignedToID)
        {
            try
            {
                var l = from t in LOYALTIES
                        where t.ASSIGN_TO_ID == (assignedToID ?? t.ASSIGN_TO_ID)
                        select t;

                var li = l.AsNoTracking().ToList();
                if (li.Count > 0)
                {
                    return GetAscLoyaltyList(li);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup as the other GetLoyaltyByID, but with no assigned-to filter.
        /// </summary>
        public LOYALTY GetLoyaltyByID(long ID)
        {
            try
            {
                return (from t in LOYALTIES
                        where t.ID == ID
                        select t).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        public int AddNewLoyalty(LOYALTY l)
        {
            try
            {
                // If SaveChanges throws, the entity stays in the Added state, so a later
                // SaveChanges on this context will try to insert it again.
                LOYALTIES.Add(l);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        public int DeleteLoyalty(long ID)
        {
            try
            {
                // RemoveRange runs the query, loads the matching row and marks it deleted. If no
                // row has this ID, nothing is deleted and the method still returns 1.
                LOYALTIES.RemoveRange(from x in LOYALTIES where x.ID == ID select x);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        public int UpdateLoyalty(LOYALTY l)
        {
            try
            {
                // Find checks the entities this context already tracks before querying the
                // database.
                var set = LOYALTIES.Find(l.ID);

                // A missing row returns -1, the same code as a thrown exception. SetValues copies
                // the scalar values from l onto the tracked entity, so only properties whose
                // values differ are marked modified.
                if (set != null)
                {
                    // Let EF track everything has been changed.
                    Entry(set).CurrentValues.SetValues(l);

                    // Save to DB.
                    this.SaveChanges();
                    return 1;
                }
                else
                    return -1;
            }
            catch
            {
                return -1;
            }
        }
    }
}
