/*
 * Acts as an Entity Framework context over the organization tables, their type, rating and
 * industry lookups, the user table and the detail and not-send-invoice sets, and wraps each read
 * or write in its own method. Readers return one entity, a list or null. Writers call SaveChanges
 * themselves and return 1 on success or -1 on failure. An exception inside a method's try block
 * ends in its catch, which returns the failure value instead of rethrowing. Name lookups compare
 * upper-cased text, and search filters treat an empty string or a null id or date as no filter.
 */
using CRM.DataAccess.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace CRM.DataAccess.DAOs
{
    /// <summary>
    /// The class is itself the DbContext, so each instance keeps its own change tracker, and
    /// entities read by tracked queries stay attached to that instance until it is disposed.
    /// </summary>
    public class OrganizationDAO : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework take the connection string called Entities from
        /// the application configuration.
        /// </summary>
        public OrganizationDAO() : base("name=Entities")
        {

        }

        /// <summary>
        /// DbContext fills these DbSet properties when it is constructed, and every method below
        /// queries or writes through them.
        /// </summary>
        public DbSet<ORGANIZATION> ORGANIZATIONS { get; set; }
        public DbSet<ORGANIZATION_DETAIL> ORGANIZATION_DETAIL { get; set; }
        public DbSet<ORGANIZATION_INDUSTRY> ORGANIZATION_INDUSTRY { get; set; }
        public DbSet<ORGANIZATION_RATING> ORGANIZATION_RATING { get; set; }
        public DbSet<ORGANIZATION_TYPE> ORGANIZATION_TYPE { get; set; }
        public DbSet<ORGANIZATION_NOT_SEND_INVOICE_QUOTE> ORGANIZATION_NOT_SEND_INVOICE_QUOTE { get; set; }
        public DbSet<USER> USERS { get; set; }

        public List<ORGANIZATION_TYPE> GetOrganizationType()
        {
            try
            {
                var query = from org in ORGANIZATION_TYPE select org;
                List<ORGANIZATION_TYPE> types = query.ToList();
                // An empty table gives null rather than an empty list, so callers test for null.
                // The rating and industry list readers follow the same rule.
                if (types.Count > 0) return types;
                return null;
            }
            catch
            {
                return null;
            }
        }

        public int UpdateOrganization(ORGANIZATION org)
        {
            try
            {
                // Find checks entities already tracked by this context before it queries the
                // database.
                ORGANIZATION dbOrg = ORGANIZATIONS.Find(org.ID);
                if(dbOrg!=null)
                {
                    // Copies the property values of the passed object onto the tracked row. The
                    // argument can therefore be a detached object, such as one from a no-tracking
                    // search, as long as its ID matches an existing row.
                    Entry(dbOrg).CurrentValues.SetValues(org);
                    SaveChanges();
                    return 1;
                }

                // Reached when no row has that ID, so "not found" and "failed" both come back as
                // -1.
                return -1;
            }
            catch
            {
                return -1;
            }
        }

        public USER GetUserByID(long id)
        {
            try
            {
                var query = from u in USERS
                            where u.ID == id
                            select u;
                // ToList never returns null, so the check below always passes. When no user
                // matches, users[0] throws on the empty list and the catch returns null.
                List<USER> users = query.ToList();
                if (users != null) return users[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public ORGANIZATION_DETAIL GetOrganizationDetailByID(long id)
        {
            try
            {
                var query = from o in ORGANIZATION_DETAIL
                            where o.OrgID == id
                            select o;
                // AsNoTracking returns a detached copy, so changes made to it are not saved by
                // this context's SaveChanges. It is matched on OrgID, and if several rows share
                // one, the first returned is used.
                List<ORGANIZATION_DETAIL> u = query.AsNoTracking().ToList();
                if (u != null) return u[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public ORGANIZATION GetOrganizationByOrgName(string OrgName)
        {
            try
            {
                // Both sides are upper-cased, so "north" finds a row named "North"; an empty
                // result reaches the catch through u[0] and yields null.
                var query = from o in ORGANIZATIONS
                            where o.ORGANIZATION_NAME.ToUpper() == OrgName.ToUpper()
                            select o;
                List<ORGANIZATION> u = query.ToList();
                if (u != null) return u[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public ORGANIZATION GetOrganizationByID(long id)
        {
            try
            {
                var query = from o in ORGANIZATIONS
                            where o.ID == id
                            select o;
                List<ORGANIZATION> u = query.ToList();
                // When no row has the ID, indexing the empty list throws and the catch returns
                // null, as in each single-row lookup here.
                if (u != null) return u[0];
                return null;
            }
            catch
            {
                return null;
            }
        }
        
        public ORGANIZATION_RATING GetRatingByID(long id)
        {
            try
            {
                var query = from r in ORGANIZATION_RATING
                            where r.ID == id
                            select r;
                // Same lookup pattern as GetOrganizationByID, applied to ratings.
                List<ORGANIZATION_RATING> u = query.ToList();
                if (u != null) return u[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public int AddNewRating(ORGANIZATION_RATING or)
        {
            try
            {
                // Add stages the new rating and SaveChanges inserts it at once, so the return
                // value reflects the database write.
                ORGANIZATION_RATING.Add(or);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        public ORGANIZATION_RATING GetRatingByName(string name)
        {
            try
            {
                var query = from r in ORGANIZATION_RATING
                            where r.ORGANIZATION_RATING_NAME.ToUpper() == name.ToUpper()
                            select r;
                // With several ratings whose names differ only in case, the first row returned
                // wins.
                List<ORGANIZATION_RATING> ratings = query.ToList();
                if (ratings != null) return ratings[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public int AddNewType(ORGANIZATION_TYPE ot)
        {
            try
            {
                // A failed insert returns -1 with the exception hidden, so callers cannot tell a
                // duplicate from a connection failure.
                ORGANIZATION_TYPE.Add(ot);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        public ORGANIZATION_TYPE GetTypeByName(string name)
        {
            try
            {
                var query = from t in ORGANIZATION_TYPE
                            where t.ORGANIZATION_TYPE_NAME.ToUpper() == name.ToUpper()
                            select t;
                // Case-insensitive type lookup. No match goes through the empty-list index into
                // the catch and returns null.
                List<ORGANIZATION_TYPE> types = query.ToList();
                if (types != null) return types[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public ORGANIZATION_TYPE GetTypeByID(long id)
        {
            try
            {
                var query = from t in ORGANIZATION_TYPE
                            where t.ID == id
                            select t;
                List<ORGANIZATION_TYPE> u = query.ToList();
                if (u != null) return u[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public ORGANIZATION_INDUSTRY GetIndustryByName(string name)
        {
            try
            {
                var query = from ind in ORGANIZATION_INDUSTRY
                            where ind.ORGANIZATION_INDUSTRY_NAME.ToUpper() == name.ToUpper()
                            select ind;
                // Industry lookup by name, matching regardless of case as the rating and type
                // lookups do.
                List<ORGANIZATION_INDUSTRY> industries = query.ToList();
                if (industries != null) return industries[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public ORGANIZATION_INDUSTRY GetIndustryByID(long id)
        {
            try
            {
                var query = from ind in ORGANIZATION_INDUSTRY
                            where ind.ID == id
                            select ind;
                List<ORGANIZATION_INDUSTRY> u = query.ToList();
                if (u != null) return u[0];
                return null;
            }
            catch
            {
                return null;
            }
        }

        public List<ORGANIZATION_RATING> GetOrganizationRating()
        {
            try
            {
                var query = from org in ORGANIZATION_RATING select org;
                List<ORGANIZATION_RATING> types = query.ToList();
                if (types.Count > 0) return types;
                return null;
            }
            catch
            {
                return null;
            }
        }
        public List<ORGANIZATION_INDUSTRY> GetOrganizationIndustry()
        {
            try
            {
                var query = from org in ORGANIZATION_INDUSTRY select org;
                List<ORGANIZATION_INDUSTRY> types = query.ToList();
                if (types.Count > 0) return types;
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 1 when at least one organization has the name regardless of case, 0 when none
        /// does, and -1 when the query throws. Callers must treat -1 separately from "not found".
        /// </summary>
        public int CheckExist(string orgname)
        {
            try
            {
                var query = from org in ORGANIZATIONS
                            where org.ORGANIZATION_NAME.ToUpper() == orgname.ToUpper()
                            select org;
                // All matching rows are loaded only to be counted.
                List<ORGANIZATION> orgs = query.ToList();
                if (orgs.Count > 0) return 1;
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        public List<ORGANIZATION_NOT_SEND_INVOICE_QUOTE> GetOrgNotSendInvoiceAndQuoteByCondition(long? userID, string orgname, string contactnumber, string email)
        {
            try
            {
                // A null userID compares UserID with itself, which disables that filter. Each
                // non-empty text argument adds a case-insensitive substring match. For example,
                // userID null, orgname "", contactnumber "090" and email "" selects every row
                // whose contact number contains "090".
                var query = from org in ORGANIZATION_NOT_SEND_INVOICE_QUOTE
                            where ((org.UserID == (userID == null? org.UserID : userID)) &&
                            (orgname != "" ? org.ORGANIZATION_NAME.ToUpper().Contains(orgname.ToUpper()) : true) &&
                            (contactnumber != "" ? org.CONTACT_NUMBER.ToUpper().Contains(contactnumber.ToUpper()) : true) &&
                            (email != "" ? org.PRIMARY_EMAIL.ToUpper().Contains(email.ToUpper()) : true))
                                select org;
                List<ORGANIZATION_NOT_SEND_INVOICE_QUOTE> orgs = query.ToList();
                if (orgs.Count > 0) return orgs;
                return null;
            }
            catch
            {
                return null;
            }
        }

        public List<ORGANIZATION_DETAIL> GetOrganizationByCondition(DateTime? dateFrom, DateTime? dateTo, long? assignedToID, string orgname, string contactnumber, string primaryemail)
        {
            try
            {
                // A null bound leaves that side of the range open. The range includes dateFrom and
                // excludes dateTo. For example, from 2020-01-01 to 2020-01-02 selects only rows
                // entered on the first of January.
                var query = from org in ORGANIZATION_DETAIL
                            where ((org.ASSIGN_TO_ID == (assignedToID == null? org.ASSIGN_TO_ID : assignedToID)) &&
                            (orgname != "" ? org.ORGANIZATION_NAME.ToUpper().Contains(orgname.ToUpper()) : true) &&
                            (contactnumber != "" ? org.CONTACT_NUMBER.ToUpper().Contains(contactnumber.ToUpper()) : true) &&
                            (primaryemail != "" ? org.PRIMARY_EMAIL.ToUpper().Contains(primaryemail.ToUpper()) : true) &&
                            ((dateFrom == null || org.DATE_ENTERED >= dateFrom) && (dateTo == null || org.DATE_ENTERED < dateTo)))
                            select org;
                // No-tracking results come back detached; editing one and saving it needs
                // UpdateOrganization.
                List<ORGANIZATION_DETAIL> orgs = query.AsNoTracking().ToList();
                if (orgs.Count > 0) return orgs;
                return null;
            }
            catch
            {
                return null;
            }
        }

        public List<ORGANIZATION> GetCompanyByCondition(DateTime? dateFrom, DateTime? dateTo, long? assignedToID, string orgname, string contactnumber, string primaryemail)
        {
            try
            {
                // Same filter rules as GetOrganizationByCondition, applied to ORGANIZATIONS
                // through ASSIGN_TO. A null bound leaves that side open, and the upper bound is
                // exclusive.
                var query = from org in ORGANIZATIONS
                            where ((org.ASSIGN_TO == (assignedToID == null ? org.ASSIGN_TO : assignedToID)) &&
                            (orgname != "" ? org.ORGANIZATION_NAME.ToUpper().Contains(orgname.ToUpper()) : true) &&
                            (contactnumber != "" ? org.CONTACT_NUMBER.ToUpper().Contains(contactnumber.ToUpper()) : true) &&
                            (primaryemail != "" ? org.PRIMARY_EMAIL.ToUpper().Contains(primaryemail.ToUpper()) : true) &&
                            ((dateFrom == null || org.DATE_ENTERED >= dateFrom) && (dateTo == null || org.DATE_ENTERED < dateTo)))
                            select org;
                // Rows come back detached, and ListAll, unlike this search, also drops rows whose
                // DELETED flag is set.
                List<ORGANIZATION> orgs = query.AsNoTracking().ToList();
                if (orgs.Count > 0) return orgs;
                return null;
            }
            catch
            {
                return null;
            }
        }

        public int DeleteOrganization(long orgID)
        {
            int i = 0;
            try
            {
                // The Where query is enumerated to load the matching rows, which are then marked
                // for removal, so this is a physical delete rather than setting DELETED.
                ORGANIZATIONS.RemoveRange(ORGANIZATIONS.Where(x => x.ID == orgID));
                SaveChanges();
                i = 1;
            }
            catch
            {
                i = -1;
            }

            // Returns 1 even when no row had that ID, because removing an empty set and saving
            // both succeed.
            return i;
        }

        public int AddNewIndustry(ORGANIZATION_INDUSTRY oi)
        {
            try
            {
                ORGANIZATION_INDUSTRY.Add(oi);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        public int AddNewOrganization(ORGANIZATION org)
        {
            try
            {
                // Keys generated by the database are written back onto org after SaveChanges
                // succeeds.
                ORGANIZATIONS.Add(org);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        public int AddListOrgFromExcelFile(List<ORGANIZATION> Orgs)
        {
            // Opened outside the try, so a failure to begin the transaction is not caught here.
            // The using declaration disposes the transaction when the method returns.
            using var dbTransaction = Database.BeginTransaction();
            try
            {
                // Each insert is saved on its own inside the shared transaction. Nothing becomes
                // permanent until Commit, so a failure on the third of three organizations also
                // rolls back the first two. An empty list commits nothing and returns 1.
                foreach (var org in Orgs)
                {
                    ORGANIZATIONS.Add(org);
                    SaveChanges();
                }

                dbTransaction.Commit();

                return 1;
            }
            catch
            {
                // Rollback undoes the database inserts, but the organizations added before the
                // failure are still tracked by this context.
                dbTransaction.Rollback();
                return -1;
            }
        }

        public List<ORGANIZATION> ListAll(long? assignedToID)
        {
            try
            {
                // Rows with DELETED set are excluded, and a null assignedToID compares ASSIGN_TO
                // with itself so every assignee is included.
                var query = ORGANIZATIONS.Where(u => !u.DELETED && u.ASSIGN_TO == (assignedToID == null ? u.ASSIGN_TO : assignedToID));
                List<ORGANIZATION> users = query.ToList();
                if (users.Count > 0)
                {
                    return users;
                }

                // No matching rows gives null, not an empty list, matching the other list readers.
                return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
