/*
 * Defines a reusable email template with a name, subject, optional description and message body,
 * all validated to fixed maximum lengths.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class EMAIL_TEMPLATE
    {
        public long ID { get; set; }
        [Required]
        [StringLength(250)]
        public string TEMPLATE_NAME { get; set; }
        [Required]
        [StringLength(250)]
        public string SUBJECT { get; set; }
        [StringLength(1000)]
        public string DESCRIPTION { get; set; }
        /// <summary>
        /// The message is required but capped at 1000 characters.
        /// </summary>
        [Required]
        [StringLength(1000)]
        public string MESSAGE { get; set; }
    }
}
