/*
 * Entity row keyed by process order ID, holding two nullable flags and a NO_REASON text of up to
 * 1000 characters.
 */
namespace CRM.DataAccess.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class PAYMENT_COLLECTIONS
    {
        /// <summary>
        /// The database does not generate this key, so callers must set it before saving.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long PROCESS_ORDER_ID { get; set; }
        public Nullable<bool> PAYMENT_COLLECTION { get; set; }
        [StringLength(1000)]
        public string NO_REASON { get; set; }
        public Nullable<bool> IS_CLOSE_CASE { get; set; }
    }
}
