/*
 * Records for a quotation issue whether a deposit was collected and invoiced, with the amount and
 * free-text reasons when not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class DEPOSIT_COLLECTIONS
    {
        /// <summary>
        /// The key is supplied by the caller rather than generated, so at most one row exists per
        /// quotation issue id.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public long QUOTATION_ISSUE_ID { get; set; }
        public Nullable<bool> DEPOSIT_COLLECTED { get; set; }
        [StringLength(1000)]
        public string NO_REASON { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<bool> DEPOSIT_INVOICE_ISSUE { get; set; }
        [StringLength(1000)]
        public string NO_DEPOSIT_INVOICE_ISSUE_REASON { get; set; }
    }
}
