/*
 * Maps a usage unit as a long ID and a name of at most 50 characters.
 */
using System.ComponentModel.DataAnnotations;


namespace CRM.DataAccess.Entities
{
    public class PRODUCT_USAGE_UNIT
    {
        public PRODUCT_USAGE_UNIT()
        {
        }
        public long ID { get; set; }
        [StringLength(50)]
        public string USAGE_UNIT_NAME { get; set; }
    }
}
