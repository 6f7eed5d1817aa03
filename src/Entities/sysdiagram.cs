/*
 * Maps a stored diagram: a required name of up to 128 characters, a principal ID, an optional
 * version and a binary definition.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CRM.DataAccess.Entities
{
    public class sysdiagram
    {
                [Required]
        [StringLength(128)]
        public string name { get; set; }

        public int principal_id { get; set; }

        /// <summary>
        /// Key is needed because no property matches the ID naming convention.
        /// </summary>
        [Key]
        public int diagram_id { get; set; }

        public Nullable<int> version { get; set; }
        public byte[] definition { get; set; }
       
    }
}
