/*
 * Reads carrier rows through an Entity Framework context bound to the connection string named
 * Entities. ListAll loads the whole CARRIERs set in one query and turns both an empty table and
 * any exception into a null result.
 */
using System.Collections.Generic;
using System.Linq;
using CRM.DataAccess.Entities;
using System.Data.Entity;
using System.Data.SqlClient;


namespace CRM.DataAccess.DAOs
{
    public class CarrierDAO : DbContext
    {

        #region Declaration
        private DbSet<CARRIER> carriers;
        #endregion Declaration

        #region Constructor

        public CarrierDAO() : base("name=Entities")
        {

        }
        #endregion Constructor

        #region Method

        /// <summary>
        /// Entity Framework fills this set when the context is built because it has a public
        /// setter; the private field only backs it.
        /// </summary>
        public virtual DbSet<CARRIER> CARRIERs
        {
            get
            {
                return carriers;
            }
            set
            {
                carriers = value;
            }
        }
        public List<CARRIER> ListAll()
        {
            try
            {
                var ds = from p in CARRIERs
                         select p;
                List<CARRIER> x = ds.ToList<CARRIER>();
                if (x.Count > 0)
                    return x;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        #endregion  Method
    }
}
