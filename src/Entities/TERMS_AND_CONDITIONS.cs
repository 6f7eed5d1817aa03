/*
 * Holds a named terms entry: NAME is required and capped at 200 characters, DESCRIPTION has no
 * length cap, and DATE_CREATED records when it was made.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class TERMS_AND_CONDITIONS
    {
        public long ID { get; set; }

        [Required]
        [StringLength(200)]
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public DateTime DATE_CREATED { get; set; }
       
    }
}
