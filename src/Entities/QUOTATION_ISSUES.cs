/*
 * Stores quotation status flags and a rejection reason, one row per appointment.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace CRM.DataAccess.Entities
{
    public class QUOTATION_ISSUES
    {
        public QUOTATION_ISSUES()
        {
        }
        /// <summary>
        /// APPOINTMENT_ID is the key and is not generated by the database, so the caller must
        /// assign it before saving.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long APPOINTMENT_ID { get; set; }

        public bool? QUOTATION_ISSUE { get; set; }

        public bool? IS_PENDING { get; set; }

        public bool? IS_REJECTED { get; set; }

        [StringLength(1000)]
        public string REJECTED_REASON { get; set; }

        public bool? IS_CALL_BACK { get; set; }

        public bool? IS_APPOINTMENT { get; set; }
    }
}
