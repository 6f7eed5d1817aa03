/*
 * Maps a quote stage as a long ID and a name of at most 50 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace CRM.DataAccess.Entities
{
    public class QUOTE_STAGE
    {
        public QUOTE_STAGE()
        {
        }
        public long ID { get; set; }
        [StringLength(50)]
        public string QUOTE_STAGE_NAME { get; set; }
    }
}
