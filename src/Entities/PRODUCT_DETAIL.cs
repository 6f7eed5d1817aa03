/*
 * Entity row describing a product with names in place of some of PRODUCT's IDs: MANUFACTURER_NAME,
 * USAGE_UNIT_NAME, and a text ASSIGN_TO beside ASSIGN_TO_ID. Its key is composite, made of twelve
 * properties whose Column Order values 0 to 11 fix their sequence, which EF6 requires for
 * composite keys declared by attributes. Lookups with Find must pass all twelve values in that
 * order.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class PRODUCT_DETAIL
    {
        /// <summary>
        /// The database does not generate ID, and ID alone does not identify a row: two instances
        /// that share an ID but differ in any other key value are tracked as separate entities.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }
        [StringLength(250)]
        public string PRODUCT_NAME { get; set; }
        [StringLength(1000)]
        public string DESCRIPTION { get; set; }
        public Nullable<bool> PRODUCT_ACTIVE { get; set; }
        [StringLength(50)]
        public string PART_NUMBER { get; set; }
        public Nullable<System.DateTime> SALES_START_DATE { get; set; }
        [StringLength(500)]
        public string MANUFACTURER_NAME { get; set; }
        [StringLength(50)]
        public string USAGE_UNIT_NAME { get; set; }
        [StringLength(250)]
        public string PRODUCT_CATEGORY { get; set; }
        public Nullable<System.DateTime> SUPPORT_START_DATE { get; set; }
        public Nullable<System.DateTime> SALES_END_DATE { get; set; }
        public Nullable<System.DateTime> SUPPORT_EXPIRY_DATE { get; set; }
        [StringLength(250)]
        public string WEBSITE { get; set; }
        [StringLength(50)]
        public string SERIAL_NO { get; set; }
        /// <summary>
        /// EF rejects changes to key values on a tracked entity, so these prices, rates and
        /// quantities can't be edited in place and must be non-null whenever a row is saved.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public double UNIT_PRICE { get; set; }
        [Column(Order = 2)]
        [Key]
        public double DISCOUNT_PRICE { get; set; }
        [Key]
        [Column(Order = 3)]
        public double COMMISSION_RATE { get; set; }
        [Key]
        [Column(Order = 4)]
        public double GST_PERCENT { get; set; }
        [Key]
        [Column(Order = 5)]
        public double SALES_PERCENT { get; set; }
        [Key]
        [Column(Order = 6)]
        public double SERVICE_PERCENT { get; set; }
        [Key]
        [Column(Order = 7)]
        public double QTY_OUT_STOCK { get; set; }
        [Column(Order = 8)]
        [Key]
        public double QTY_IN_STOCK { get; set; }
        [Column(Order = 9)]
        [Key]
        public double REORDER_LEVEL { get; set; }
        [Key]
        [Column(Order = 10)]
        public double QTY_IN_DEMAND { get; set; }
        public byte[] PICTURE { get; set; }
        [StringLength(301)]
        public string ASSIGN_TO { get; set; }
        public Nullable<long> ASSIGN_TO_ID { get; set; }
        [Key]
        [Column(Order = 11)]
        public System.DateTime DATE_ENTERED { get; set; }
        public string IMAGE { get; set; }
        /// <summary>
        /// Unlike the other quantities, BALANCE is nullable and not part of the key.
        /// </summary>
        public Nullable<double> BALANCE { get; set; }
    }
}
