/*
 * Checks OrganizationDAO organization CRUD, the type, rating and industry lookup lists,
 * all-or-nothing list import, and the condition and detail searches. Users, contacts and an
 * invoice are created first, so the searches can filter by assignee and join related names. Reads
 * with no match return null. Updates return -1 for an unknown ID. Organizations flagged DELETED
 * drop out of listings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

namespace CRM.DataAccess.Tests
{
    public class OrganizationTests : DatabaseTest
    {
        [Fact]
        public void Organizations()
        {
            USER ann = AddUser("ann");
            ORGANIZATION acme = AddOrganization("Acme", ann.ID);
            ORGANIZATION globex = AddOrganization("Globex", null);
            var dao = new OrganizationDAO();
            Assert.Equal(2, dao.ListAll(null).Count);
            // Passing a user ID keeps only organizations assigned to that user.
            Assert.Equal(acme.ID, Assert.Single(dao.ListAll(ann.ID)).ID);
            Assert.Equal("Globex", dao.GetOrganizationByID(globex.ID).ORGANIZATION_NAME);
            // Lookup by organization name ignores case.
            Assert.Equal(acme.ID, dao.GetOrganizationByOrgName("ACME").ID);
            Assert.Null(dao.GetOrganizationByOrgName("Initech"));
            // CheckExist returns 1 or 0 and also ignores case.
            Assert.Equal(1, dao.CheckExist("globex"));
            Assert.Equal(0, dao.CheckExist("Initech"));
            // This DAO also resolves users by ID.
            Assert.Equal("ann", dao.GetUserByID(ann.ID).USER_NAME);
            Assert.Null(dao.GetUserByID(99));

            globex.DELETED = true;
            Assert.Equal(1, new OrganizationDAO().UpdateOrganization(globex));
            Assert.Equal(-1, new OrganizationDAO().UpdateOrganization(new ORGANIZATION { ID = 99 }));
            // After DELETED is set and saved, Globex is left out of ListAll.
            Assert.Equal(acme.ID, Assert.Single(new OrganizationDAO().ListAll(null)).ID);
            Assert.Equal(1, new OrganizationDAO().DeleteOrganization(acme.ID));
            Assert.Null(new OrganizationDAO().GetOrganizationByID(acme.ID));
            // Globex still exists only as a deleted row, and Acme is removed, so the listing is
            // empty and gives null.
            Assert.Null(new OrganizationDAO().ListAll(null));
        }

        [Fact]
        public void OrganizationTypesRatingsIndustries()
        {
            var dao = new OrganizationDAO();
            // An empty type table gives null.
            Assert.Null(dao.GetOrganizationType());
            Assert.Equal(1, dao.AddNewType(new ORGANIZATION_TYPE { ORGANIZATION_TYPE_NAME = "Partner" }));
            Assert.Equal(1, dao.AddNewType(new ORGANIZATION_TYPE { ORGANIZATION_TYPE_NAME = "Reseller" }));
            Assert.Equal(1, dao.AddNewRating(new ORGANIZATION_RATING { ORGANIZATION_RATING_NAME = "Hot" }));
            Assert.Equal(1, dao.AddNewRating(new ORGANIZATION_RATING { ORGANIZATION_RATING_NAME = "Cold" }));
            Assert.Equal(1, dao.AddNewIndustry(new ORGANIZATION_INDUSTRY { ORGANIZATION_INDUSTRY_NAME = "Retail" }));
            Assert.Equal(1, dao.AddNewIndustry(new ORGANIZATION_INDUSTRY { ORGANIZATION_INDUSTRY_NAME = "Banking" }));

            var fresh = new OrganizationDAO();
            // Each lookup list keeps insertion order, not alphabetical: Hot before Cold, Retail
            // before Banking.
            Assert.Equal(new[] { "Partner", "Reseller" }, fresh.GetOrganizationType().Select(t => t.ORGANIZATION_TYPE_NAME));
            Assert.Equal(new[] { "Hot", "Cold" }, fresh.GetOrganizationRating().Select(r => r.ORGANIZATION_RATING_NAME));
            Assert.Equal(new[] { "Retail", "Banking" }, fresh.GetOrganizationIndustry().Select(i => i.ORGANIZATION_INDUSTRY_NAME));
            // Type, rating and industry name lookups all ignore case.
            ORGANIZATION_TYPE type = fresh.GetTypeByName("RESELLER");
            Assert.Equal("Reseller", fresh.GetTypeByID(type.ID).ORGANIZATION_TYPE_NAME);
            ORGANIZATION_RATING rating = fresh.GetRatingByName("cold");
            Assert.Equal("Cold", fresh.GetRatingByID(rating.ID).ORGANIZATION_RATING_NAME);
            ORGANIZATION_INDUSTRY industry = fresh.GetIndustryByName("banking");
            Assert.Equal("Banking", fresh.GetIndustryByID(industry.ID).ORGANIZATION_INDUSTRY_NAME);
            Assert.Null(fresh.GetTypeByName("Vendor"));
            Assert.Null(fresh.GetRatingByID(99));
            Assert.Null(fresh.GetIndustryByID(99));
        }

        [Fact]
        public void OrganizationImportIsAllOrNothing()
        {
            var good = new List<ORGANIZATION>
            {
                new ORGANIZATION { ORGANIZATION_NAME = "Acme", DATE_ENTERED = Now, DATE_MODIFIED = Now },
                new ORGANIZATION { ORGANIZATION_NAME = "Globex", DATE_ENTERED = Now, DATE_MODIFIED = Now },
            };
            // A fully valid list is inserted and reported as 1.
            Assert.Equal(1, new OrganizationDAO().AddListOrgFromExcelFile(good));
            var bad = new List<ORGANIZATION>
            {
                new ORGANIZATION { ORGANIZATION_NAME = "Initech", DATE_ENTERED = Now, DATE_MODIFIED = Now },
                new ORGANIZATION { ORGANIZATION_NAME = new string('x', 101), DATE_ENTERED = Now, DATE_MODIFIED = Now },
            };
            Assert.Equal(-1, new OrganizationDAO().AddListOrgFromExcelFile(bad));
            // Initech from the failed batch is absent, so a failing row undoes the whole list.
            Assert.Equal(new[] { "Acme", "Globex" }, new OrganizationDAO().ListAll(null).Select(o => o.ORGANIZATION_NAME));
        }

        [Fact]
        public void OrganizationSearch()
        {
            USER ann = AddUser("ann");
            var industry = new ORGANIZATION_INDUSTRY { ORGANIZATION_INDUSTRY_NAME = "Retail" };
            Seed(industry);
            ORGANIZATION acme = AddOrganization("Acme", ann.ID);
            // Globex links to Acme as its parent, to the seeded industry and to Ann, and carries
            // the phone and email that the searches below match.
            var globex = new ORGANIZATION { ORGANIZATION_NAME = "Globex", MEMBER_OF_ORG_ID = acme.ID, INDUSTRY_ID = industry.ID, ASSIGN_TO = ann.ID, CONTACT_NUMBER = "555-0100", PRIMARY_EMAIL = "info@globex.com", DATE_ENTERED = Now, DATE_MODIFIED = Now };
            Assert.Equal(1, new OrganizationDAO().AddNewOrganization(globex));
            ORGANIZATION initech = AddOrganization("Initech", null);
            CONTACT first = AddContact("Grace", globex.ID, ann.ID);
            AddContact("Ada", globex.ID, ann.ID);
            // This invoice belongs to Acme, which later excludes Acme from the organizations with
            // no invoice or quote.
            Assert.Equal(1, new InvoiceDAO().AddNewInvoice(NewInvoice(acme.ID, null, ann.ID), new ITEM(), new List<ITEM_DETAIL>()));

            var dao = new OrganizationDAO();
            DateTime from = Now.Date, to = Now.Date.AddDays(1);
            // Only Acme and Globex are assigned to Ann; Initech has no assignee.
            Assert.Equal(2, dao.GetOrganizationByCondition(from, to, ann.ID, "", "", "").Count);
            // Name, phone and email match as case-insensitive substrings. Results expose the ID as
            // OrgID.
            Assert.Equal(globex.ID, Assert.Single(dao.GetOrganizationByCondition(from, to, null, "glob", "0100", "INFO@")).OrgID);
            // A window starting tomorrow excludes every row.
            Assert.Null(dao.GetOrganizationByCondition(to, to.AddDays(1), null, "", "", ""));
            Assert.Equal(2, dao.GetOrganizationByCondition(null, null, ann.ID, "", "", "").Count);
            // This company search returns ORGANIZATION rows (ID), not the OrgID shape, in
            // Acme-then-Globex order.
            Assert.Equal(new[] { acme.ID, globex.ID }, dao.GetCompanyByCondition(from, to, ann.ID, "", "", "").Select(o => o.ID));
            Assert.Equal(initech.ID, Assert.Single(dao.GetCompanyByCondition(from, to, null, "TECH", "", "")).ID);
            Assert.Equal(initech.ID, Assert.Single(dao.GetCompanyByCondition(null, null, null, "TECH", "", "")).ID);

            ORGANIZATION_DETAIL detail = dao.GetOrganizationDetailByID(globex.ID);
            // Detail joins the parent's name, the industry name and the assignee's display name
            // "Sur ann".
            Assert.Equal(("Acme", "Retail", "Sur ann"), (detail.MEMBER_OF, detail.ORGANIZATION_INDUSTRY_NAME, detail.ASSIGN_TO));
            // The contact shown is Grace, added first, not Ada, whose name would sort earlier.
            Assert.Equal((first.ID, "Sur Grace"), (detail.ContactID, detail.CONTACT_NAME));
            Assert.Null(dao.GetOrganizationDetailByID(99));

            // Acme has an invoice and is excluded; Globex and Initech remain.
            Assert.Equal(new[] { globex.ID, initech.ID }, dao.GetOrgNotSendInvoiceAndQuoteByCondition(null, "", "", "").Select(o => o.OrgID));
            // "555" is in Globex's phone, and "globex" is in both its name and its email.
            Assert.Equal(globex.ID, Assert.Single(dao.GetOrgNotSendInvoiceAndQuoteByCondition(ann.ID, "", "555", "globex")).OrgID);
            // Only Acme matches "acme", and it has an invoice, so the result is null.
            Assert.Null(dao.GetOrgNotSendInvoiceAndQuoteByCondition(ann.ID, "acme", "", ""));
        }
    }
}
