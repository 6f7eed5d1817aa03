/*
 * Inserts delivery notes through an Entity Framework context bound to the connection string named
 * Entities, which exposes sets for notes, items and item details.
 */
using CRM.DataAccess.Entities;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Data.Common;

namespace CRM.DataAccess.DAOs
{
    public class DeliveryNoteDAO:DbContext
    {
        #region Constructor
        public DeliveryNoteDAO() : base("name=Entities")
        {

        }

        #endregion Constructor

        #region declaration
        public DbSet<DELIVERY_NOTE> DELIVERY_NOTE { get; set; }
        public DbSet<ITEM> ITEMS { get; set; }
        public DbSet<ITEM_DETAIL> ITEM_DETAILS { get; set; }
        #endregion declaration

        #region method

        /// <summary>
        /// Saves the delivery note: 1 on success, -1 on failure.
        /// </summary>
        public int AddNewDeliveryNote(DELIVERY_NOTE note)
        {
            try
            {
                // Add also marks untracked entities reachable from the note as added, so its
                // related rows are inserted in the same SaveChanges call; any exception is
                // swallowed and reported only as -1.
                DELIVERY_NOTE.Add(note);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }


        #endregion method
    }
}
