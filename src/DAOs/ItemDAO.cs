/*
 * Entity Framework context that also serves as the data-access class for items and their detail
 * rows. Add and delete wrap several SaveChanges calls in one database transaction, so a failure
 * rolls back all of them and returns -1 instead of throwing. Reads return null on error or when
 * nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using CRM.DataAccess.Entities;

namespace CRM.DataAccess.DAOs
{
    public class ItemDAO : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework look up a connection string of that name in the
        /// application config.
        /// </summary>
        public ItemDAO()
            : base("name=Entities")
        {
        }

        public DbSet<ITEM_DETAILS> ITEM_DETAILS { get; set; }
        public DbSet<ITEM> ITEMS { get; set; }
        public DbSet<ITEM_DETAIL> ITEM_DETAIL { get; set; }

        public int DeleteItem(long itemID)
        {
            using DbContextTransaction transaction = Database.BeginTransaction();
            try
            {
                // Returns 1 even when no row matches the ID.
                ITEMS.RemoveRange(ITEMS.Where(x => x.ID == itemID));
                SaveChanges();
                ITEM_DETAIL.RemoveRange(ITEM_DETAIL.Where(x => x.ITEM_ID == itemID));
                SaveChanges();
                transaction.Commit();
                return 1;
            }
            catch
            {
                transaction.Rollback();
                return -1;
            }
        }

        public int AddNewItem(ITEM item, List<ITEM_DETAIL> itemDetails)
        {
            using DbContextTransaction transaction = Database.BeginTransaction();
            try
            {
                ITEMS.Add(item);
                SaveChanges();
                foreach (var itemDetail in itemDetails)
                {
                    // Relies on the SaveChanges above having filled in the item's
                    // database-generated key.
                    itemDetail.ITEM_ID = item.ID;
                    ITEM_DETAIL.Add(itemDetail);
                    SaveChanges();
                }

                transaction.Commit();
                return 1;
            }
            catch
            {
                transaction.Rollback();
                return -1;
            }
        }

        public ITEM GetItemByID(long? ID)
        {
            try
            {
                // A null ID matches no row, so this returns null.
                return ITEMS.Where(i => i.ID == ID).FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        public List<ITEM_DETAILS> GetListItemDetailByItemID(long? itemID)
        {
            var result = new List<ITEM_DETAILS>();
            try
            {
                if (itemID != null)
                {
                    // Cross-joins items with detail rows, keeping details whose ITEM_ID equals the
                    // requested item; results are not tracked, so edits to them are not saved.
                    result = ITEMS.SelectMany(i => ITEM_DETAILS, (i, id) => new { i = i, id = id })
                                          .Where(h => h.i.ID == itemID && h.i.ID == h.id.ITEM_ID)
                                          .Select(h => h.id).AsNoTracking().ToList();
                    // An empty match yields null rather than an empty list.
                    if (result.Count > 0)
                        return result;
                    return null;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
