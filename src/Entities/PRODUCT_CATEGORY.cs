namespace CRM.DataAccess.Entities
{
    using System.ComponentModel.DataAnnotations;
    
    public partial class PRODUCT_CATEGORY
    {
        /// <summary>
        /// ID is picked up as the key by naming convention.
        /// </summary>
        public long ID { get; set; }
        [StringLength(150)]
        public string CATEGORY_NAME { get; set; }
    }
}
