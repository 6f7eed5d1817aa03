/*
 * Entity Framework mapping that pairs a status id key with a separate ID and a name of up to 50
 * characters.
 */
namespace CRM.DataAccess.Entities
{
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Spatial;
    
    public class CONTACT_STATUS
    {
        [Key]
        public long STATUS_ID { get; set; }
        public long ID { get; set; }
        [StringLength(50)]
        public string STATUS_NAME { get; set; }
    }
}
