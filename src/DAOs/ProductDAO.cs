/*
 * Exposes the product, product detail, category, manufacturer, usage unit and user tables as an
 * Entity Framework context, and wraps reads and writes on them in methods that turn most failures
 * into return values. Readers build a LINQ query, materialize it with ToList, and return null both
 * for an empty result and for any exception, so callers cannot tell "nothing found" from "query
 * failed". Writers stage a change on a DbSet and call SaveChanges at once, returning 1 on success
 * and -1 on a caught failure. Entities returned by the getters stay tracked by this instance,
 * which the update path relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using CRM.DataAccess.Entities;

namespace CRM.DataAccess.DAOs
{
    public class ProductDAO : DbContext
    {

        /// <summary>
        /// These backing fields are filled through the public setters below when the DbContext base
        /// constructor discovers the DbSet properties.
        /// </summary>
        private DbSet<PRODUCT> _products;
        private DbSet<PRODUCT_DETAIL> _productDetail; 
        private DbSet<PRODUCT_CATEGORY> _productCategorys;
        private DbSet<PRODUCT_MANUFACTURER> _productManufacturers;
        private DbSet<PRODUCT_USAGE_UNIT> _productUsageUnits;

        private DbSet<USER> _users;

        /// <summary>
        /// Uses the connection string named Entities from the application configuration file.
        /// </summary>
        public ProductDAO() : base("name=Entities")
        {
        }

        public DbSet<PRODUCT> PRODUCTS { get => _products; set => _products = value; }

        public DbSet<PRODUCT_DETAIL> PRODUCT_DETAIL { get => _productDetail; set => _productDetail = value; }

        public DbSet<PRODUCT_CATEGORY> PRODUCT_CATEGORY { get => _productCategorys; set => _productCategorys = value; }

        public DbSet<PRODUCT_MANUFACTURER> PRODUCT_MANUFACTURER { get => _productManufacturers; set => _productManufacturers = value; }

        public DbSet<PRODUCT_USAGE_UNIT> PRODUCT_USAGE_UNIT { get => _productUsageUnits; set => _productUsageUnits = value; }

        public DbSet<USER> USERS { get => _users; set => _users = value; }

        public List<PRODUCT> GetAllProduct(long? assignedToID)
        {
            try
            {
                // A null assignedToID compares ASSIGN_TO with itself, so only the DELETED flag
                // filters; a value such as 7 keeps undeleted rows whose ASSIGN_TO is 7.
                var query = this.PRODUCTS.Where(p => p.DELETED == false && p.ASSIGN_TO == (assignedToID == null ? p.ASSIGN_TO : assignedToID));
                List<PRODUCT> listResult = query.ToList();

                // An empty list is returned as null, the same value the catch produces.
                if (listResult.Count() > 0) return listResult;
                return null;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public PRODUCT GetTop1Product(long? assignedToID)
        {
            try
            {
                // Applies the same filter as GetAllProduct but returns only the first match, or
                // null; with no OrderBy, the database decides which row comes first.
                return this.PRODUCTS.Where(p => p.DELETED == false && p.ASSIGN_TO == (assignedToID == null ? p.ASSIGN_TO : assignedToID)).FirstOrDefault();
            }

            catch (Exception)
            {
                return null;
            }
        }

        public List<PRODUCT_USAGE_UNIT> GetProductUsageUnit()
        {
            try
            {
                // Select(p => p) returns every usage unit unfiltered; an empty table gives null
                // rather than an empty list.
                var query = this.PRODUCT_USAGE_UNIT.Select(p => p);

                List<PRODUCT_USAGE_UNIT> listResult = query.ToList();

                if (listResult.Count > 0) return listResult;
                return null;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public List<PRODUCT_CATEGORY> GetProductCategory()
        {
            try
            {
                // Returns all categories unfiltered, with the same empty-to-null rule.
                var query = this.PRODUCT_CATEGORY.Select(p => p);
                List<PRODUCT_CATEGORY> listResult = query.ToList();

                if (listResult.Count > 0) return listResult;
                return null;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public List<PRODUCT_MANUFACTURER> GetProductManufacturer()
        {
            try
            {
                // Returns all manufacturers unfiltered, with the same empty-to-null rule.
                var query = this.PRODUCT_MANUFACTURER.Select(p => p);
                List<PRODUCT_MANUFACTURER> listResult = query.ToList();

                if (listResult.Count > 0) return listResult;
                return null;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public PRODUCT GetProductByID(long id)
        {
            try
            {
                var query = this.PRODUCTS.Where(p => p.ID == id);
                // ToList returns a list that may be empty; with no match, reading index 0 throws
                // and the catch returns null, and with several matches only the first is returned.
                List<PRODUCT> listResult = query.ToList();
                if (listResult != null) return listResult[0];
                return null;

            }
            catch (Exception)
            {
                return null;
            }
        }

        public PRODUCT_DETAIL GetProductDetailByID(long id)
        {
            try
            {
                // Uses the same lookup pattern as GetProductByID, against PRODUCT_DETAIL by its
                // own ID.
                var query = this.PRODUCT_DETAIL.Where(p => p.ID == id);
                List<PRODUCT_DETAIL> listResult = query.ToList();
                if (listResult != null) return listResult[0];
                return null;

            }
            catch (Exception)
            {
                return null;
            }
        }

        public List<PRODUCT_DETAIL> GetProductByCondition(DateTime? dateFrom, DateTime? dateTo,
            string productName,string partNumber,double? unitPrice, long? assignTo)
        {
            try
            {
                // An empty productName or partNumber skips that filter; otherwise matching is a
                // case-insensitive substring test. A null assignTo or unitPrice compares the
                // column with itself, so that condition keeps every row. The date window includes
                // dateFrom and excludes dateTo; a null bound leaves that side open.
                var query = this.PRODUCT_DETAIL.Where(p => p.ASSIGN_TO_ID == (assignTo == null ? p.ASSIGN_TO_ID : assignTo) &&
                                                     (productName != ""
                                                      ? p.PRODUCT_NAME.ToUpper().Contains(productName.ToUpper())
                                                      : true)
                                    && (partNumber != ""
                                                      ? p.PART_NUMBER.ToUpper().Contains(partNumber.ToUpper())
                                                      : true) && p.UNIT_PRICE == (unitPrice == null ? p.UNIT_PRICE : unitPrice) 
                                 && ((dateFrom == null || p.DATE_ENTERED >= dateFrom) && (dateTo == null || p.DATE_ENTERED < dateTo)));
                
                // ToList sends the whole filter to the database in one query; an empty result
                // becomes null.
                List<PRODUCT_DETAIL> listResult = query.ToList();
                if (listResult.Count > 0) return listResult;
                return null;
            }

            catch (Exception)
            {
                return null;
            }
        }

        public int DeleteProduct(long proID)
        {
            try
            {
                // Removes every row with that ID; when none exists, SaveChanges has nothing to
                // write and the method still returns 1.
                this.PRODUCTS.RemoveRange(PRODUCTS.Where(x => x.ID == proID));
                SaveChanges();

                return 1;
            }

            catch
            {
                return -1;
            }
        }

        public int AddNewProduct(PRODUCT product)
        {
            try
            {
                // Add marks the product, and any new related entities reachable from it, as Added;
                // if SaveChanges fails, they stay Added in this context, and a later save on the
                // same instance tries them again.
                PRODUCTS.Add(product);
                SaveChanges();
                return 1;
            }

            catch
            {
                return -1;
            }
        }

        public int UpdateProduct(PRODUCT pro)
        {
            try
            {
                // Find checks entities already tracked by this context before querying by key, so
                // a product loaded earlier through this instance is updated in place.
                PRODUCT productInDB = PRODUCTS.Find(pro.ID);
                if (productInDB != null)
                {
                    // SetValues copies each scalar property of pro onto the tracked entity by
                    // name, so fields left at their defaults in pro overwrite the stored values;
                    // navigation properties are not copied.
                    Entry(productInDB).CurrentValues.SetValues(pro);
                    SaveChanges();
                    return 1;
                }
                return -1;
            }

            catch (System.Data.Entity.Validation.DbEntityValidationException e)
            {
                // Only validation failures are caught: each property error is written to trace
                // output and -1 is returned, while any other exception reaches the caller. The
                // rejected values remain on the tracked entity.
                foreach (var eve in e.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        System.Diagnostics.Trace.TraceInformation("Property: {0} Error: {1}",
                                                ve.PropertyName, ve.ErrorMessage);
                    }
                }
                return -1;
            }
        }

        public int AddNewSupplier(PRODUCT_MANUFACTURER proM)
        {
            try
            {
                // Uses the same add-then-save pattern as AddNewProduct, for the manufacturer
                // table.
                PRODUCT_MANUFACTURER.Add(proM);
                SaveChanges();
                return 1;
            }

            catch
            {
                return -1;
            }
        }
    }
}
