/*
 * Stores a named description text with its creation time; the name is required and limited to 150
 * characters, and the text is unbounded.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace CRM.DataAccess.Entities
{
    public class DESCRIPTION_DETAILS
    {
        public long ID { get; set; }
        [Required]
        [StringLength(150)]
        public string DESCRIPTION_NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public System.DateTime DATE_CREATED { get; set; }
    }
}
