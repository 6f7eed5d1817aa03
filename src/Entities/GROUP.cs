/*
 * Maps the GROUPS table, where names and descriptions are capped at 10 characters and PARENT_ID
 * may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    [Table("GROUPS")]
    public class GROUP
    {
        public long ID { get; set; }

        [StringLength(10)]
        public string GROUP_NAME { get; set; }

        [StringLength(10)]
        public string DESCRIPTION { get; set; }

        public long? PARENT_ID { get; set; }
    }
}
