/*
 * Entity Framework entity mapped to the LANGUAGES table, with one row per language holding audit
 * columns, an active flag and name columns whose length limits set both the column size and the
 * validation rules.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace CRM.DataAccess.Entities
{
    [Table("LANGUAGES")]
    public class LANGUAGE
    {
        public Guid ID { get; set; }

        public bool DELETED { get; set; }

        public Guid? CREATED_BY { get; set; }

        public DateTime DATE_ENTERED { get; set; }

        public Guid? MODIFIED_USER_ID { get; set; }

        public DateTime DATE_MODIFIED { get; set; }

        public DateTime? DATE_MODIFIED_UTC { get; set; }

        /// <summary>
        /// Required and StringLength(10) together make a null, empty or 11-character NAME fail
        /// validation on save.
        /// </summary>
        [Required]
        [StringLength(10)]
        public string NAME { get; set; }

        public int LCID { get; set; }

        public bool ACTIVE { get; set; }

        [StringLength(80)]
        public string NATIVE_NAME { get; set; }

        [StringLength(80)]
        public string DISPLAY_NAME { get; set; }
    }
}
