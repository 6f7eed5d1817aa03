/*
 * Maps a product line within an item for Entity Framework, with optional numeric tax, price,
 * quantity, discount and balance values that stay null when not set.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ITEM_DETAILS
    {
        /// <summary>
        /// The three Key properties form one composite primary key, and Column Order fixes their
        /// sequence in it: detail id, then item id, then product id. DatabaseGeneratedOption.None
        /// means the database generates none of them, so the code must set every part before
        /// saving.
        /// </summary>
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public long ITEM_DETAIL_ID { get; set; }
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public long ITEM_ID { get; set; }
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public long PRODUCT_ID { get; set; }
        [StringLength(250)]
        public string PRODUCT_NAME { get; set; }
        [StringLength(1000)]
        public string DESCRIPTION { get; set; }
        public Nullable<double> GST_PERCENT { get; set; }
        public Nullable<double> UNIT_PRICE { get; set; }
        public Nullable<double> QUANTITY { get; set; }
        public Nullable<double> DISCOUNT_PRICE { get; set; }
        public Nullable<double> DISCOUNT_PERCENT { get; set; }
        public Nullable<double> PRICE { get; set; }
        public string IMAGE { get; set; }
        public Nullable<double> BALANCE { get; set; }
        public Nullable<double> CURRENT_BALANCE { get; set; }
        [StringLength(50)]
        public string USAGE_UNIT_NAME { get; set; }
    }
}
