/*
 * Reads and writes contact records and their sales-pipeline rows through Entity Framework, with
 * one context class that holds the table sets and the query and save methods. Reads return null,
 * not an empty list, when nothing matches or any exception occurs, and writes return 1 or -1
 * instead of throwing. UpdateContact and AddNewContact save the contact first and then up to five
 * linked rows, each keyed on the contact's ID, all in one database transaction. The search methods
 * build one LINQ filter in which each optional parameter drops out when it is null or an empty
 * string.
 */
using CRM.DataAccess.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace CRM.DataAccess.DAOs
{
    public class ContactDAO : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework take the connection string called Entities from
        /// the application config, and it throws if no such entry exists.
        /// </summary>
        public ContactDAO() : base("name=Entities")
        {

        }
        public DbSet<CONTACT> CONTACTS { get; set; }
        public DbSet<CONTACT_DETAIL> CONTACT_DETAIL { get; set; }
        public DbSet<CONTACT_STATUS> CONTACT_STATUS { get; set; }
        public DbSet<SALUTATION> SALUTATIONS { get; set; }
        public DbSet<APPOINTMENT> APPOINTMENTS { get; set; }
        public DbSet<QUOTATION_ISSUES> QUOTATION_ISSUES { get; set; }
        public DbSet<DEPOSIT_COLLECTIONS> DEPOSIT_COLLECTIONS { get; set; }
        public DbSet<PROCESS_ORDERS> PROCESS_ORDERS { get; set; }
        public DbSet<PAYMENT_COLLECTIONS> PAYMENT_COLLECTIONS { get; set; }

        /// <summary>
        /// Returns null both for an empty table and for any failure, never an empty list, so
        /// callers must check for null before iterating. Unlike most reads here, the query is
        /// tracked by this context.
        /// </summary>
        public List<CONTACT_STATUS> GetAllContactStatus()
        {
            try
            {
                var result = from p in CONTACT_STATUS
                             select p;
                List<CONTACT_STATUS> resultLST = result.ToList<CONTACT_STATUS>();
                if (resultLST.Count > 0)
                    return resultLST;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
        // get status by its name
        public CONTACT_STATUS GetStatusByName(string name)
        {
            try
            {
                // Both sides are uppercased so the match ignores case; when several statuses share
                // a name, the first one the database returns is used.
                var status = CONTACT_STATUS.Where(cs => cs.STATUS_NAME.ToUpper() == name.ToUpper());
                List<CONTACT_STATUS> statusLST = status.ToList();
                if (statusLST.Count > 0) return statusLST[0]; else return null;
            }
            catch
            {
                return null;
            }
        }
        // add a contact status
        public int AddNewStatus(CONTACT_STATUS cs)
        {
            // Returns 1 after SaveChanges succeeds and -1 on any exception. The added entity stays
            // tracked by this context even after a failed save.
            try
            {
                CONTACT_STATUS.Add(cs);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }
        // get CONTACT_DETAIL by contact's ID
        public CONTACT_DETAIL GetContactDetailByID(long id)
        {
            try
            {
                // The result is a List, so the null check below always passes; an empty result
                // makes con[0] throw, and the catch turns that into null.
                var conDetailID = CONTACT_DETAIL.Where(conD => (conD.CONTACT_ID == id));
                List<CONTACT_DETAIL> con = conDetailID.AsNoTracking().ToList();
                if (con != null)
                    return con[0];
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
        // update the contact's information
        public int UpdateContact(CONTACT con, APPOINTMENT appoint,QUOTATION_ISSUES qiss, DEPOSIT_COLLECTIONS dc, 
            PROCESS_ORDERS po, PAYMENT_COLLECTIONS paid)
        {
            // The transaction is disposed when the method returns.
            using var dbContextTransaction = Database.BeginTransaction();
            try
            {
                // Find returns the tracked instance, and SetValues later copies scalar values from
                // con onto it by property name. Reference and collection properties are not
                // copied.
                CONTACT conFromDB = this.CONTACTS.Find(con.ID);
                // A contact ID with no row skips every step below, yet the transaction still
                // commits and 1 is returned.
                if(conFromDB !=null)
                {
                    // When the loyalty starter changes, con is replaced by whatever InvoiceDAO
                    // returns for a throwaway invoice assigned to the contact's user. The
                    // replacement is what gets written to the database, so ID and every other
                    // value comes from that returned object.
                    if(conFromDB.LOYALTY_STARTER_ID!=con.LOYALTY_STARTER_ID)
                    {
                        
                        InvoiceDAO inDAO = new InvoiceDAO();
                        INVOICE invoice = new INVOICE();
                        invoice.ASSIGNED_TO = con.ASSIGNED_USER_ID;
                        con= inDAO.getContactLoyaltyPoint(con, invoice, new ITEM());

                    }
                    Entry(conFromDB).CurrentValues.SetValues(con);
                    SaveChanges();
                    // if appoint != null -> save data for appoint first
                    if (appoint != null)
                    {
                        appoint.CONTACT_ID = con.ID;
                        // The lookup is by primary key using the contact's ID, while the delete
                        // branch filters on CONTACT_ID; the two agree only when the appointment's
                        // key equals its CONTACT_ID.
                        APPOINTMENT appointFromDB = this.APPOINTMENTS.Find(con.ID);
                        if(appointFromDB!=null)
                        {
                            Entry(appointFromDB).CurrentValues.SetValues(appoint);
                            SaveChanges();
                        }
                        else
                        {
                            APPOINTMENTS.Add(appoint);
                            SaveChanges();
                        }
                        
                    }
                    else
                    {
                        // delete every infos about appointment
                        var result = APPOINTMENTS.Where(x => (x.CONTACT_ID == con.ID));

                        // Mark each entity in the search to be deleted
                        APPOINTMENTS.RemoveRange(result);

                        // Complete the transactionof deleteing
                        SaveChanges();
                    }
                    if (qiss != null)
                    {
                        // The quotation row is linked through APPOINTMENT_ID, but the value stored
                        // there is the contact's ID, not an appointment's key. The same holds for
                        // the three stages below.
                        qiss.APPOINTMENT_ID = con.ID;
                        QUOTATION_ISSUES qissFromDB = this.QUOTATION_ISSUES.Find(con.ID);
                        if(qissFromDB!=null)
                        {
                            Entry(qissFromDB).CurrentValues.SetValues(qiss);
                            SaveChanges();
                        }
                        else
                        {
                            QUOTATION_ISSUES.Add(qiss);
                            SaveChanges();
                        }
                    }
                    else
                    {
                        // if qiss==null-> delete the information in table QUOTATION_ISSUES
                        var result = QUOTATION_ISSUES.Where(x => (x.APPOINTMENT_ID == con.ID));
                        QUOTATION_ISSUES.RemoveRange(result);
                        SaveChanges();
                    }
                    if(dc!=null)
                    {
                        // The deposit row stores con.ID in QUOTATION_ISSUE_ID and is found by
                        // Find(con.ID), so its primary key must also equal the contact ID to be
                        // updated rather than added.
                        dc.QUOTATION_ISSUE_ID = con.ID;
                        DEPOSIT_COLLECTIONS dcFromDB = this.DEPOSIT_COLLECTIONS.Find(con.ID);
                        if(dcFromDB!=null)
                        {
                            Entry(dcFromDB).CurrentValues.SetValues(dc);
                            SaveChanges();
                        }
                        else
                        {
                            DEPOSIT_COLLECTIONS.Add(dc);
                            SaveChanges();
                        }
                    }
                    else
                    {
                        var result = DEPOSIT_COLLECTIONS.Where(x => x.QUOTATION_ISSUE_ID == con.ID);
                        DEPOSIT_COLLECTIONS.RemoveRange(result);
                        SaveChanges();
                    }
                    if(po!=null)
                    {
                        // DEPOSIT_COLLECTED_ID receives the contact's ID; a null po deletes every
                        // process order carrying that value.
                        po.DEPOSIT_COLLECTED_ID = con.ID;
                        PROCESS_ORDERS poFromDB = this.PROCESS_ORDERS.Find(con.ID);
                        if(poFromDB!=null)
                        {
                            Entry(poFromDB).CurrentValues.SetValues(po);
                            SaveChanges();
                        }
                        else
                        {
                            PROCESS_ORDERS.Add(po);
                            SaveChanges();
                        }
                    }
                    else
                    {
                        var result = PROCESS_ORDERS.Where(x => x.DEPOSIT_COLLECTED_ID == con.ID);
                        PROCESS_ORDERS.RemoveRange(result);
                        SaveChanges();
                    }
                    if(paid!=null)
                    {
                        // PROCESS_ORDER_ID receives the contact's ID; a null paid deletes the
                        // matching payment rows.
                        paid.PROCESS_ORDER_ID = con.ID;
                        PAYMENT_COLLECTIONS paidFromDB = this.PAYMENT_COLLECTIONS.Find(con.ID);
                        if(paidFromDB!=null)
                        {
                            Entry(paidFromDB).CurrentValues.SetValues(paid);
                            SaveChanges();
                        }
                        else
                        {
                            PAYMENT_COLLECTIONS.Add(paid);
                            SaveChanges();
                        }
                    }
                    else
                    {
                        var result = PAYMENT_COLLECTIONS.Where(x => x.PROCESS_ORDER_ID == con.ID);
                        PAYMENT_COLLECTIONS.RemoveRange(result);
                        SaveChanges();
                    }
                }
                // Each earlier SaveChanges has already run inside this transaction, so nothing
                // becomes visible to other connections until this commit. Any exception before it
                // rolls back all the stages together.
                dbContextTransaction.Commit();
                return 1;
            }
            catch
            {
                // Rollback undoes the database work, but entities added or modified in this
                // context stay in its change tracker afterwards.
                dbContextTransaction.Rollback();
                return -1;
            }
        }
        //get the contact by ID
        public CONTACT GetContactByID(long id)
        {
            try
            {
                // As in GetContactDetailByID, a missing ID throws at con[0] and comes back as null
                // through the catch.
                var conID = CONTACTS.Where(c => c.ID == id);
                List<CONTACT> con = conID.AsNoTracking().ToList();
                if (con != null)
                    return con[0];
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
        //get a list of all CONTACT
        public List<CONTACT> ListAll()
        {
            try
            {
                var result = from p in CONTACTS
                             select p;
                // AsNoTracking loads the rows without attaching them, so editing the returned
                // contacts has no effect on a later SaveChanges of this context.
                List<CONTACT> resultLST = result.AsNoTracking().ToList<CONTACT>();
                if (resultLST.Count > 0)
                    return resultLST;
                else
                    return null;

            }
            catch
            {
                return null;
            }
        }
        //delete the contact by ID
        public int DeleteContact(long contactID)
        {
            try
            {
                // The query deletes by ID, so an ID that matches nothing still saves zero changes
                // and returns 1.
                var result = (from po in CONTACTS
                              where po.ID == contactID
                              select po);

                // Mark each entity in the search to be deleted
                CONTACTS.RemoveRange(result);

                // Complete the transactionof deleteing
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        // add new contact 
        public int AddNewContact(CONTACT contact, APPOINTMENT appoint,QUOTATION_ISSUES qiss, DEPOSIT_COLLECTIONS dc, 
            PROCESS_ORDERS po, PAYMENT_COLLECTIONS paid)
        {
            // The contact is saved first so that its ID, as read after SaveChanges, can be copied
            // into each linked row before it is inserted.
            using var dbContextTransaction = Database.BeginTransaction();
            try
            {
                CONTACTS.Add(contact);
                SaveChanges();
                // if appoint != null -> save data for appoint first
                if (appoint != null)
                {
                    // Every linked row receives the contact's ID, not the key of the row from the
                    // previous stage, matching the keys that UpdateContact later looks up.
                    appoint.CONTACT_ID = contact.ID;
                    APPOINTMENTS.Add(appoint);
                    SaveChanges();
                }
                if (qiss != null)
                {
                    qiss.APPOINTMENT_ID = contact.ID;
                    QUOTATION_ISSUES.Add(qiss);
                    SaveChanges();
                }
                if (dc != null)
                {
                    dc.QUOTATION_ISSUE_ID = contact.ID;
                    DEPOSIT_COLLECTIONS.Add(dc);
                    SaveChanges();
                    
                }
                if (po != null)
                {
                    po.DEPOSIT_COLLECTED_ID = contact.ID;
                    PROCESS_ORDERS.Add(po);
                    SaveChanges();
                }
                if (paid != null)
                {
                    paid.PROCESS_ORDER_ID = contact.ID;
                    PAYMENT_COLLECTIONS.Add(paid);
                    SaveChanges();
                }
                // Stages whose argument is null are simply skipped; nothing is deleted, unlike in
                // UpdateContact.
                dbContextTransaction.Commit();
                return 1;
            }
            catch
            {
                dbContextTransaction.Rollback();
                return -1;
            }
        }

        // add a list of contacts imported from an Excel file
        public int AddListContactFromExcelFile(List<CONTACT> contacts)
        {
            // A null list throws at Count, which the catch turns into a rollback and -1.
            using var dbContextTransaction = Database.BeginTransaction();
            try
            {
                // An empty list returns -1 without committing; disposing the transaction on return
                // rolls it back.
                if (contacts.Count != 0)
                {
                    // Each contact is saved on its own, but all saves share the transaction, so a
                    // failure on any contact undoes every earlier one from the same list.
                    foreach (CONTACT con in contacts)
                    {
                        CONTACTS.Add(con);
                        SaveChanges();
                    }
                    dbContextTransaction.Commit();
                    return 1;
                }
                else
                {
                    return -1;
                }

            }
            catch
            {
                dbContextTransaction.Rollback();
                return -1;
            }
        }

        /// <summary>
        /// A null assignid matches every assignee, because the comparison then tests ASSIGN_TO_ID
        /// against itself.
        /// </summary>
        public List<CONTACT_DETAIL> GetSalesPipeline(long? assignid, string finalStep, bool? value)
        {
            try
            {
                // With a non-null finalStep, a row matches only if STATUS_FINAL_STEP equals
                // finalStep and the flag for that step ("1", "2", "31", "32", "4" or "5") equals
                // value; a null value leaves that flag unfiltered. With a null finalStep only
                // rows whose IS_CLOSE_CASE is null or false match. Either way a non-null assignid
                // keeps only that user's rows.
                var conDetailTBL = CONTACT_DETAIL.Where(contact => (contact.ASSIGN_TO_ID == (assignid == null ? contact.ASSIGN_TO_ID : assignid)) && ((finalStep != null)
                    ? ((contact.STATUS_FINAL_STEP == finalStep)
                        ? ((contact.APPOINTMENT == (finalStep == "1" ? (value != null ? value : contact.APPOINTMENT) : contact.APPOINTMENT))
                            && (contact.QUOTATION_ISSUE == (finalStep == "2" ? (value != null ? value : contact.QUOTATION_ISSUE) : contact.QUOTATION_ISSUE))
                            && (contact.DEPOSIT_COLLECTED == (finalStep == "31" ? (value != null ? value : contact.DEPOSIT_COLLECTED) : contact.DEPOSIT_COLLECTED))
                            && (contact.DEPOSIT_INVOICE_ISSUE == (finalStep == "32" ? (value != null ? value : contact.DEPOSIT_INVOICE_ISSUE) : contact.DEPOSIT_INVOICE_ISSUE))
                            && (contact.PROCESS_ORDER_FULL_INVOICE_ISSUE == (finalStep == "4" ? (value != null ? value : contact.PROCESS_ORDER_FULL_INVOICE_ISSUE) : contact.PROCESS_ORDER_FULL_INVOICE_ISSUE))
                            && (contact.PAYMENT_COLLECTION == (finalStep == "5" ? (value != null ? value : contact.PAYMENT_COLLECTION) : contact.PAYMENT_COLLECTION)))
                        : false)
                    : ((contact.IS_CLOSE_CASE == null) || (contact.IS_CLOSE_CASE != null && !contact.IS_CLOSE_CASE.Value))));
                // The whole filter is translated to SQL and run once here; rows are returned
                // untracked.
                List<CONTACT_DETAIL> list = conDetailTBL.AsNoTracking().ToList();
            
                // An empty match returns null, as do errors caught below, so callers cannot tell
                // no results from a failed query.
                if (list.Count > 0)
                    return list;
                else
                    return null;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Text filters use case-insensitive substring matching and are skipped when passed an
        /// empty string. The date window includes dateFrom and excludes dateTo: with dateFrom at
        /// day D and dateTo at day D+1, only rows entered on day D match.
        /// </summary>
        public List<CONTACT_DETAIL> GetContactByCondition(DateTime? dateFrom, DateTime? dateTo, string surname, string name, List<long?> ListOrgID, string primaryemail, string officephone, long? assignid)
        {
            try
            {
                List<CONTACT_DETAIL> listAll = new List<CONTACT_DETAIL>();
                // With org IDs given, one query runs per ID and the results are appended in list
                // order. A null entry matches every org, so with IDs {null, 5} the rows of org 5
                // appear twice.
                if (ListOrgID.Count > 0)
                {
                    foreach(long? OrgID in ListOrgID)
                    {
                        var conDetailTBL = CONTACT_DETAIL.Where(contact => ((contact.ASSIGN_TO_ID == (assignid == null ? contact.ASSIGN_TO_ID : assignid)) && (contact.OrgID== (OrgID ==null? contact.OrgID : OrgID))
                        && (surname != "" ? contact.SUR_NAME.ToUpper().Contains(surname.ToUpper()) : true) && (name != "" ? contact.NAME.ToUpper().Contains(name.ToUpper()) : true)
                        && (primaryemail != "" ? contact.PRIMARY_EMAIL.ToUpper().Contains(primaryemail.ToUpper()) : true)
                        && (officephone != "" ? contact.PHONE_OFFICE.ToUpper().Contains(officephone.ToUpper()) : true)
                        && ((dateFrom == null || contact.DATE_ENTERED >= dateFrom) && (dateTo == null || contact.DATE_ENTERED < dateTo))));
                        List<CONTACT_DETAIL> list = conDetailTBL.AsNoTracking().ToList();
                        listAll.AddRange(list);
                    }
                }
                else
                {
                    // An empty org list searches across all orgs with the same remaining filters,
                    // and the query runs once.
                    var conDetailTBL = CONTACT_DETAIL.Where(contact => ((contact.ASSIGN_TO_ID == (assignid == null ? contact.ASSIGN_TO_ID : assignid))
                                && (surname != "" ? contact.SUR_NAME.ToUpper().Contains(surname.ToUpper()) : true) && (name != "" ? contact.NAME.ToUpper().Contains(name.ToUpper()) : true)
                                && (primaryemail != "" ? contact.PRIMARY_EMAIL.ToUpper().Contains(primaryemail.ToUpper()) : true)
                                && (officephone != "" ? contact.PHONE_OFFICE.ToUpper().Contains(officephone.ToUpper()) : true)
                                && ((dateFrom == null || contact.DATE_ENTERED >= dateFrom) && (dateTo == null || contact.DATE_ENTERED < dateTo))));
                    List<CONTACT_DETAIL> list = conDetailTBL.AsNoTracking().ToList();
                    listAll.AddRange(list);
                }
                // The combined list is returned only when it has rows; otherwise the result is
                // null.
                if (listAll.Count > 0)
                    return listAll;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Uses the same per-org filter as GetContactByCondition, but an empty ListOrgID runs no
        /// query and returns null. A null ListOrgID throws in the loop and also comes back as null.
        /// </summary>
        public List<CONTACT_DETAIL> GetContactByConditionForPopUpWindow(DateTime? dateFrom, DateTime? dateTo, string surname, string name, List<long?> ListOrgID, string primaryemail, string officephone, long? assignid)
        {
            try
            {
                List<CONTACT_DETAIL> listAll = new List<CONTACT_DETAIL>();
                foreach (long? OrgID in ListOrgID)
                {
                    // OrgID is captured afresh on each pass of the loop, and the query runs right
                    // away through ToList, so each query uses that pass's ID.
                    var conDetailTBL = CONTACT_DETAIL.Where(contact => ((contact.ASSIGN_TO_ID == (assignid == null ? contact.ASSIGN_TO_ID : assignid)) && (contact.OrgID == (OrgID == null ? contact.OrgID : OrgID))
                    && (surname != "" ? contact.SUR_NAME.ToUpper().Contains(surname.ToUpper()) : true) && (name != "" ? contact.NAME.ToUpper().Contains(name.ToUpper()) : true)
                    && (primaryemail != "" ? contact.PRIMARY_EMAIL.ToUpper().Contains(primaryemail.ToUpper()) : true)
                    && (officephone != "" ? contact.PHONE_OFFICE.ToUpper().Contains(officephone.ToUpper()) : true)
                    && ((dateFrom == null || contact.DATE_ENTERED >= dateFrom) && (dateTo == null || contact.DATE_ENTERED < dateTo))));
                    List<CONTACT_DETAIL> list = conDetailTBL.AsNoTracking().ToList();
                    listAll.AddRange(list);
                }
                // Duplicates from overlapping org IDs are kept; a null result means either no rows
                // or a caught failure.
                if (listAll.Count > 0)
                    return listAll;
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
