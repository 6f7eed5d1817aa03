/*
 * Entity row pairing a long ID key with a name capped at 50 characters.
 */
namespace CRM.DataAccess.Entities
{
    using System.ComponentModel.DataAnnotations;
    
    public partial class ORGANIZATION_TYPE
    {
        public long ID { get; set; }
        [StringLength(50)]
        public string ORGANIZATION_TYPE_NAME { get; set; }
    }
}
