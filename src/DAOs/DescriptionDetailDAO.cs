/*
 * Manages description detail records through an Entity Framework context bound to the connection
 * string named Entities. Lookups, a filtered search, insert, delete and update each run their own
 * query or SaveChanges call on this context. Failures mostly become sentinel results: null for
 * reads and -1 for writes. The filtered search returns untracked entities, so the update reloads
 * the stored row by key and copies values onto it instead of attaching the caller's object.
 */
using CRM.DataAccess.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Diagnostics;


namespace CRM.DataAccess.DAOs
{
    public class DescriptionDetailDAO : DbContext
    {

        #region Constructor
        public DescriptionDetailDAO() : base("name=Entities")
        {

        }

        #endregion Constructor

        #region declaration
        public DbSet<DESCRIPTION_DETAILS> DESCRIPTION_DETAILS { get; set; }
        public DbSet<USER> USERS { get; set; }

        #endregion declaration

        #region method
        /// <summary>
        /// A null result means either an empty table or a failed query, and callers cannot tell the
        /// two apart.
        /// </summary>
        public List<DESCRIPTION_DETAILS> GetAllDescriptionDetails()
        {
            try
            {
                var ds = from d in DESCRIPTION_DETAILS
                         select d;
                List<DESCRIPTION_DETAILS> lds = ds.ToList<DESCRIPTION_DETAILS>();
                if (lds.Count > 0)
                    return lds;
                else
                    return null;
            }
           
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Compares names case-insensitively by uppercasing both sides. It gives 1 when any row
        /// matches, 0 when none does and -1 when the query fails.
        /// </summary>
        public int CheckExist(string DesName)
        {
            try
            {
                var ds = from d in DESCRIPTION_DETAILS
                         where d.DESCRIPTION_NAME.ToUpper() == DesName.ToUpper()
                         select d;
                List<DESCRIPTION_DETAILS> lds = ds.ToList<DESCRIPTION_DETAILS>();
                if (lds.Count > 0)
                    return 1;//tồn tại
                else
                    return 0;//không tồn tại
            }

            catch
            {
                return -1;
            }
        }
        public int AddNewDescription(DESCRIPTION_DETAILS dd)
        {
            try
            {
                DESCRIPTION_DETAILS.Add(dd);
                this.SaveChanges();

                return 1;
            }
            catch
            {
                return -1;
            }
        }
        public List<DESCRIPTION_DETAILS> GetDescriptionByCondition(DateTime? dateFrom, DateTime? dateTo, string DesName)
        { 
            try
            {
                // An empty DesName skips the name filter; a null one throws and yields null. The
                // date range is start-inclusive and end-exclusive, e.g. 1 to 2 March keeps only 1
                // March. A null bound leaves that side open.
                var ds = from d in DESCRIPTION_DETAILS
                         where (DesName != "" ? d.DESCRIPTION_NAME.ToUpper().Contains(DesName.ToUpper()) : true) && 
                         (dateFrom == null || d.DATE_CREATED >= dateFrom) && (dateTo == null || d.DATE_CREATED < dateTo)
                         select d;

                // AsNoTracking leaves the returned rows detached, so edits made to them are not
                // saved by this context's SaveChanges.
                List<DESCRIPTION_DETAILS> lds = ds.AsNoTracking().ToList();
                if (lds.Count > 0)
                    return lds;
                else
                    return null;
            }

            catch
            {
                return null;
            }
        }
        public int DeleteDescription(long ID)
        {
            try
            {
                // The query runs to load each matching row, and SaveChanges then deletes those
                // rows. When no row has this ID, nothing is removed and the method still returns
                // 1.
                DESCRIPTION_DETAILS.RemoveRange(
                       from x in DESCRIPTION_DETAILS
                       where x.ID == ID
                       select x);

                this.SaveChanges();

                return 1;
            }
            catch
            {
                return -1;
            }
        }
        public DESCRIPTION_DETAILS GetDescriptionByID(long ID)
        {
            try
            {
                var ds = from d in DESCRIPTION_DETAILS
                         where d.ID == ID
                         select d;
                List<DESCRIPTION_DETAILS> lds = ds.ToList<DESCRIPTION_DETAILS>();
                // If several rows share the ID, only the first match is returned.
                if (lds.Count > 0)
                    return lds[0];
                else
                    return null;
            }
            
            catch
            {
                return null;
            }
        }
        public int UpdateDescription(DESCRIPTION_DETAILS dd)
        {
            try
            {
                // Find checks rows already tracked by this context before it queries the database.
                // It returns null when the ID is absent, which makes the method return -1.
                DESCRIPTION_DETAILS item = DESCRIPTION_DETAILS.Find(dd.ID);
                if (item != null)
                {
                    // SetValues copies dd's property values onto the tracked row by property name,
                    // so only properties whose values differ are written as changes.
                    Entry(item).CurrentValues.SetValues(dd);
                    this.SaveChanges();
                    return 1;
                }
                else
                    return -1;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException e)
            {
                foreach (var eve in e.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        Trace.TraceInformation("Property: {0} Error: {1}",
                                                ve.PropertyName, ve.ErrorMessage);
                    }
                }
                return -1;
            }
        }
        #endregion


    }
}
