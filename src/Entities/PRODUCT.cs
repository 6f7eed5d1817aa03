/*
 * Entity Framework maps this class to the PRODUCTS table through its Table attribute, and each
 * instance is one product row. Text columns carry StringLength limits that EF uses both to
 * validate before saving and to size columns when it builds the schema. Most numeric, date and
 * flag columns are nullable, so null stays distinct from zero or false. Only the key, DELETED and
 * the two timestamps are not nullable.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("PRODUCTS")]
    public partial class PRODUCT
    {
        /// <summary>
        /// Named ID with no Key attribute, so EF treats it as the key by convention and, being a
        /// long, as store-generated.
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance saves false unless this is set.
        /// </summary>
        public bool DELETED { get; set; }
        public Nullable<long> CREATED_BY { get; set; }
        /// <summary>
        /// Non-nullable: if left unset, default(DateTime) is saved, and the same holds for
        /// DATE_MODIFIED.
        /// </summary>
        public System.DateTime DATE_ENTERED { get; set; }
        public Nullable<long> MODIFIED_USER_ID { get; set; }
        public System.DateTime DATE_MODIFIED { get; set; }
        [StringLength(250)]
        public string PRODUCT_NAME { get; set; }
        [StringLength(1000)]
        public string DESCRIPTION { get; set; }
        public Nullable<bool> PRODUCT_ACTIVE { get; set; }
        [StringLength(50)]
        public string PART_NUMBER { get; set; }
        public Nullable<System.DateTime> SALES_START_DATE { get; set; }
        public Nullable<long> MANUFACTURER_ID { get; set; }
        [StringLength(250)]
        public string PRODUCT_CATEGORY { get; set; }
        public Nullable<System.DateTime> SUPPORT_START_DATE { get; set; }
        public Nullable<System.DateTime> SALES_END_DATE { get; set; }
        public Nullable<System.DateTime> SUPPORT_EXPIRY_DATE { get; set; }
        public Nullable<long> VENDOR_ID { get; set; }
        [StringLength(250)]
        public string WEBSITE { get; set; }
        [StringLength(50)]
        public string VENDOR_PARTNO { get; set; }
        [StringLength(50)]
        public string MFR_PARTNO { get; set; }
        [StringLength(150)]
        public string PRODUCT_SHEET { get; set; }
        [StringLength(50)]
        public string SERIAL_NO { get; set; }
        public Nullable<double> UNIT_PRICE { get; set; }
        public Nullable<double> DISCOUNT_PRICE { get; set; }
        public Nullable<double> COMMISSION_RATE { get; set; }
        public Nullable<double> GST_PERCENT { get; set; }
        public Nullable<double> SALES_PERCENT { get; set; }
        public Nullable<double> SERVICE_PERCENT { get; set; }
        public Nullable<long> USAGE_UNIT_ID { get; set; }
        public Nullable<double> QTY_OUT_STOCK { get; set; }
        public Nullable<double> BALANCE { get; set; }
        public Nullable<double> QTY_IN_STOCK { get; set; }
        public Nullable<double> REORDER_LEVEL { get; set; }
        public Nullable<long> ASSIGN_TO { get; set; }
        public Nullable<double> QTY_IN_DEMAND { get; set; }
        /// <summary>
        /// PICTURE and IMAGE have no StringLength, so EF maps them to unbounded columns by
        /// convention.
        /// </summary>
        public byte[] PICTURE { get; set; }
        public string IMAGE { get; set; }
    }
}
