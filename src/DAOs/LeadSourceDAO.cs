using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using CRM.DataAccess.Entities;

namespace CRM.DataAccess.DAOs
{
    /// <summary>
    /// This shares the "Entities" connection with SalutationDAO but is a separate context, so
    /// entities loaded here are not tracked by that one.
    /// </summary>
    public class LeadSourceDAO:DbContext
    {
          ///<summary>
          ///              Declare a DbSet var for LEAD_SOURCE Entity  
          ///</summary>
        DbSet<LEAD_SOURCE> leadsource;

           ///<summary>
          ///              Create Constructor that call base with Connetion String name or from Web.config 
          ///</summary>
        public LeadSourceDAO() : base("name=Entities")
        {
                
        }

            ///<summary>
            ///    Declare a property which makes up a collection of lead source as 
            ///    LEAD_SOURCES 
            ///</summary>

            public DbSet<LEAD_SOURCE> LEAD_SOURCES { get => leadsource; set => leadsource = value; }

            ///<summary>
            ///     </br>This function gets all the Lead Sources from the database.returns a list 
            ///     </br> if any lead sources found otherwise return null</summary>

            public List<LEAD_SOURCE> GetAllLeadSource()
        {
            try
            {
                var query = from ls in LEAD_SOURCES
                            select ls;
                List<LEAD_SOURCE> leadsources = query.ToList<LEAD_SOURCE>();
                // Null, not an empty list, means no lead sources exist; a failed query below
                // returns null too.
                if (leadsources.Count > 0)
                    return leadsources;
                else
                    return null;

            }
            catch 
            {
                return null;
            }
        }

            ///<summary> 
            ///      Finds a lead source from the database based on the 
            ///      leadsource name and returns LEAD_SOURCE Entity.
            ///      </br> Returns LEAD_SOURCE Entity, if lead source found
            ///      </br> ELSE returns null 
            ///</summary>
            public LEAD_SOURCE GetLeadSourceByName(string name)
        {
            try
            {
                // Upper-casing both sides makes the match case-insensitive, so "Web" and "WEB"
                // find the same row; a null name ends in the catch and gives null.
                var query = from ls in LEAD_SOURCES
                            where ls.LEAD_SOURCE_NAME.ToUpper() == name.ToUpper()
                            select ls;

                var leadsourceFound = query.ToList();
                if (leadsourceFound.Count > 0)
                {
                    // Only the first of any case-variant duplicates is returned, in no guaranteed
                    // order.
                    return leadsourceFound[0];
                }
                else
                {
                    return null;
                }

            }
            catch 
            {
                return null;
            }
        }
     

     
        
            ///<summary>Adds a new Lead Source to the database</summary> 
            public int AddNewLeadSource(LEAD_SOURCE ls)
        {
         
            try
            {
                LEAD_SOURCES.Add(ls);
                // Returns 1 once the row is saved; any exception yields -1 without detail, and the
                // failed entity stays tracked in this context.
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
          }
        }
    }
}
