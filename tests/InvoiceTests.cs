/*
 * Checks how InvoiceDAO changes stock and loyalty. The constructor runs after the base one has
 * rebuilt the database. It creates an owner; Bronze, Silver and Gold tiers at 100, 300 and 900
 * points with rates 1, 2 and 3; an organization; and the Draft and Paid statuses. Tests then add,
 * change and delete invoices. They read products and contacts back through fresh DAOs to see the
 * stock left and the tier and points each contact ends with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

namespace CRM.DataAccess.Tests
{
    public class InvoiceTests : DatabaseTest
    {
        /// <summary>
        /// Fixtures made in the constructor; xUnit builds a new instance for each test, so each
        /// test gets its own rows.
        /// </summary>
        private readonly USER owner;
        private readonly LOYALTY bronze, gold;
        private readonly ORGANIZATION org;

        public InvoiceTests()
        {
            owner = AddUser("owner");
            bronze = AddTier("Bronze", 100, 1, owner.ID);
            AddTier("Silver", 300, 2, owner.ID);
            gold = AddTier("Gold", 900, 3, owner.ID);
            org = AddOrganization("Acme", owner.ID);
            Seed(new INVOICE_STATUS { ID = 1, STATUS_NAME = "Draft" }, new INVOICE_STATUS { ID = 2, STATUS_NAME = "Paid" });
        }

        /// <summary>
        /// Adds an invoice for the contact, or for none when contact is null, with an ITEM carrying
        /// the total that the loyalty points are worked from.
        /// </summary>
        private INVOICE AddInvoice(CONTACT contact, double total, params ITEM_DETAIL[] lines)
        {
            INVOICE invoice = NewInvoice(org.ID, contact?.ID, owner.ID);
            Assert.Equal(1, new InvoiceDAO().AddNewInvoice(invoice, new ITEM { TOTAL_PRICE = total, DATE_CREATED = Now }, lines.ToList()));
            return invoice;
        }

        /// <summary>
        /// Reads the contact back, so the check sees what was stored and not the object passed in.
        /// </summary>
        private static void AssertLoyalty(CONTACT contact, string tier, double points)
        {
            CONTACT saved = new ContactDAO().GetContactByID(contact.ID);
            Assert.Equal(tier, saved.LOYALTY_NAME);
            Assert.Equal(points, saved.POINTS);
        }

        [Fact]
        public void InvoiceStatusesAndLookup()
        {
            var dao = new InvoiceDAO();
            // Statuses come back in the order they were seeded.
            Assert.Equal(new[] { "Draft", "Paid" }, dao.GetAllInvoiceStatus().Select(s => s.STATUS_NAME));
            Assert.Equal("Paid", dao.GetInvoiceStatusByID(2).STATUS_NAME);
            Assert.Null(dao.GetInvoiceStatusByID(3));
            INVOICE first = AddInvoice(null, 10), second = AddInvoice(null, 20);
            Assert.Equal(second.ITEM_ID, new InvoiceDAO().GetInvoiceByID(second.ID).ITEM_ID);
            // Each invoice gets its own ITEM row.
            Assert.NotEqual(first.ITEM_ID, second.ITEM_ID);
            // A null ID gives null, and so does an unknown one.
            Assert.Null(new InvoiceDAO().GetInvoiceByID(null));
            Assert.Null(new InvoiceDAO().GetInvoiceByID(99));
        }

        [Fact]
        public void AddNewInvoiceTakesStockOutAndUpdatesLoyalty()
        {
            PRODUCT widget = AddProduct("Widget", 10, owner.ID), gadget = AddProduct("Gadget", 5, owner.ID);
            CONTACT contact = AddContact("Grace", org.ID, owner.ID, bronze);
            // The widget appears twice, so its lines add up: 2 and 1 take the widget from 10 to 7
            // with 3 out, and 4 gadgets take the gadget from 5 to 1 with 4 out.
            INVOICE invoice = AddInvoice(contact, 500, Line(widget, 2), Line(gadget, 4), Line(widget, 1));

            PRODUCT w = new ProductDAO().GetProductByID(widget.ID), g = new ProductDAO().GetProductByID(gadget.ID);
            Assert.Equal((7.0, 3.0), (w.BALANCE.Value, w.QTY_OUT_STOCK.Value));
            Assert.Equal((1.0, 4.0), (g.BALANCE.Value, g.QTY_OUT_STOCK.Value));
            Assert.Equal(3, new ItemDAO().GetListItemDetailByItemID(invoice.ITEM_ID).Count);
            // 500 points pass Silver's 300; the 400 left after Bronze's 100 count at Silver's 2.
            AssertLoyalty(contact, "Silver", 800);

            // A line without QUANTITY makes the add return -1, and the widget balance stays 7, so
            // none of that invoice's stock change was kept.
            Assert.Equal(-1, new InvoiceDAO().AddNewInvoice(NewInvoice(org.ID, null, owner.ID), new ITEM(), new List<ITEM_DETAIL> { new ITEM_DETAIL { PRODUCT_ID = widget.ID } }));
            Assert.Equal(7, new ProductDAO().GetProductByID(widget.ID).BALANCE);
        }

        [Fact]
        public void UpdateInvoiceMovesStockByTheChangeOnly()
        {
            PRODUCT widget = AddProduct("Widget", 10, owner.ID), gadget = AddProduct("Gadget", 5, owner.ID);
            CONTACT contact = AddContact("Grace", org.ID, owner.ID, bronze);
            // 3 widgets leave a balance of 7 with 3 out.
            INVOICE invoice = AddInvoice(contact, 500, Line(widget, 3));
            AssertLoyalty(contact, "Silver", 800);

            var item = new ITEM { ID = invoice.ITEM_ID.Value, TOTAL_PRICE = 250, DATE_CREATED = Now };
            invoice.SUBJECT = "Changed";
            // The new lines total 7 widgets and 2 gadgets, and only the change moves stock: the
            // widget goes from 7 to 3 with 7 out, the gadget from 5 to 3 with 2 out. The total
            // drops to 250, below Silver's 300, so the contact falls back to Bronze with 250
            // points.
            Assert.Equal(1, new InvoiceDAO().UpdateInvoice(invoice, item, new List<ITEM_DETAIL> { Line(widget, 5), Line(gadget, 2), Line(widget, 2) }));

            PRODUCT w = new ProductDAO().GetProductByID(widget.ID), g = new ProductDAO().GetProductByID(gadget.ID);
            Assert.Equal((3.0, 7.0), (w.BALANCE.Value, w.QTY_OUT_STOCK.Value));
            Assert.Equal((3.0, 2.0), (g.BALANCE.Value, g.QTY_OUT_STOCK.Value));
            Assert.Equal(new[] { 5.0, 2.0, 2.0 }, new ItemDAO().GetListItemDetailByItemID(item.ID).Select(d => d.QUANTITY.Value));
            Assert.Equal("Changed", new InvoiceDAO().GetInvoiceByID(invoice.ID).SUBJECT);
            AssertLoyalty(contact, "Bronze", 250);

            // Widgets fall from 7 to 1, returning 6 to stock, so a balance of 3 becomes 9.
            Assert.Equal(1, new InvoiceDAO().UpdateInvoice(invoice, item, new List<ITEM_DETAIL> { Line(widget, 1) }));
            Assert.Equal(9, new ProductDAO().GetProductByID(widget.ID).BALANCE);
            // The dropped gadget's stock is put back.
            g = new ProductDAO().GetProductByID(gadget.ID);
            Assert.Equal((5.0, 0.0), (g.BALANCE.Value, g.QTY_OUT_STOCK.Value));
        }

        [Fact]
        public void DeleteInvoiceRecomputesLoyaltyWithoutIt()
        {
            CONTACT contact = AddContact("Grace", org.ID, owner.ID, bronze);
            CONTACT neighbour = AddContact("Ada", org.ID, owner.ID, bronze);
            // Each contact's points come only from its own invoices: the neighbour's 50 leaves it
            // on Bronze with 50.
            INVOICE big = AddInvoice(contact, 500);
            AddInvoice(contact, 100);
            AddInvoice(neighbour, 50);
            AssertLoyalty(contact, "Gold", 1050);
            AssertLoyalty(neighbour, "Bronze", 50);

            // With only the 100 invoice left, the contact drops to Bronze with 100 points.
            Assert.Equal(1, new InvoiceDAO().DeleteInvoice(big.ID));
            Assert.Null(new InvoiceDAO().GetInvoiceByID(big.ID));
            AssertLoyalty(contact, "Bronze", 100);
            // An unknown ID gives -1.
            Assert.Equal(-1, new InvoiceDAO().DeleteInvoice(99));
        }

        [Fact]
        public void InvoiceSearch()
        {
            ORGANIZATION globex = AddOrganization("Globex", owner.ID);
            CONTACT grace = AddContact("Grace", org.ID, owner.ID, bronze), ada = AddContact("Ada", globex.ID, owner.ID, bronze);
            INVOICE first = AddInvoice(grace, 100);
            AddInvoice(grace, 200);
            INVOICE paid = NewInvoice(globex.ID, ada.ID, owner.ID);
            paid.STATUS_ID = 2;
            // An invoice with no lines is accepted.
            Assert.Equal(1, new InvoiceDAO().AddNewInvoice(paid, new ITEM { TOTAL_PRICE = 300 }, new List<ITEM_DETAIL>()));

            var dao = new InvoiceDAO();
            DateTime from = Now.Date, to = Now.Date.AddDays(1);
            var none = new List<long?>();
            // The arguments are date range, status, contact IDs, organization IDs and assigned
            // user; a null or an empty list drops that filter.
            Assert.Equal(3, dao.GetInvoiceByCondition(from, to, null, none, none, owner.ID).Count);
            Assert.Equal(paid.ID, Assert.Single(dao.GetInvoiceByCondition(from, to, 2, none, none, null)).InvoiceID);
            Assert.Equal(2, dao.GetInvoiceByCondition(from, to, null, new List<long?> { grace.ID }, none, null).Count);
            Assert.Equal(paid.ID, Assert.Single(dao.GetInvoiceByCondition(from, to, null, none, new List<long?> { globex.ID }, null)).InvoiceID);
            // Contact and organization filters combine: of the two contacts' invoices, only the
            // two at Acme match.
            Assert.Equal(2, dao.GetInvoiceByCondition(from, to, null, new List<long?> { grace.ID, ada.ID }, new List<long?> { org.ID }, null).Count);
            // A range with no invoices gives null.
            Assert.Null(dao.GetInvoiceByCondition(to, to.AddDays(1), null, none, none, null));
            Assert.Equal(3, dao.GetInvoiceByCondition(null, null, null, none, none, null).Count);
            Assert.Equal(2, dao.GetInvoiceByCondition(null, null, null, new List<long?> { grace.ID }, none, null).Count);
            Assert.Single(dao.GetInvoiceByCondition(null, null, null, none, new List<long?> { globex.ID }, null));
            Assert.Equal(2, dao.GetInvoiceByCondition(null, null, null, new List<long?> { grace.ID, ada.ID }, new List<long?> { org.ID }, null).Count);

            Assert.Equal(2, dao.GetInvoiceDetailByContactID(grace.ID, owner.ID).Count);
            // This lookup returns an empty list, not null, when the user doesn't match.
            Assert.Empty(dao.GetInvoiceDetailByContactID(grace.ID, owner.ID + 1));
            INVOICE_DETAIL detail = dao.GetInvoiceDetailByID(first.ID, null);
            // CONTACT_NAME joins surname and name, and STATUS_NAME comes from the seeded Draft
            // row.
            Assert.Equal((100.0, "Draft", "Sur Grace", "Acme"), (detail.TOTAL_PRICE.Value, detail.STATUS_NAME, detail.CONTACT_NAME, detail.ORGANIZATION_NAME));
            // A user other than the assignee gets null, while a null user skips that check.
            Assert.Null(dao.GetInvoiceDetailByID(first.ID, owner.ID + 1));
        }

        [Fact]
        public void LoyaltyPointsWalkTheTiers()
        {
            CONTACT contact = AddContact("Grace", org.ID, owner.ID, bronze);
            CONTACT top = AddContact("Ada", org.ID, owner.ID, gold);
            var dao = new InvoiceDAO();
            var invoice = new INVOICE { ASSIGNED_TO = owner.ID };
            // Each case passes the Bronze contact: paying 50 stays under Silver's 300 and earns 50
            // at rate 1.
            foreach (var (paid, tier, points) in new[] { (50.0, "Bronze", 50.0), (500, "Silver", 800), (1000, "Gold", 2250) })
            {
                CONTACT result = dao.getContactLoyaltyPoint(contact, invoice, new ITEM { TOTAL_PRICE = paid });
                Assert.Equal((tier, points), (result.LOYALTY_NAME, result.POINTS));
            }
            // A null contact gives null.
            Assert.Null(dao.getContactLoyaltyPoint(null, invoice, new ITEM()));

            // A contact on the top tier keeps it and gets points at its rate.
            AddInvoice(top, 200);
            // Gold at rate 3: paying 200 gives 600 points.
            AssertLoyalty(top, "Gold", 600);
            // getContactLoyaltyPoint does not save: the stored contact still has Bronze with 0
            // points.
            AssertLoyalty(contact, "Bronze", 0);
        }
    }
}
