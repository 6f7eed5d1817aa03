/*
 * Maps a row of the ITEMS table, keyed by ID through EF naming convention, with an optional total
 * price and optional creation and modification times.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("ITEMS")]
    public class ITEM
    {
        public long ID { get; set; }
        public Nullable<System.DateTime> DATE_CREATED { get; set; }
        public Nullable<double> TOTAL_PRICE { get; set; }
        public Nullable<System.DateTime> DATE_MODIFIED { get; set; }
    }
}
