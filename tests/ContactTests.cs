/*
 * Exercises ContactDAO on a fresh database: status lookups; adding, updating and deleting contacts
 * with their pipeline-stage rows; the all-or-nothing import; and the pipeline and search filters.
 * Fixtures come from the DatabaseTest helpers. Several asserts pin the convention that a query
 * with no match returns null rather than an empty list. Loyalty is checked only after an invoice
 * exists, because the expected tier and points change with the contact's starter tier and what it
 * has paid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

namespace CRM.DataAccess.Tests
{
    public class ContactTests : DatabaseTest
    {
        [Fact]
        public void ContactStatuses()
        {
            var dao = new ContactDAO();
            // An empty status table yields null, not an empty list.
            Assert.Null(dao.GetAllContactStatus());
            Assert.Equal(1, dao.AddNewStatus(new CONTACT_STATUS { STATUS_NAME = "Hot" }));
            Assert.Equal(1, dao.AddNewStatus(new CONTACT_STATUS { STATUS_NAME = "Cold" }));
            // A second DAO checks that both statuses reached the database; the name lookup ignores
            // case, so cOLD finds Cold, and an unknown name gives null.
            var fresh = new ContactDAO();
            Assert.Equal(2, fresh.GetAllContactStatus().Count);
            Assert.Equal("Cold", fresh.GetStatusByName("cOLD").STATUS_NAME);
            Assert.Null(fresh.GetStatusByName("Warm"));
        }

        [Fact]
        public void ContactsAndTheirPipelineStages()
        {
            USER owner = AddUser("owner");
            LOYALTY bronze = AddTier("Bronze", 100, 1, owner.ID);
            LOYALTY silver = AddTier("Silver", 300, 2, owner.ID);
            AddTier("Gold", 900, 3, owner.ID);
            ORGANIZATION org = AddOrganization("Acme", owner.ID);
            // A second contact that must survive the delete at the end of the test.
            CONTACT other = AddContact("Other", org.ID, owner.ID, bronze);
            CONTACT contact = NewContact("Grace", org.ID, owner.ID, bronze);
            // A refused appointment with its reason plus a quotation-issue row; the detail view
            // reads them back as NO_APPOINTMENT_REASON and QUOTATION_ISSUE.
            Assert.Equal(1, new ContactDAO().AddNewContact(contact, new APPOINTMENT { APPOINTMENT1 = false, NO_REASON = "busy" },
                new QUOTATION_ISSUES { QUOTATION_ISSUE = true }, null, null, null));
            Assert.Equal(2, new ContactDAO().ListAll().Count);
            CONTACT_DETAIL detail = new ContactDAO().GetContactDetailByID(contact.ID);
            Assert.Equal("busy", detail.NO_APPOINTMENT_REASON);
            Assert.True(detail.QUOTATION_ISSUE);

            PRODUCT product = AddProduct("Widget", 10, owner.ID);
            var invoice = NewInvoice(org.ID, contact.ID, owner.ID);
            // The 500 paid on this invoice is what the update below turns into loyalty points.
            Assert.Equal(1, new InvoiceDAO().AddNewInvoice(invoice, new ITEM { TOTAL_PRICE = 500 }, new List<ITEM_DETAIL> { Line(product, 1) }));

            CONTACT changed = new ContactDAO().GetContactByID(contact.ID);
            changed.PHONE_MOBILE = "555-0199";
            // Changing the starter tier to Silver makes the update recompute the tier and the
            // points from the invoices already paid.
            changed.LOYALTY_STARTER_ID = silver.ID;
            // Stage rows are replaced, not merged: the accepted appointment clears the old reason,
            // and the null quotation argument leaves QUOTATION_ISSUE null in the detail view.
            Assert.Equal(1, new ContactDAO().UpdateContact(changed, new APPOINTMENT { APPOINTMENT1 = true }, null,
                new DEPOSIT_COLLECTIONS { DEPOSIT_COLLECTED = true, AMOUNT = 50 }, null, null));

            CONTACT saved = new ContactDAO().GetContactByID(contact.ID);
            Assert.Equal("555-0199", saved.PHONE_MOBILE);
            // Silver starter, 500 paid: 1000 points pass Gold's 900, and the 350 left count at 3.
            Assert.Equal("Gold", saved.LOYALTY_NAME);
            Assert.Equal(1050, saved.POINTS);
            detail = new ContactDAO().GetContactDetailByID(contact.ID);
            Assert.True(detail.APPOINTMENT);
            Assert.Null(detail.NO_APPOINTMENT_REASON);
            Assert.Null(detail.QUOTATION_ISSUE);
            Assert.Equal(50, detail.DEPOSIT_COLLECTED_AMOUNT);

            // Deleting removes only this contact; ListAll still holds the other one.
            Assert.Equal(1, new ContactDAO().DeleteContact(contact.ID));
            Assert.Null(new ContactDAO().GetContactByID(contact.ID));
            Assert.Equal(other.ID, Assert.Single(new ContactDAO().ListAll()).ID);
        }

        [Fact]
        public void ContactImportIsAllOrNothing()
        {
            // Contacts with no organization, assigned user or starter tier.
            var good = new List<CONTACT> { NewContact("Ann", null, null), NewContact("Bob", null, null) };
            Assert.Equal(1, new ContactDAO().AddListContactFromExcelFile(good));
            Assert.Equal(2, new ContactDAO().ListAll().Count);

            CONTACT bad = NewContact("Eve", null, null);
            // This value makes saving the contact fail.
            bad.STATUS_FINAL_STEP = "longer than ten";
            // The valid first row is not kept either, and an empty list also counts as a failure;
            // only the two earlier contacts remain, in insert order.
            Assert.Equal(-1, new ContactDAO().AddListContactFromExcelFile(new List<CONTACT> { NewContact("Dan", null, null), bad }));
            Assert.Equal(-1, new ContactDAO().AddListContactFromExcelFile(new List<CONTACT>()));
            Assert.Equal(new[] { "Ann", "Bob" }, new ContactDAO().ListAll().Select(c => c.NAME));
        }

        [Fact]
        public void SalesPipelineAndContactSearch()
        {
            USER ann = AddUser("ann"), bob = AddUser("bob");
            ORGANIZATION acme = AddOrganization("Acme", ann.ID), globex = AddOrganization("Globex", bob.ID);
            var status = new CONTACT_STATUS { STATUS_NAME = "Hot" };
            Assert.Equal(1, new ContactDAO().AddNewStatus(status));
            CONTACT open = NewContact("Open", acme.ID, ann.ID);
            open.STATUS_FINAL_STEP = "1";
            open.STATUS_ID = status.STATUS_ID;
            Assert.Equal(1, new ContactDAO().AddNewContact(open, new APPOINTMENT { APPOINTMENT1 = true }, null, null, null, null));
            CONTACT closed = NewContact("Closed", globex.ID, ann.ID);
            // This contact is assigned to the ann user but has a closing payment-collection row
            // and no final step; none of the pipeline queries below return it.
            Assert.Equal(1, new ContactDAO().AddNewContact(closed, null, null, null, null, new PAYMENT_COLLECTIONS { PAYMENT_COLLECTION = true, IS_CLOSE_CASE = true }));
            CONTACT others = NewContact("Others", globex.ID, bob.ID);
            others.STATUS_FINAL_STEP = "1";
            Assert.Equal(1, new ContactDAO().AddNewContact(others, new APPOINTMENT { APPOINTMENT1 = false }, null, null, null, null));

            var dao = new ContactDAO();
            // The arguments are assigned user, final step and appointment flag, and a null
            // argument drops that filter, so the ann user's pipeline holds only the open contact.
            Assert.Equal(new[] { open.ID }, dao.GetSalesPipeline(ann.ID, null, null).Select(c => c.CONTACT_ID));
            Assert.Equal(new[] { open.ID, others.ID }, dao.GetSalesPipeline(null, null, null).Select(c => c.CONTACT_ID));
            Assert.Equal(new[] { open.ID }, dao.GetSalesPipeline(ann.ID, "1", true).Select(c => c.CONTACT_ID));
            Assert.Equal(new[] { others.ID }, dao.GetSalesPipeline(null, "1", false).Select(c => c.CONTACT_ID));
            // The bob user's only contact refused the appointment, so no row matches and null
            // comes back.
            Assert.Null(dao.GetSalesPipeline(bob.ID, "1", true));

            // The range spans the day of the fixed Now, which holds every DATE_ENTERED the helpers
            // set.
            DateTime from = Now.Date, to = Now.Date.AddDays(1);
            var none = new List<long?>();
            // An empty organization list applies no organization filter; the ann user has the open
            // and the closed contact.
            Assert.Equal(2, dao.GetContactByCondition(from, to, "", "", none, "", "", ann.ID).Count);
            Assert.Equal(closed.ID, Assert.Single(dao.GetContactByCondition(from, to, "", "", new List<long?> { globex.ID }, "", "", ann.ID)).CONTACT_ID);
            // The text filters ignore case and match part of a value: SUR, oth and others@ pick
            // out the contact Sur Others.
            Assert.Equal(others.ID, Assert.Single(dao.GetContactByCondition(from, to, "SUR", "oth", none, "others@", "", null)).CONTACT_ID);
            Assert.Null(dao.GetContactByCondition(to, to.AddDays(1), "", "", none, "", "", null));
            // Null dates drop the date range and give the same results.
            Assert.Equal(2, dao.GetContactByCondition(null, null, "", "", none, "", "", ann.ID).Count);
            Assert.Equal(closed.ID, Assert.Single(dao.GetContactByCondition(null, null, "", "", new List<long?> { globex.ID }, "", "", ann.ID)).CONTACT_ID);
            // Unlike GetContactByCondition, the pop-up search finds nothing with an empty
            // organization list; a list holding null matches all three contacts.
            Assert.Null(dao.GetContactByConditionForPopUpWindow(from, to, "", "", none, "", "", null));
            Assert.Equal(3, dao.GetContactByConditionForPopUpWindow(from, to, "", "", new List<long?> { null }, "", "", null).Count);
            Assert.Equal(2, dao.GetContactByConditionForPopUpWindow(from, to, "", "", new List<long?> { globex.ID }, "", "", null).Count);
            Assert.Equal(3, dao.GetContactByConditionForPopUpWindow(null, null, "", "", new List<long?> { null }, "", "", null).Count);

            CONTACT_DETAIL detail = dao.GetContactDetailByID(open.ID);
            Assert.Equal("Acme", detail.ORGANIZATION_NAME);
            // ASSIGN_TO is the user's surname and name joined by a space.
            Assert.Equal("Sur ann", detail.ASSIGN_TO);
            Assert.Equal("Hot", detail.STATUS_NAME);
            Assert.True(detail.APPOINTMENT);
            // An unknown ID gives null.
            Assert.Null(dao.GetContactDetailByID(99));
        }
    }
}
