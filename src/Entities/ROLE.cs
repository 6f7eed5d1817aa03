/*
 * Maps a role to the ROLES table with a required name, active and manager flags, and optional text
 * fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    [Table("ROLES")]
    public class ROLE
    {
        public ROLE()
        {
        }
        public long ID { get; set; }
        [Required]
        [StringLength(200)]
        public string ROLE_NAME { get; set; }
        /// <summary>
        /// ACTIVE and IS_MANAGER are non-nullable, so an unset role is inactive and not a manager.
        /// </summary>
        public bool ACTIVE { get; set; }
        [StringLength(50)]
        public string ROLE_ID { get; set; }
        [StringLength(200)]
        public string DESCRIPTION { get; set; }
        public bool IS_MANAGER { get; set; }
    }
}
