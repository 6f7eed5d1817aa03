/*
 * Maps a row for Entity Framework that ties an ITEM_ID and a PRODUCT_ID to optional balance,
 * quantity, price, discount and GST figures. The class only stores these values and computes none
 * of them.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class ITEM_DETAIL
    {
        public long ID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset ITEM_ID or PRODUCT_ID is stored as zero.
        /// </summary>
        public long ITEM_ID { get; set; }
        public long PRODUCT_ID { get; set; }
        public Nullable<double> CURRENT_BALANCE { get; set; }
        public Nullable<double> QUANTITY { get; set; }
        public Nullable<double> PRICE { get; set; }
        public Nullable<double> DISCOUNT_PRICE { get; set; }
        public Nullable<double> DISCOUNT_PERCENT { get; set; }
        public Nullable<double> GST { get; set; }
        public Nullable<double> UNIT_PRICE { get; set; }
    }
}
