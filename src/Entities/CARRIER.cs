/*
 * Maps rows of the CARRIER table to an ID and a name capped at 50 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    [Table("CARRIER")]
    public class CARRIER
    {
        public long ID { get; set; }
        [StringLength(50)]
        public string CARRIER_NAME { get; set; }
    }
}
