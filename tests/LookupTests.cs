/*
 * Covers the lookup DAOs: email templates, descriptions, lead sources, salutations, items,
 * carriers and delivery notes. Each test adds rows and reads them back through new DAOs. The
 * asserts expect 1 for success, -1 for a failed save or for an update of an unknown ID, and null
 * where a query finds nothing. Email templates are stored percent-encoded: the list and search
 * reads return decoded text, and the read by ID does not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

namespace CRM.DataAccess.Tests
{
    public class LookupTests : DatabaseTest
    {
        [Fact]
        public void EmailTemplates()
        {
            var greeting = new EMAIL_TEMPLATE { TEMPLATE_NAME = "Hi there", SUBJECT = "Ready?", DESCRIPTION = "a=b & c", MESSAGE = "One\n\nTwo" };
            var dao = new EmailTemplateDAO();
            Assert.Equal(1, dao.addNewEmailTemplate(greeting));
            var welcome = new EMAIL_TEMPLATE { TEMPLATE_NAME = "Welcome", SUBJECT = "Hello", DESCRIPTION = "", MESSAGE = "Hi" };
            Assert.Equal(1, dao.addNewEmailTemplate(welcome));
            // A template without MESSAGE fails to save.
            Assert.Equal(-1, new EmailTemplateDAO().addNewEmailTemplate(new EMAIL_TEMPLATE { TEMPLATE_NAME = "No message", SUBJECT = "x", DESCRIPTION = "" }));

            var listed = new EmailTemplateDAO();
            // ListAll returns the names decoded and in insert order.
            Assert.Equal(new[] { "Hi there", "Welcome" }, listed.ListAll().Select(t => t.TEMPLATE_NAME));
            // Saving on the context that listed them leaves the other templates encoded.
            Assert.Equal(1, listed.UpdateEmailTemplate(welcome));
            EMAIL_TEMPLATE stored = new EmailTemplateDAO().GetEmailTemplateByID(greeting.ID);
            // GetEmailTemplateByID returns the stored text as it is: a space is %20, ? is %3F, =
            // is %3D and & is %26.
            Assert.Equal(("Hi%20there", "Ready%3F", "a%3Db%20%26%20c", "One%0D%0ATwo"), (stored.TEMPLATE_NAME, stored.SUBJECT, stored.DESCRIPTION, stored.MESSAGE));

            // The search ignores case and compares against decoded text, so hi THERE and ready?
            // both match.
            EMAIL_TEMPLATE found = Assert.Single(new EmailTemplateDAO().GetEmailTemplateByCondition("hi THERE", "ready?", "b & c"));
            Assert.Equal(("Hi there", "One\n\nTwo"), (found.TEMPLATE_NAME, found.MESSAGE));
            // Empty criteria match every template; Hithere, which lacks the space, matches none
            // and gives null.
            Assert.Equal(2, new EmailTemplateDAO().GetEmailTemplateByCondition("", "", "").Count);
            Assert.Null(new EmailTemplateDAO().GetEmailTemplateByCondition("Hithere", "", ""));

            Assert.Equal(1, new EmailTemplateDAO().UpdateEmailTemplate(new EMAIL_TEMPLATE { ID = greeting.ID, TEMPLATE_NAME = "Bye now", SUBJECT = "Done", DESCRIPTION = "", MESSAGE = "Bye" }));
            // An unknown ID gives -1.
            Assert.Equal(-1, new EmailTemplateDAO().UpdateEmailTemplate(new EMAIL_TEMPLATE { ID = 99, TEMPLATE_NAME = "x", SUBJECT = "x", DESCRIPTION = "", MESSAGE = "x" }));
            Assert.Equal("Bye%20now", new EmailTemplateDAO().GetEmailTemplateByID(greeting.ID).TEMPLATE_NAME);
            Assert.Equal(1, new EmailTemplateDAO().DeleteEmailTemplate(greeting.ID));
            // Delete removes only the greeting template.
            Assert.Equal("Welcome", Assert.Single(new EmailTemplateDAO().ListAll()).TEMPLATE_NAME);
        }

        [Fact]
        public void Descriptions()
        {
            var shipping = new DESCRIPTION_DETAILS { DESCRIPTION_NAME = "Shipping", DESCRIPTION = "By sea", DATE_CREATED = Now };
            var dao = new DescriptionDetailDAO();
            Assert.Equal(1, dao.AddNewDescription(shipping));
            // This row is dated two days after Now, outside a one-day range.
            Assert.Equal(1, dao.AddNewDescription(new DESCRIPTION_DETAILS { DESCRIPTION_NAME = "Returns", DATE_CREATED = Now.AddDays(2) }));
            // A description without a name fails to save.
            Assert.Equal(-1, new DescriptionDetailDAO().AddNewDescription(new DESCRIPTION_DETAILS { DATE_CREATED = Now }));

            var fresh = new DescriptionDetailDAO();
            Assert.Equal(2, fresh.GetAllDescriptionDetails().Count);
            // CheckExist ignores case and returns 1 or 0.
            Assert.Equal(1, fresh.CheckExist("SHIPPING"));
            Assert.Equal(0, fresh.CheckExist("Billing"));
            // The range from Now.Date to the next day holds only Shipping; widening it to three
            // days adds the second row, and null dates drop the range.
            Assert.Equal(shipping.ID, Assert.Single(fresh.GetDescriptionByCondition(Now.Date, Now.Date.AddDays(1), "")).ID);
            Assert.Equal(2, fresh.GetDescriptionByCondition(Now.Date, Now.Date.AddDays(3), "").Count);
            Assert.Equal(2, fresh.GetDescriptionByCondition(null, null, "").Count);
            // A name filter with no match gives null.
            Assert.Null(fresh.GetDescriptionByCondition(Now.Date, Now.Date.AddDays(3), "bill"));
            Assert.Equal("By sea", fresh.GetDescriptionByID(shipping.ID).DESCRIPTION);

            shipping.DESCRIPTION = "By air";
            Assert.Equal(1, new DescriptionDetailDAO().UpdateDescription(shipping));
            Assert.Equal(-1, new DescriptionDetailDAO().UpdateDescription(new DESCRIPTION_DETAILS { ID = 99, DESCRIPTION_NAME = "x" }));
            Assert.Equal("By air", new DescriptionDetailDAO().GetDescriptionByID(shipping.ID).DESCRIPTION);
            Assert.Equal(1, new DescriptionDetailDAO().DeleteDescription(shipping.ID));
            Assert.Null(new DescriptionDetailDAO().GetDescriptionByID(shipping.ID));
        }

        [Fact]
        public void LeadSources()
        {
            var dao = new LeadSourceDAO();
            // An empty table gives null.
            Assert.Null(dao.GetAllLeadSource());
            Assert.Equal(1, dao.AddNewLeadSource(new LEAD_SOURCE { LEAD_SOURCE_NAME = "Web" }));
            Assert.Equal(1, dao.AddNewLeadSource(new LEAD_SOURCE { LEAD_SOURCE_NAME = "Fair" }));
            // A lead source without a name fails with -1.
            Assert.Equal(-1, new LeadSourceDAO().AddNewLeadSource(new LEAD_SOURCE()));
            Assert.Equal(2, new LeadSourceDAO().GetAllLeadSource().Count);
            // The name lookup ignores case.
            Assert.Equal("Web", new LeadSourceDAO().GetLeadSourceByName("WEB").LEAD_SOURCE_NAME);
            Assert.Null(new LeadSourceDAO().GetLeadSourceByName("Radio"));
        }

        [Fact]
        public void Salutations()
        {
            var dao = new SalutationDAO();
            Assert.Null(dao.GetAllSalutatioin());
            Assert.Equal(1, dao.AddNewSalutation(new SALUTATION { SALUTATION_NAME = "Mr." }));
            Assert.Equal(1, dao.AddNewSalutation(new SALUTATION { SALUTATION_NAME = "Dr." }));
            Assert.Equal(2, new SalutationDAO().GetAllSalutatioin().Count);
            // Case is ignored, and an unknown name gives null.
            Assert.Equal("Dr.", new SalutationDAO().GetSalutationByName("dr.").SALUTATION_NAME);
            Assert.Null(new SalutationDAO().GetSalutationByName("Ms."));
        }

        [Fact]
        public void Items()
        {
            var unit = new PRODUCT_USAGE_UNIT { USAGE_UNIT_NAME = "Box" };
            // Seeded directly so that its generated ID can be put on the widget.
            Seed(unit);
            PRODUCT widget = AddProduct("Widget", 5, null), gadget = AddProduct("Gadget", 5, null);
            // Only the widget gets the usage unit; the gadget keeps none, which shows as a null
            // unit name below.
            Assert.Equal(1, new ProductDAO().UpdateProduct(new PRODUCT { ID = widget.ID, PRODUCT_NAME = "Widget", USAGE_UNIT_ID = unit.ID, DATE_ENTERED = Now, DATE_MODIFIED = Now }));
            var item = new ITEM { TOTAL_PRICE = 70, DATE_CREATED = Now };
            // TOTAL_PRICE 70 matches the lines: 3 at 10 plus 4 at 10.
            Assert.Equal(1, new ItemDAO().AddNewItem(item, new List<ITEM_DETAIL> { Line(widget, 3), Line(gadget, 4) }));
            var other = new ITEM { TOTAL_PRICE = 10 };
            // A second item whose line must survive the deletion of the first item.
            Assert.Equal(1, new ItemDAO().AddNewItem(other, new List<ITEM_DETAIL> { Line(gadget, 1) }));

            var dao = new ItemDAO();
            Assert.Equal(70, dao.GetItemByID(item.ID).TOTAL_PRICE);
            Assert.Null(dao.GetItemByID(null));
            List<ITEM_DETAILS> lines = dao.GetListItemDetailByItemID(item.ID);
            // Detail rows come back in line order, joined to the product name and the unit name.
            Assert.Equal(new[] { ("Widget", 3.0, "Box"), ("Gadget", 4.0, null) }, lines.Select(l => (l.PRODUCT_NAME, l.QUANTITY.Value, l.USAGE_UNIT_NAME)));
            Assert.Null(dao.GetListItemDetailByItemID(99));

            // Deleting the item also removes its detail lines, while the other item's line stays.
            Assert.Equal(1, new ItemDAO().DeleteItem(item.ID));
            Assert.Null(new ItemDAO().GetItemByID(item.ID));
            Assert.Null(new ItemDAO().GetListItemDetailByItemID(item.ID));
            Assert.Single(new ItemDAO().GetListItemDetailByItemID(other.ID));
        }

        [Fact]
        public void Carriers()
        {
            // An empty table gives null; once seeded, carriers come back in insert order.
            Assert.Null(new CarrierDAO().ListAll());
            Seed(new CARRIER { CARRIER_NAME = "Post" }, new CARRIER { CARRIER_NAME = "Courier" });
            Assert.Equal(new[] { "Post", "Courier" }, new CarrierDAO().ListAll().Select(c => c.CARRIER_NAME));
        }

        [Fact]
        public void DeliveryNotes()
        {
            var dao = new DeliveryNoteDAO();
            Assert.Equal(1, dao.AddNewDeliveryNote(new DELIVERY_NOTE { TRACKING_NO = "T-1", ORGANIZATION_ID = 1, DATE_ENTERED = Now, DATE_MODIFIED = Now }));
            Assert.Equal(1, dao.AddNewDeliveryNote(new DELIVERY_NOTE { TRACKING_NO = "T-2", ORGANIZATION_ID = 2, DATE_ENTERED = Now, DATE_MODIFIED = Now }));
            // A 151-character tracking number fails to save.
            Assert.Equal(-1, new DeliveryNoteDAO().AddNewDeliveryNote(new DELIVERY_NOTE { TRACKING_NO = new string('x', 151), DATE_ENTERED = Now, DATE_MODIFIED = Now }));
            // Read through a plain context to show that only the two valid notes were stored.
            using (var db = new Entities.Entities())
                Assert.Equal(new[] { "T-1", "T-2" }, db.DELIVERY_NOTE.Select(n => n.TRACKING_NO));
        }
    }
}
