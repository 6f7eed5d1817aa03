/*
 * Checks ProductDAO product CRUD, its usage-unit, category and manufacturer lookup lists, and the
 * condition and detail searches. Products come from AddProduct, whose last argument is the
 * assigned user, or from direct AddNewProduct calls that set DELETED, dates or foreign keys.
 * Listings skip deleted products. Reads with no match return null, and updates return -1 for an
 * unknown ID.
 */
using System;
using CRM.DataAccess.DAOs;
using CRM.DataAccess.Entities;
using Xunit;

namespace CRM.DataAccess.Tests
{
    public class ProductTests : DatabaseTest
    {
        [Fact]
        public void ProductCatalogue()
        {
            PRODUCT widget = AddProduct("Widget", 5, 1);
            PRODUCT gadget = AddProduct("Gadget", 7, 2);
            var retired = new PRODUCT { PRODUCT_NAME = "Old", DELETED = true, ASSIGN_TO = 1, DATE_ENTERED = Now, DATE_MODIFIED = Now };
            // The DELETED product shares Widget's assignee, so the listings below prove that
            // deleted rows are skipped.
            Assert.Equal(1, new ProductDAO().AddNewProduct(retired));

            var dao = new ProductDAO();
            // Only Widget and Gadget count; Old is skipped.
            Assert.Equal(2, dao.GetAllProduct(null).Count);
            // Filtering by user 1 leaves only Widget, because Old is deleted.
            Assert.Equal(widget.ID, Assert.Single(dao.GetAllProduct(1)).ID);
            Assert.Null(dao.GetAllProduct(3));
            // GetTop1Product(2) returns Gadget, the one product assigned to user 2.
            Assert.Equal(gadget.ID, dao.GetTop1Product(2).ID);
            Assert.Equal("Gadget", dao.GetProductByID(gadget.ID).PRODUCT_NAME);

            widget.UNIT_PRICE = 12.5;
            Assert.Equal(1, new ProductDAO().UpdateProduct(widget));
            Assert.Equal(-1, new ProductDAO().UpdateProduct(new PRODUCT { ID = 99 }));
            Assert.Equal(12.5, new ProductDAO().GetProductByID(widget.ID).UNIT_PRICE);

            // After delete, ID lookup gives null and only Gadget is listed.
            Assert.Equal(1, new ProductDAO().DeleteProduct(widget.ID));
            Assert.Null(new ProductDAO().GetProductByID(widget.ID));
            Assert.Equal(gadget.ID, Assert.Single(new ProductDAO().GetAllProduct(null)).ID);
        }

        [Fact]
        public void ProductLookupsAndSuppliers()
        {
            var dao = new ProductDAO();
            Assert.Null(dao.GetProductManufacturer());
            // Seed inserts lookup rows directly, bypassing the DAO.
            Seed(new PRODUCT_USAGE_UNIT { USAGE_UNIT_NAME = "Box" }, new PRODUCT_USAGE_UNIT { USAGE_UNIT_NAME = "Each" },
                new PRODUCT_CATEGORY { CATEGORY_NAME = "Tools" }, new PRODUCT_CATEGORY { CATEGORY_NAME = "Parts" });
            Assert.Equal(1, dao.AddNewSupplier(new PRODUCT_MANUFACTURER { MANUFACTURER_NAME = "Acme" }));
            Assert.Equal(1, dao.AddNewSupplier(new PRODUCT_MANUFACTURER { MANUFACTURER_NAME = "Globex" }));

            var fresh = new ProductDAO();
            // Lookup lists keep insertion order: Tools before Parts.
            Assert.Equal(new[] { "Box", "Each" }, fresh.GetProductUsageUnit().ConvertAll(u => u.USAGE_UNIT_NAME));
            Assert.Equal(new[] { "Tools", "Parts" }, fresh.GetProductCategory().ConvertAll(c => c.CATEGORY_NAME));
            Assert.Equal(new[] { "Acme", "Globex" }, fresh.GetProductManufacturer().ConvertAll(m => m.MANUFACTURER_NAME));
        }

        [Fact]
        public void ProductSearch()
        {
            USER owner = AddUser("owner");
            var unit = new PRODUCT_USAGE_UNIT { USAGE_UNIT_NAME = "Box" };
            var maker = new PRODUCT_MANUFACTURER { MANUFACTURER_NAME = "Acme" };
            Seed(unit, maker);
            var widget = new PRODUCT { PRODUCT_NAME = "Blue Widget", PART_NUMBER = "W-1", UNIT_PRICE = 25, USAGE_UNIT_ID = unit.ID, MANUFACTURER_ID = maker.ID, ASSIGN_TO = owner.ID, DATE_ENTERED = Now, DATE_MODIFIED = Now };
            Assert.Equal(1, new ProductDAO().AddNewProduct(widget));
            AddProduct("Red Widget", 3, owner.ID);
            // Late Widget is entered a day after Now and has no unit, manufacturer or owner.
            var late = new PRODUCT { PRODUCT_NAME = "Late Widget", DATE_ENTERED = Now.AddDays(1), DATE_MODIFIED = Now };
            Assert.Equal(1, new ProductDAO().AddNewProduct(late));

            var dao = new ProductDAO();
            DateTime from = Now.Date, to = Now.Date.AddDays(1);
            // "widget" matches all three names regardless of case, but Late Widget falls outside
            // the today-to-tomorrow window, leaving 2.
            Assert.Equal(2, dao.GetProductByCondition(from, to, "widget", "", null, null).Count);
            // Widening the window by a day takes in Late Widget.
            Assert.Equal(3, dao.GetProductByCondition(from, to.AddDays(1), "", "", null, null).Count);
            // Null dates turn off the date check.
            Assert.Equal(3, dao.GetProductByCondition(null, null, "", "", null, null).Count);
            // Name and part number match as case-insensitive substrings: "BLUE" and "w-".
            Assert.Equal(widget.ID, Assert.Single(dao.GetProductByCondition(from, to, "BLUE", "w-", null, owner.ID)).ID);
            // A price of 25 matches only Blue Widget; Red Widget is priced at 3.
            Assert.Equal(widget.ID, Assert.Single(dao.GetProductByCondition(from, to, "", "", 25, owner.ID)).ID);
            // A user with no products gives null.
            Assert.Null(dao.GetProductByCondition(from, to, "", "", null, owner.ID + 1));
            Assert.Null(dao.GetProductByCondition(to, to.AddDays(1), "red", "", null, null));

            // Detail resolves the manufacturer, unit and owner IDs into names, with the owner
            // shown as "Sur owner".
            PRODUCT_DETAIL detail = dao.GetProductDetailByID(widget.ID);
            Assert.Equal("Acme", detail.MANUFACTURER_NAME);
            Assert.Equal("Box", detail.USAGE_UNIT_NAME);
            Assert.Equal("Sur owner", detail.ASSIGN_TO);
            // A product with no linked rows still yields a detail, with QTY_IN_STOCK 0.
            Assert.Equal(0, dao.GetProductDetailByID(late.ID).QTY_IN_STOCK);
            Assert.Null(dao.GetProductDetailByID(99));
        }
    }
}
