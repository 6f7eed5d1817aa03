using System;

namespace CRM.DataAccess.Entities
{
    /// <summary>
    /// A stored document; its revisions and link rows point to it through DOCUMENT_ID.
    /// </summary>
    public class DOCUMENT
    {
        public Guid ID { get; set; }
    }
}
