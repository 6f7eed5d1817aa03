/*
 * Base class for the database tests. A static constructor registers the SQLite factory once. The
 * instance constructor, which xUnit runs before every test, deletes crm-test.db and recreates the
 * schema through an Entities context. The helpers build entities around the fixed Now timestamp,
 * add them through the DAOs and assert that each add returned 1, so a broken setup fails inside
 * the helper. Callers then use the IDs those adds filled in.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CRM.DataAccess.Tests
{
    /// <summary>
    /// Every test starts on a fresh "Entities" database made from the schema file; the tests run
    /// one at a time, since they share it.
    /// </summary>
    public abstract class DatabaseTest
    {
        /// <summary>
        /// A fixed timestamp keeps date-range searches repeatable: every helper row falls on
        /// Now.Date, inside a range that ends a day later.
        /// </summary>
        protected static readonly DateTime Now = new DateTime(2024, 5, 10, 9, 30, 0);

        static DatabaseTest()
        {
            // Runs once per process, before any test constructor needs the factory.
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
        }

        protected DatabaseTest()
        {
            // File.Delete does nothing when the file is absent, so the very first test starts the
            // same way as the rest.
            File.Delete(Path.Combine(AppContext.BaseDirectory, "crm-test.db"));
            using (var db = new Entities.Entities())
                db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database", "schema.sql")));
        }

        /// <summary>
        /// Adds rows of any entity type through Set(row.GetType()) and saves them with a single
        /// SaveChanges, for tables that no DAO fills in these tests.
        /// </summary>
        protected static void Seed(params object[] rows)
        {
            using (var db = new Entities.Entities())
            {
                foreach (var row in rows)
                    db.Set(row.GetType()).Add(row);
                db.SaveChanges();
            }
        }

        protected static USER AddUser(string name, string hash = "hash", bool admin = false, long? roleID = null)
        {
            var user = new USER { USER_NAME = name, USER_HASH = hash, SUR_NAME = "Sur", NAME = name, IS_ADMIN = admin, ROLE_ID = roleID, PRIMARY_EMAIL = name + "@example.com", DATE_ENTERED = Now, DATE_MODIFIED = Now };
            Assert.Equal(1, new UserDAO().AddNewUser(user));
            return user;
        }

        protected static ORGANIZATION AddOrganization(string name, long? assignTo)
        {
            // CONTACT_NUMBER uses the name's length, e.g. 555-4 for Acme.
            var org = new ORGANIZATION { ORGANIZATION_NAME = name, ASSIGN_TO = assignTo, CONTACT_NUMBER = "555-" + name.Length, PRIMARY_EMAIL = name + "@example.com", DATE_ENTERED = Now, DATE_MODIFIED = Now };
            Assert.Equal(1, new OrganizationDAO().AddNewOrganization(org));
            return org;
        }

        /// <summary>
        /// Builds a contact without saving it; with a starter tier, both the starter and the
        /// current tier point at it, and without one all three loyalty fields stay null.
        /// </summary>
        protected static CONTACT NewContact(string name, long? orgID, long? assignTo, LOYALTY starter = null)
        {
            return new CONTACT { SUR_NAME = "Sur", NAME = name, ORGANIZATION_ID = orgID, ASSIGNED_USER_ID = assignTo, PRIMARY_EMAIL = name + "@example.com", LOYALTY_STARTER_ID = starter?.ID, LOYALTY_ID = starter?.ID, LOYALTY_NAME = starter?.NAME, DATE_ENTERED = Now, DATE_MODIFIED = Now };
        }

        protected static CONTACT AddContact(string name, long? orgID, long? assignTo, LOYALTY starter = null)
        {
            var contact = NewContact(name, orgID, assignTo, starter);
            Assert.Equal(1, new ContactDAO().AddNewContact(contact, null, null, null, null, null));
            return contact;
        }

        protected static LOYALTY AddTier(string name, double points, double rate, long? assignTo)
        {
            var tier = new LOYALTY { NAME = name, POINTS_TO_AWARD = points, EXCHANGE_RATE = rate, ASSIGN_TO_ID = assignTo, DATE_CREATED = Now };
            Assert.Equal(1, new LoyaltyDAO().AddNewLoyalty(tier));
            return tier;
        }

        protected static PRODUCT AddProduct(string name, double balance, long? assignTo)
        {
            var product = new PRODUCT { PRODUCT_NAME = name, PART_NUMBER = "P-" + name, UNIT_PRICE = 10, BALANCE = balance, QTY_OUT_STOCK = 0, ASSIGN_TO = assignTo, DATE_ENTERED = Now, DATE_MODIFIED = Now };
            Assert.Equal(1, new ProductDAO().AddNewProduct(product));
            return product;
        }

        /// <summary>
        /// STATUS_ID 1 is the Draft status that InvoiceTests seeds.
        /// </summary>
        protected static INVOICE NewInvoice(long orgID, long? contactID, long? assignTo)
        {
            return new INVOICE { SUBJECT = "Order", ORGANIZATION_ID = orgID, CONTACT_ID = contactID, ASSIGNED_TO = assignTo, STATUS_ID = 1, OFFICE_ADDRESS = "1 Main St", HOME_ADDRESS = "2 Elm St", DATE_ENTERED = Now, DATE_MODIFIED = Now };
        }

        protected static ITEM_DETAIL Line(PRODUCT product, double quantity)
        {
            // PRICE is the quantity times 10, the UNIT_PRICE that AddProduct gives every product:
            // 3 units give 30.
            return new ITEM_DETAIL { PRODUCT_ID = product.ID, QUANTITY = quantity, PRICE = quantity * 10 };
        }
    }
}
