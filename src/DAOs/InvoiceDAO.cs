/*
 * Reads and writes invoices, invoice statuses and invoice detail rows through an Entity Framework
 * context, and keeps product stock and contact loyalty in step with them. AddNewInvoice and
 * UpdateInvoice each run in one database transaction. They save the item, move stock by the merged
 * quantity per product, store the item's detail lines against the item ID and write the invoice.
 * Then, when the invoice has a contact, they recount its loyalty tier and points through
 * getContactLoyaltyPoint. DeleteInvoice removes the invoice row and recounts loyalty the same way.
 * The read methods swallow every exception and return null, and several also return null for an
 * empty result.
 */
using CRM.DataAccess.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace CRM.DataAccess.DAOs
{
    /// <summary>
    /// The class is itself the DbContext, so the DbSets below and every SaveChanges call share one
    /// change tracker and, inside the write methods, one transaction.
    /// </summary>
    public class InvoiceDAO : DbContext
    {
        /// <summary>
        /// Supplies the starter tier and the next tiers that getContactLoyaltyPoint walks; it is
        /// created once per InvoiceDAO in the constructor.
        /// </summary>
        private LoyaltyDAO loyaltyDAO;
        /// <summary>
        /// Used only by DeleteInvoice to load the invoice's item.
        /// </summary>
        private ItemDAO itemDAO;
        /// <summary>
        /// Gives the product whose BALANCE and QTY_OUT_STOCK are recomputed; the result is copied
        /// onto the entity this context found, so the write goes through this context's
        /// SaveChanges.
        /// </summary>
        private ProductDAO proDAO;
        /// <summary>
        /// The "name=Entities" form makes Entity Framework read the connection string named
        /// Entities from the application configuration.
        /// </summary>
        public InvoiceDAO() : base("name=Entities")
        {
            loyaltyDAO = new LoyaltyDAO();
            itemDAO = new ItemDAO();
            proDAO = new ProductDAO();
        }

        /// <summary>
        /// INVOICE_DETAIL is only read here, always with AsNoTracking; stock is changed through
        /// PRODUCTS and loyalty through CONTACTS.
        /// </summary>
        public DbSet<INVOICE_STATUS> INVOICE_STATUS { get; set; }
        public DbSet<INVOICE> INVOICE { get; set; }
        public DbSet<INVOICE_DETAIL> INVOICE_DETAIL { get; set; }
        public DbSet<ITEM> ITEMS { get; set; }
        public DbSet<ITEM_DETAIL> ITEM_DETAILS { get; set; }
        public DbSet<CONTACT> CONTACTS { get; set; }
        public DbSet<PRODUCT> PRODUCTS { get; set; }

        /// <summary>
        /// ToList never yields null, so the null check always passes; when no status has the ID,
        /// list[0] throws and the catch returns null.
        /// </summary>
        public INVOICE_STATUS GetInvoiceStatusByID(long? id)
        {
            try
            {
                var query = INVOICE_STATUS.Where(s => s.ID == id);
                List<INVOICE_STATUS> list = query.ToList();
                if (list != null)
                {
                    return list[0];
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A null ID returns null without querying; otherwise the first invoice with that ID comes
        /// back, or null if there is none.
        /// </summary>
        public INVOICE GetInvoiceByID(long? ID)
        {
            try
            {
                if (ID != null)
                {
                    return INVOICE.Where(q => q.ID == ID).FirstOrDefault();
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// An empty status table gives null, not an empty list, so callers have to check for null.
        /// </summary>
        public List<INVOICE_STATUS> GetAllInvoiceStatus()
        {
            try
            {
                var invoiceStatus = INVOICE_STATUS.Select(q => q);
                List<INVOICE_STATUS> list = invoiceStatus.ToList();
                if (list.Count > 0)
                    return list;
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 1 after commit and -1 after rollback on any exception. An existing item with
        /// item.ID gets the new values copied in, otherwise the item is inserted; then the old
        /// detail lines are deleted, stock is corrected by the per-product change, the new lines
        /// are added and the invoice, if it exists, is updated.
        /// </summary>
        public int UpdateInvoice(INVOICE invoice, ITEM item, List<ITEM_DETAIL> itemDetails)
        {
            // using var disposes the transaction at method end; all SaveChanges calls below belong
            // to it, so a failure anywhere undoes the item, stock, detail and loyalty writes
            // together.
            using var tran = Database.BeginTransaction();
            try
            {
                //add item
                var itemExist = ITEMS.Find(item.ID);
                // Find looks in the tracked entities first and then the database; SetValues copies
                // the scalar properties of the passed item onto the tracked one.
                if (itemExist != null)
                {
                    var entry = this.Entry<ITEM>(itemExist);
                    entry.CurrentValues.SetValues(item);
                }
                else
                    ITEMS.Add(item);
                // Saving here writes the item before its detail lines refer to item.ID.
                SaveChanges();

                //update balance product
                var query = ITEM_DETAILS.Where(i => i.ITEM_ID == item.ID);
                // The old lines are read into memory because they are removed on the next line yet
                // their quantities are still needed; the removal reaches the database at the next
                // SaveChanges.
                var list = query.ToList();
                ITEM_DETAILS.RemoveRange(query.ToList());

                int countOld = list.Count;
                //tach cap ProductID -------- Balance
                double[,] oldProductAndQuantity = new double[2, countOld];
                for (int i = 0; i < countOld; i++)
                {
                    oldProductAndQuantity[0, i] = list[i].PRODUCT_ID;
                    oldProductAndQuantity[1, i] = (double)list[i].QUANTITY;
                }

                //trailoai
                for (int i = 0; i < countOld; i++)
                {
                    // Merging sums every later duplicate of a product into its first column and
                    // zeroes the duplicates, e.g. products 5, 5, 8 with quantities 2, 1, 4 become
                    // 3, 0, 4.
                    for (int j = i + 1; j < countOld; j++)
                    {
                        if (oldProductAndQuantity[0, i] == oldProductAndQuantity[0, j])
                        {
                            oldProductAndQuantity[1, i] += oldProductAndQuantity[1, j];
                            oldProductAndQuantity[1, j] = 0;
                        }
                    }
                }
                //end
                int countNew = itemDetails.Count;
                // The new lines get the same layout and the same merge, so each product's new
                // total sits in one non-zero column.
                double[,] newProductAndQuantity = new double[2, countNew];
                for (int i = 0; i < countNew; i++)
                {
                    newProductAndQuantity[0, i] = itemDetails[i].PRODUCT_ID;
                    newProductAndQuantity[1, i] = (double)itemDetails[i].QUANTITY;
                }
                //trailoai
                for (int i = 0; i < countNew; i++)
                {
                    for (int j = i + 1; j < countNew; j++)
                    {
                        if (newProductAndQuantity[0, i] == newProductAndQuantity[0, j])
                        {
                            newProductAndQuantity[1, i] += newProductAndQuantity[1, j];
                            newProductAndQuantity[1, j] = 0;
                        }
                    }
                }
                // Stock moves only by the change for each product, new total minus old total. E.g.
                // old 3 and new 7 of product 5: BALANCE drops by 4 and QTY_OUT_STOCK rises by 4. A
                // smaller new total gives a negative change, which puts stock back, and a product
                // dropped from the invoice or set to 0 puts its whole old total back.
                for (int i = 0; i < countNew; i++)
                {
                    // A product whose new total is 0 is skipped here, so its old total stays
                    // non-zero and the loop after this one handles it.
                    if (newProductAndQuantity[1, i] != 0)
                    {
                        for (int j = 0; j < countOld; j++)
                        {
                            // After merging, at most one old entry per product is non-zero, so the
                            // first match holds its whole old total. It is set to 0 once counted.
                            if (oldProductAndQuantity[0, j] == newProductAndQuantity[0, i] && oldProductAndQuantity[1, j] != 0)
                            {
                                newProductAndQuantity[1, i] -= oldProductAndQuantity[1, j];
                                oldProductAndQuantity[1, j] = 0;
                                break;
                            }
                        }

                        // A product ID with no PRODUCTS row is left alone and its stock is not
                        // changed.
                        var productExist = PRODUCTS.Find((long)newProductAndQuantity[0, i]);
                        if (productExist != null)
                        {
                            var product = proDAO.GetProductByID((long)newProductAndQuantity[0, i]);

                            product.BALANCE = product.BALANCE - newProductAndQuantity[1, i];
                            product.QTY_OUT_STOCK = product.QTY_OUT_STOCK + newProductAndQuantity[1, i];

                            var entry = this.Entry<PRODUCT>(productExist);
                            entry.CurrentValues.SetValues(product);
                            // Each product is saved as soon as it changes, still inside the
                            // transaction.
                            SaveChanges();
                        }
                    }
                }
                // Old columns still non-zero at this point were never matched by a non-zero new
                // total, so each is reversed in full.
                for (int j = 0; j < countOld; j++)
                {
                    if (oldProductAndQuantity[1, j] != 0)
                    {
                        var productExist = PRODUCTS.Find((long)oldProductAndQuantity[0, j]);
                        if (productExist != null)
                        {
                            var product = proDAO.GetProductByID((long)oldProductAndQuantity[0, j]);

                            product.BALANCE = product.BALANCE + oldProductAndQuantity[1, j];
                            product.QTY_OUT_STOCK = product.QTY_OUT_STOCK - oldProductAndQuantity[1, j];

                            var entry = this.Entry<PRODUCT>(productExist);
                            entry.CurrentValues.SetValues(product);
                            SaveChanges();
                        }
                    }
                }
                //end update balance

                foreach (ITEM_DETAIL id in itemDetails)
                {
                    // Each new line is pointed at the saved item before insertion; any deletions
                    // not yet saved and these inserts go out in the SaveChanges that follows.
                    id.ITEM_ID = item.ID;
                    ITEM_DETAILS.Add(id);
                }
                SaveChanges();

                // If no invoice has this ID, nothing is inserted, yet the item, stock and detail
                // changes still commit and 1 is returned.
                var invoiceExist = INVOICE.Find(invoice.ID);
                if (invoiceExist != null)
                {
                    // ITEM_ID is set on the passed invoice before its values are copied, so the
                    // stored invoice points at the item just saved.
                    invoice.ITEM_ID = item.ID;
                    var entry = this.Entry<INVOICE>(invoiceExist);
                    entry.CurrentValues.SetValues(invoice);

                    //update loyalty
                    if (invoice.CONTACT_ID != null)
                    {
                       // The contact is tracked by this context, so the tier and points that
                       // getContactLoyaltyPoint sets on it are written by the following
                       // SaveChanges.
                       var contact = CONTACTS.Where(x => x.ID == invoice.CONTACT_ID).FirstOrDefault();
                       contact = getContactLoyaltyPoint(contact, invoice, item);
                       SaveChanges();
                    }
                    SaveChanges();
                }
                tran.Commit();
                return 1;
            }
            catch
            {
                tran.Rollback();
                return -1;
            }
        }

        /// <summary>
        /// A null assignedToID compares ASSIGN_TO_ID with itself instead of with a value. The rows
        /// are not tracked, and the result is an empty list rather than null when nothing matches.
        /// </summary>
        public List<INVOICE_DETAIL> GetInvoiceDetailByContactID(long contactid, long? assignedToID)
        {
            try
            {
                var invoiceDetail = INVOICE_DETAIL.Where(i => i.CONTACT_ID == contactid && i.ASSIGN_TO_ID == (assignedToID==null?i.ASSIGN_TO_ID:assignedToID));
                List<INVOICE_DETAIL> list = invoiceDetail.AsNoTracking().ToList();
                if (list != null)
                {
                    return list;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        public INVOICE_DETAIL GetInvoiceDetailByID(long id, long? assignedToID)
        {
            try
            {
                // Matches on InvoiceID and returns the first row; with no match list[0] throws and
                // the catch returns null.
                var invoiceDetail = INVOICE_DETAIL.Where(i => i.InvoiceID==id && i.ASSIGN_TO_ID==(assignedToID==null?i.ASSIGN_TO_ID:assignedToID));
                List<INVOICE_DETAIL> list = invoiceDetail.AsNoTracking().ToList();
                if (list != null)
                {
                    return list[0];
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// dateFrom is included and dateTo is excluded. A null date, status or user ID, or a null
        /// entry in either ID list, drops that filter.
        /// </summary>
        public List<INVOICE_DETAIL> GetInvoiceByCondition(DateTime? dateFrom, DateTime? dateTo, long? status_ID, List<long?> ListConID, List<long?> ListOrgID, long? assignUser_ID)
        {
            try
            {
                // Results from every query are appended to one list; a row matching several org
                // and contact pairs, as with a repeated ID or a null entry beside real ones, is
                // added once per pair.
                var query = new List<INVOICE_DETAIL>();
                //get invoice by org and contact data
                if (ListOrgID.Count > 0)
                {
                    // With both lists non-empty, one query runs per org and contact pair, e.g. 3
                    // org IDs and 2 contact IDs give 6 queries.
                    if (ListConID.Count > 0)
                    {
                        foreach (var OrgID in ListOrgID)
                        {
                            foreach (var ContactID in ListConID)
                            {
                                List<INVOICE_DETAIL> list = INVOICE_DETAIL.Where(q => q.STATUS_ID == (status_ID == null ? q.STATUS_ID : status_ID)
                                             && q.CONTACT_ID == (ContactID == null ? q.CONTACT_ID : ContactID)
                                             && q.OrgID == (OrgID == null ? q.OrgID : OrgID)
                                             && q.ASSIGN_TO_ID == (assignUser_ID == null ? q.ASSIGN_TO_ID : assignUser_ID)
                                             && ((dateFrom == null || q.DATE_CREATED >= dateFrom) && (dateTo == null || q.DATE_CREATED < dateTo))).AsNoTracking().ToList();
                                query.AddRange(list);
                            }
                        }
                    }
                    else // get invoice by org data
                    {
                        // With only org IDs, one query runs per org ID.
                        foreach (var OrgID in ListOrgID)
                        {
                            List<INVOICE_DETAIL> list = INVOICE_DETAIL.Where(q => q.STATUS_ID == (status_ID == null ? q.STATUS_ID : status_ID)
                                             && q.OrgID == (OrgID == null ? q.OrgID : OrgID)
                                             && q.ASSIGN_TO_ID == (assignUser_ID == null ? q.ASSIGN_TO_ID : assignUser_ID)
                                             && ((dateFrom == null || q.DATE_CREATED >= dateFrom) && (dateTo == null || q.DATE_CREATED < dateTo))).AsNoTracking().ToList();
                            query.AddRange(list);
                        }
                    }
                }
                else
                {
                    // get invoice by contact data
                    if (ListConID.Count > 0)
                    {
                        // With only contact IDs, one query runs per contact ID.
                        foreach (var ContactID in ListConID)
                        {
                            List<INVOICE_DETAIL> list = INVOICE_DETAIL.Where(q => q.STATUS_ID == (status_ID == null ? q.STATUS_ID : status_ID)
                                             && q.CONTACT_ID == (ContactID == null ? q.CONTACT_ID : ContactID)
                                             && q.ASSIGN_TO_ID == (assignUser_ID == null ? q.ASSIGN_TO_ID : assignUser_ID)
                                             && ((dateFrom == null || q.DATE_CREATED >= dateFrom) && (dateTo == null || q.DATE_CREATED < dateTo))).AsNoTracking().ToList();
                            query.AddRange(list);
                        }
                    }
                    else
                    {
                        //get invoice by date
                        var queryInv = INVOICE_DETAIL.Where(q => q.STATUS_ID == (status_ID == null ? q.STATUS_ID : status_ID)
                                         && q.ASSIGN_TO_ID == (assignUser_ID == null ? q.ASSIGN_TO_ID : assignUser_ID)
                                         && ((dateFrom == null || q.DATE_CREATED >= dateFrom) && (dateTo == null || q.DATE_CREATED < dateTo)));
                        // With both lists empty, a single query applies only the status, user and
                        // date filters.
                        List<INVOICE_DETAIL> list = queryInv.AsNoTracking().ToList();
                        query.AddRange(list);
                    }
                    
                }
                // An empty result gives null, as does a null ID list, whose Count check throws
                // into the catch.
                if (query.Count > 0)
                    return query;
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 1 after commit, or -1 after rollback on any exception. Unlike UpdateInvoice,
        /// only the new lines move stock: each product's merged quantity comes off BALANCE and is
        /// added to QTY_OUT_STOCK.
        /// </summary>
        public int AddNewInvoice(INVOICE invoice, ITEM item, List<ITEM_DETAIL> itemDetails)
        {
            // As in UpdateInvoice, every save below is undone together on failure.
            using var tran = Database.BeginTransaction();
            try
            {
                //add item
                ITEMS.Add(item);
                // The item is saved first so that item.ID can be copied into each detail line and
                // the invoice.
                SaveChanges();

                //update balance product
                int countItem = itemDetails.Count;

                //tach cap ProductID -------- Balance
                double[,] ProductAndQuantity = new double[2, countItem];
                for (int i = 0; i < countItem; i++)
                {
                    ProductAndQuantity[0, i] = itemDetails[i].PRODUCT_ID;
                    ProductAndQuantity[1, i] = (double)itemDetails[i].QUANTITY;
                }

                //trailoai
                for (int i = 0; i < countItem; i++)
                {
                    // Same merge as in UpdateInvoice, so a product listed twice is looked up and
                    // updated once with its summed quantity.
                    for (int j = i + 1; j < countItem; j++)
                    {
                        if (ProductAndQuantity[0, i] == ProductAndQuantity[0, j])
                        {
                            ProductAndQuantity[1, i] += ProductAndQuantity[1, j];
                            ProductAndQuantity[1, j] = 0;
                        }
                    }
                }
                //end

                for (int i = 0; i < countItem; i++)
                {
                    // Zeroed duplicate columns and lines with quantity 0 are skipped.
                    if (ProductAndQuantity[1, i] != 0)
                    {
                        // A product ID with no PRODUCTS row leaves stock unchanged, but its detail
                        // line is still stored.
                        var productExist = PRODUCTS.Find((long)ProductAndQuantity[0, i]);
                        if (productExist != null)
                        {
                            var product = proDAO.GetProductByID((long)ProductAndQuantity[0, i]);

                            product.BALANCE = product.BALANCE - ProductAndQuantity[1, i];
                            product.QTY_OUT_STOCK = product.QTY_OUT_STOCK + ProductAndQuantity[1, i];

                            var entry = this.Entry<PRODUCT>(productExist);
                            entry.CurrentValues.SetValues(product);
                            SaveChanges();
                        }
                    }
                }
                //end update balance

                foreach (ITEM_DETAIL id in itemDetails)
                {
                    id.ITEM_ID = item.ID;
                    ITEM_DETAILS.Add(id);
                    // Each detail line is saved on its own.
                    SaveChanges();
                }

                invoice.ITEM_ID = item.ID;
                INVOICE.Add(invoice);
                // The invoice is saved before the loyalty recount; the recount leaves this invoice
                // out of the contact's other invoices by ID and adds item.TOTAL_PRICE instead.
                SaveChanges();

                //update loyalty
                if (invoice.CONTACT_ID != null)
                {
                    var contact = CONTACTS.Where(x => x.ID == invoice.CONTACT_ID).FirstOrDefault();
                    contact = getContactLoyaltyPoint(contact, invoice, item);
                    SaveChanges();
                }
                tran.Commit();
                return 1;
            }
            catch
            {
                tran.Rollback();
                return -1;
            }
        }

        /// <summary>
        /// Recomputes the contact's tier and points in memory and returns the same object; it does
        /// not save, so callers call SaveChanges. A null contact, or a starter tier that
        /// GetLoyaltyByID does not find, returns the contact unchanged.
        /// </summary>
        public CONTACT getContactLoyaltyPoint(CONTACT contact, INVOICE invoice, ITEM item)
        {
            if (contact != null)
            {
                double exchRate = 0;
                // A null item total counts as 0, as does a null total on any other invoice below.
                double totalPaid = item.TOTAL_PRICE == null ? 0 : (double)item.TOTAL_PRICE;

                var loyaltyStarterTmp = loyaltyDAO.GetLoyaltyByID((long)contact.LOYALTY_STARTER_ID, invoice.ASSIGNED_TO); //loyaltystarter current
                if (loyaltyStarterTmp != null)
                {
                    LOYALTY loyaltyStarterNew = loyaltyStarterTmp;
                    // The total is this item's price plus every other invoice of this contact.
                    var query = INVOICE_DETAIL.Where(inv => inv.InvoiceID != invoice.ID && inv.CONTACT_ID == contact.ID); // not contain current invoice
                    List<INVOICE_DETAIL> list = query.AsNoTracking().ToList();
                    foreach (var li in list)
                    {
                        totalPaid += li.TOTAL_PRICE == null ? 0 : (double)li.TOTAL_PRICE;
                    }

                    // Points are the whole spend times the starter rate, e.g. 250 paid at rate 0.1
                    // gives 25 points, which stays the result when no higher tier's threshold is
                    // exceeded.
                    exchRate = totalPaid * (double)loyaltyStarterTmp.EXCHANGE_RATE;
                    var list2 = loyaltyDAO.GetNextLoyaltyByPointsToAward(loyaltyStarterTmp.POINTS_TO_AWARD, invoice.ASSIGNED_TO);
                    // Tiers are walked in the order GetNextLoyaltyByPointsToAward returns them; on
                    // the top tier there is none, and the contact keeps it.
                    // Each time the points exceed a tier's threshold, the contact moves up, and
                    // the spend that earned the previous tier's threshold is taken off before
                    // points are counted at the new rate. E.g. paid 500, starter rate 1 and
                    // threshold 100, next tier threshold 300 and rate 2: points 500 > 300, paid
                    // becomes 500 - 100/1 = 400, points 400 × 2 = 800.
                    foreach (var l in list2 ?? new List<LOYALTY>())
                    {
                        // A tier whose threshold the current points do not exceed is passed over,
                        // and the loop goes on to the next tier in the list.
                        if (exchRate > l.POINTS_TO_AWARD)
                        {
                            loyaltyStarterTmp = loyaltyStarterNew;
                            loyaltyStarterNew = l;
                            totalPaid = (totalPaid - (double)loyaltyStarterTmp.POINTS_TO_AWARD / (double)loyaltyStarterTmp.EXCHANGE_RATE);
                            // When the remaining spend is 0 or less, points keep their previous
                            // value while the tier still advances.
                            if (totalPaid > 0)
                                exchRate = totalPaid * (double)loyaltyStarterNew.EXCHANGE_RATE;
                        }
                    }

                    // POINTS is overwritten, not added to, since it is recounted from all of the
                    // contact's invoices.
                    contact.LOYALTY_ID = loyaltyStarterNew.ID;
                    contact.LOYALTY_NAME = loyaltyStarterNew.NAME;
                    contact.POINTS = exchRate;
                }
            }
            return contact;
        }

        /// <summary>
        /// Returns 1 after commit, or -1 after rollback on any exception, including an ID with no
        /// invoice. Only the INVOICE row is removed; the item, its detail lines and product stock
        /// stay as they are.
        /// </summary>
        public int DeleteInvoice(long invoiceID)
        {
            using var tran = Database.BeginTransaction();
            try
            {
                var invoice = INVOICE.Where(x => x.ID == invoiceID).FirstOrDefault();
                
                var item = itemDAO.GetItemByID(invoice.ITEM_ID);
                INVOICE.RemoveRange(INVOICE.Where(x => x.ID == invoiceID));
                SaveChanges();
                if (invoice.CONTACT_ID != null)
                {
                    // Setting the item total to 0 makes the recount use only the contact's
                    // remaining invoices, since the deleted one is left out by ID as well.
                    item.TOTAL_PRICE = 0;
                    var contact = CONTACTS.Where(x => x.ID == invoice.CONTACT_ID).FirstOrDefault();
                    contact = getContactLoyaltyPoint(contact, invoice, item);
                    SaveChanges();
                }
                tran.Commit();
                return 1;
            }
            catch
            {
                tran.Rollback();
                return -1;
            }
        }
    }
}
