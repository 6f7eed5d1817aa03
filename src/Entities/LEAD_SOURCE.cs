/*
 * Maps a named lead source, whose name is required and limited to 50 characters.
 */
namespace CRM.DataAccess.Entities
{
    using System.ComponentModel.DataAnnotations;
    
    public partial class LEAD_SOURCE
    {
        public long ID { get; set; }
        [StringLength(50)]
        [Required]
        public string LEAD_SOURCE_NAME { get; set; }
    }
}
