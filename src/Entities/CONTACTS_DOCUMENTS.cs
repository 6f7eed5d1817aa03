using System;

namespace CRM.DataAccess.Entities
{
    /// <summary>
    /// Link row tying one contact to a document revision.
    /// </summary>
    public class CONTACTS_DOCUMENTS
    {
        public Guid ID { get; set; }
    }
}
