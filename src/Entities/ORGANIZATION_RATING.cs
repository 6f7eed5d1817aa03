/*
 * Lookup row that pairs an ID, the primary key by convention, with a rating name of at most 50
 * characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class ORGANIZATION_RATING
    {
        public long ID { get; set; }
        [StringLength(50)]
        public string ORGANIZATION_RATING_NAME { get; set; }
    }
}
