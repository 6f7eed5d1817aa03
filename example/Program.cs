/*
 * Runs one sample order through the DAOs against a SQLite database. It registers the provider and
 * builds the schema on the first run. It then adds a user, two loyalty tiers, an organization, a
 * contact, a product and an invoice, each later row pointing at IDs the earlier adds filled in. It
 * ends by reading the product and the contact back, to print the stock and the loyalty the invoice
 * left behind.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;

namespace CRM.DataAccess.Example
{
    /// <summary>
    /// Uses the library as a caller does: App.config names the "Entities" connection string and
    /// the EF provider, and the ADO.NET factory is registered here, since .NET reads no
    /// DbProviderFactories section from a config file.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Runs before any Entities context is built, since every context below needs this
            // factory.
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
            // The schema script runs only when crm.db is absent from the output folder, so a
            // second run keeps the existing data.
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "crm.db")))
            {
                using (var db = new Entities.Entities())
                    db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database", "schema.sql")));
            }
            DateTime now = DateTime.Now;

            var userDAO = new UserDAO();
            var user = new USER { USER_NAME = "admin", USER_HASH = "5f4dcc3b", SUR_NAME = "Ada", NAME = "Lovelace", DATE_ENTERED = now, DATE_MODIFIED = now };
            Console.WriteLine("AddNewUser: " + userDAO.AddNewUser(user));
            // Passes the user name in upper case; the null-conditional prints an empty name when
            // UserLogin returns null.
            Console.WriteLine("UserLogin(\"ADMIN\"): " + userDAO.UserLogin("ADMIN", "5f4dcc3b")?.USER_NAME);

            var loyaltyDAO = new LoyaltyDAO();
            // Kept in a variable so its ID and NAME can set the contact's starting tier below.
            var bronze = new LOYALTY { NAME = "Bronze", POINTS_TO_AWARD = 100, EXCHANGE_RATE = 1, ASSIGN_TO_ID = user.ID, DATE_CREATED = now };
            loyaltyDAO.AddNewLoyalty(bronze);
            loyaltyDAO.AddNewLoyalty(new LOYALTY { NAME = "Silver", POINTS_TO_AWARD = 300, EXCHANGE_RATE = 2, ASSIGN_TO_ID = user.ID, DATE_CREATED = now });

            var org = new ORGANIZATION { ORGANIZATION_NAME = "Acme", ASSIGN_TO = user.ID, DATE_ENTERED = now, DATE_MODIFIED = now };
            Console.WriteLine("AddNewOrganization: " + new OrganizationDAO().AddNewOrganization(org));
            // Starter and current tier both begin at Bronze; the invoice further down is what
            // moves the tier and the points.
            var contact = new CONTACT { SUR_NAME = "Grace", NAME = "Hopper", ORGANIZATION_ID = org.ID, ASSIGNED_USER_ID = user.ID, LOYALTY_STARTER_ID = bronze.ID, LOYALTY_ID = bronze.ID, LOYALTY_NAME = bronze.NAME, DATE_ENTERED = now, DATE_MODIFIED = now };
            // Only the appointment stage is given; the other four stage arguments are null.
            Console.WriteLine("AddNewContact: " + new ContactDAO().AddNewContact(contact, new APPOINTMENT { APPOINTMENT1 = true }, null, null, null, null));

            var product = new PRODUCT { PRODUCT_NAME = "Widget", UNIT_PRICE = 250, BALANCE = 10, QTY_OUT_STOCK = 0, ASSIGN_TO = user.ID, DATE_ENTERED = now, DATE_MODIFIED = now };
            Console.WriteLine("AddNewProduct: " + new ProductDAO().AddNewProduct(product));

            var invoice = new INVOICE { SUBJECT = "First order", CONTACT_ID = contact.ID, ORGANIZATION_ID = org.ID, ASSIGNED_TO = user.ID, OFFICE_ADDRESS = "1 Main St", HOME_ADDRESS = "2 Elm St", DATE_ENTERED = now, DATE_MODIFIED = now };
            // One line of 2 units at 500, which is the product's UNIT_PRICE of 250 times 2 and
            // equals the ITEM total.
            var lines = new List<ITEM_DETAIL> { new ITEM_DETAIL { PRODUCT_ID = product.ID, QUANTITY = 2, PRICE = 500 } };
            Console.WriteLine("AddNewInvoice: " + new InvoiceDAO().AddNewInvoice(invoice, new ITEM { TOTAL_PRICE = 500, DATE_CREATED = now }, lines));

            // Read back through new DAOs after the invoice, so the output shows the stock the
            // invoice took out and the tier and points it gave the contact.
            Console.WriteLine("Product balance: " + new ProductDAO().GetProductByID(product.ID).BALANCE);
            CONTACT saved = new ContactDAO().GetContactByID(contact.ID);
            Console.WriteLine("Contact tier: " + saved.LOYALTY_NAME + ", points: " + saved.POINTS);
        }
    }
}
