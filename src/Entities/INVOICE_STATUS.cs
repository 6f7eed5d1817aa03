/*
 * Maps a status lookup row whose ID the caller assigns because the store never generates it, with
 * names capped at 50 characters.
 */
namespace CRM.DataAccess.Entities
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class INVOICE_STATUS
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }

        [StringLength(50)]

        public string STATUS_NAME { get; set; }
    }
}
