/*
 * Holds one currency row with a display name, symbol, ISO 4217 code and conversion rate, plus a
 * soft-delete flag and audit fields. The Table attribute maps the class to CURRENCIES.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    [Table("CURRENCIES")]
    public class CURRENCy
    {
        public long ID { get; set; }
        public bool DELETED { get; set; }
        public Nullable<long> CREATED_BY { get; set; }
        public System.DateTime DATE_ENTERED { get; set; }
        public Nullable<long> MODIFIED_USER_ID { get; set; }
        public System.DateTime DATE_MODIFIED { get; set; }
        public Nullable<System.DateTime> DATE_MODIFIED_UTC { get; set; }
        [Required]
        [StringLength(36)]
        public string NAME { get; set; }
        [Required]
        [StringLength(36)]
        public string SYMBOL { get; set; }
        /// <summary>
        /// Capped at three characters to fit an alphabetic ISO 4217 code; Required rejects null
        /// and, under default validation, an empty string.
        /// </summary>
        [Required]
        [StringLength(3)]
        public string ISO4217 { get; set; }
        public double CONVERSION_RATE { get; set; }
        [StringLength(25)]
        public string STATUS { get; set; }
    }
}
