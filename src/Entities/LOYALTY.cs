/*
 * Maps a row of the LOYALTY table for Entity Framework. Each row is a coded, named entry with an
 * assignee, points and exchange-rate values, and creation and change dates, and every field except
 * the id is optional.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("LOYALTY")]
    public partial class LOYALTY
    {
        public long ID { get; set; }
        [StringLength(50)]
        public string CODE { get; set; }
        [StringLength(500)]
        public string NAME { get; set; }
        [StringLength(1000)]
        public string DESCRIPTION { get; set; }
        public Nullable<System.DateTime> DATE_CREATED { get; set; }
        public Nullable<long> ASSIGN_TO_ID { get; set; }
        /// <summary>
        /// Points and rate are nullable doubles, so an unset value reads as null, not zero.
        /// </summary>
        public Nullable<double> POINTS_TO_AWARD { get; set; }
        [StringLength(250)]
        public string ASSIGN_TO_NAME { get; set; }
        public Nullable<double> EXCHANGE_RATE { get; set; }
        public Nullable<System.DateTime> DATE_MODIFIED { get; set; }
    }
}
