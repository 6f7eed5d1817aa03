/*
 * Reads and adds SALUTATION rows through an Entity Framework context opened with the "Entities"
 * connection string. Both read methods run their query with ToList and return null when nothing is
 * found and also when any exception is thrown, so null stands for either case. Adding a salutation
 * saves at once and reports 1 on success or -1 on any exception.
 */
using CRM.DataAccess.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace CRM.DataAccess.DAOs
{
    public class SalutationDAO : DbContext 

    {
          ///<summary>
          ///              Declare a DbSet var for SALUTATION Entity  
          ///</summary>
        DbSet<SALUTATION> salutations;

           ///<summary>
          ///              Create Constructor that call base with Connetion String name or from Web.config 
          ///</summary>
        public SalutationDAO() : base("name=Entities")
        {
          
        }
        public DbSet<SALUTATION> SALUTATIONS { get => salutations; set => salutations = value; }

        public List<SALUTATION> GetAllSalutatioin()
            {
              try
                {
                var query = from s in SALUTATIONS
                            select s;
                        List<SALUTATION> salut = query.ToList<SALUTATION>();
                // An empty table gives null rather than an empty list, so callers must check for
                // null before iterating.
                if (salut.Count > 0)
                    return salut;
                else
                    return null;
            }
                catch
                {
                return null;
            }
        }

        public int AddNewSalutation(SALUTATION sal)

            {
                try
                {
                    SALUTATIONS.Add(sal);
                    SaveChanges();
                    // 1 is returned only after SaveChanges completes; any exception from Add or
                    // SaveChanges returns -1 instead.
                    return 1;
                }
            catch
            {
                return -1;
            }

        }

        public SALUTATION GetSalutationByName(string name)
        {

            try
            {
                // Both sides are upper-cased, so a name of "mr" matches a stored "MR".
                var query = from s in SALUTATIONS
                            where s.SALUTATION_NAME.ToUpper() == name.ToUpper()
                            select s;

                var salutationFound = query.ToList();
                if (salutationFound.Count > 0)
                {
                    // If several rows match without regard to case, the first one returned is
                    // used, and no ordering is applied.
                    return salutationFound[0];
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
    }
}
