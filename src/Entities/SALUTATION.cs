/*
 * Maps rows of the SALUTATION table: a long ID and a name capped at 50 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    [Table("SALUTATION")]
    public class SALUTATION
    {
        public long ID { get; set; }

        [StringLength(50)]
        public string SALUTATION_NAME { get; set; }
       
    }
}
