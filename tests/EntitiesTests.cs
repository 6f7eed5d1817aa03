/*
 * Checks that every DbSet on the Entities context can be read against the schema. It first adds
 * enough rows for each listed view to return data, then finds the DbSet properties by reflection
 * and enumerates each of them.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

namespace CRM.DataAccess.Tests
{
    public class EntitiesTests : DatabaseTest
    {
        [Fact]
        public void EveryDbSetReadsFromTheSchema()
        {
            USER user = AddUser("ann");
            ORGANIZATION org = AddOrganization("Acme", null);
            AddOrganization("Globex", user.ID);
            AddContact("Grace", null, null);
            PRODUCT product = new PRODUCT { DATE_ENTERED = Now, DATE_MODIFIED = Now };
            Assert.Equal(1, new ProductDAO().AddNewProduct(product));
            Assert.Equal(1, new InvoiceDAO().AddNewInvoice(NewInvoice(org.ID, null, null), new ITEM(), new List<ITEM_DETAIL> { new ITEM_DETAIL { PRODUCT_ID = product.ID, QUANTITY = 1 } }));
            // No DAO adds a quote here, so one is seeded to give QUOTE_DETAIL a row.
            Seed(new QUOTE { DATE_ENTERED = Now, DATE_MODIFIED = Now });

            var views = new[] { "CONTACT_DETAIL", "INVOICE_DETAIL", "ITEM_DETAILS", "ORGANIZATION_DETAIL", "ORGANIZATION_NOT_SEND_INVOICE_QUOTE", "PRODUCT_DETAIL", "QUOTE_DETAIL", "USER_DETAIL" };
            var sets = typeof(Entities.Entities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)).ToList();
            // This count pins the number of sets, so adding a set to the context or removing one
            // means changing it here.
            Assert.Equal(48, sets.Count);
            using (var db = new Entities.Entities())
            {
                foreach (var set in sets)
                {
                    // Every set is read, so any set that fails to load fails the test; only the
                    // views must also be non-empty.
                    var rows = ((IQueryable<object>)set.GetValue(db)).ToList();
                    if (views.Contains(set.Name))
                        Assert.NotEmpty(rows);
                }
            }
        }
    }
}
