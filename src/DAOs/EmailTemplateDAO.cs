/*
 * Stores and reads e-mail templates through an Entity Framework context whose text columns hold a
 * percent-encoded form of spaces, ?, &, = and blank-line breaks. Writes encode the four text
 * fields of the passed entity in place before saving, while the list and search methods decode
 * each row they load, and lookup by ID returns the row's text as stored. Reads use AsNoTracking,
 * so decoding loaded rows in place never marks them for saving. Failures are swallowed: reads
 * return null and writes return -1.
 */
using CRM.DataAccess.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Security.Cryptography;
using System.Data;

namespace CRM.DataAccess.DAOs
{
    public class EmailTemplateDAO : DbContext
    {
        /// <summary>
        /// Takes its connection from the configuration entry named Entities.
        /// </summary>
        public EmailTemplateDAO()
            : base("name=Entities")
        {
        }

        public virtual DbSet<EMAIL_TEMPLATE> EMAIL_TEMPLATES { get; set; }

        private string convertMailToStringToString(string str)
        {
            // Reverses the encoding below, e.g. "Hi%20there%3F" becomes "Hi there?" and "%0D%0A"
            // becomes the blank-line pair "\n\n"; a single "\n" is left as it is.
            return str.Replace("%20", " ").Replace("%3F", "?").Replace("%26", "&").Replace("%3D", "=").Replace("%0D%0A", "\n\n");
        }

        private string convertStringToMailToString(string str)
        {
            // Only the pair "\n\n" is encoded, so "a\n\nb" becomes "a%0D%0Ab" while a lone newline
            // stays raw. A null string throws here, which the callers' catch blocks turn into
            // their failure value.
            return str.Replace(" ", "%20").Replace("?", "%3F").Replace( "&", "%26").Replace("=", "%3D").Replace("\n\n", "%0D%0A");
        }

       /// <summary>
       /// Changes the passed entity itself, so after an add or update the caller's object holds the
       /// encoded text.
       /// </summary>
       private EMAIL_TEMPLATE convertEmailTemplateStringToEmailToString(EMAIL_TEMPLATE e)
        {
            e.DESCRIPTION = convertStringToMailToString(e.DESCRIPTION);
            e.MESSAGE = convertStringToMailToString(e.MESSAGE);
            e.SUBJECT = convertStringToMailToString(e.SUBJECT);
            e.TEMPLATE_NAME = convertStringToMailToString(e.TEMPLATE_NAME);
            return e;
        }

        private EMAIL_TEMPLATE convertEmailToStringToEmailTemplateString(EMAIL_TEMPLATE e)
        {
            e.DESCRIPTION = convertMailToStringToString(e.DESCRIPTION);
            e.MESSAGE = convertMailToStringToString(e.MESSAGE);
            e.SUBJECT = convertMailToStringToString(e.SUBJECT);
            e.TEMPLATE_NAME =convertMailToStringToString(e.TEMPLATE_NAME);
            return e;
        }
        public EMAIL_TEMPLATE GetEmailTemplateByID(long ID)
        {
            try
            {
                // Gives null when no row has this ID or the query fails; unlike the list methods,
                // the text comes back encoded, as stored.
                return EMAIL_TEMPLATES.Where(c => c.ID == ID).AsNoTracking().FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        public List<EMAIL_TEMPLATE> GetEmailTemplateByCondition(string templateName, string subject, string description)
        {
            IQueryable<EMAIL_TEMPLATE> getEmailTemplateByCondition;
            List<EMAIL_TEMPLATE> ListEmailTemplate;
            try
            {
                // An empty term skips its filter. Terms are encoded as the stored text is, so a
                // term with a space matches a stored "%20".
                templateName = convertStringToMailToString(templateName);
                subject = convertStringToMailToString(subject);
                description = convertStringToMailToString(description);
                // ToUpper on both sides makes Contains ignore case, e.g. the term "welcome"
                // matches a stored "Welcome%20Mail". A null term makes the encoding above throw,
                // so the method returns null.
                getEmailTemplateByCondition = EMAIL_TEMPLATES.Where(c =>
                    ((templateName != "") ? c.TEMPLATE_NAME.ToUpper().Contains(templateName.ToUpper()) : true) &&
                    ((subject != "") ? c.SUBJECT.ToUpper().Contains(subject.ToUpper()) : true) &&
                    ((description != "") ? c.DESCRIPTION.ToUpper().Contains(description.ToUpper()) : true)
                );
                ListEmailTemplate = getEmailTemplateByCondition.AsNoTracking().ToList();
                // No match gives null rather than an empty list, the same value an exception
                // gives.
                if (ListEmailTemplate.Count> 0)
                {
                    for (int i = 0; i < ListEmailTemplate.Count; i++)
                        ListEmailTemplate[i] = convertEmailToStringToEmailTemplateString(ListEmailTemplate[i]);
                    return ListEmailTemplate;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        public List<EMAIL_TEMPLATE> ListAll()
        {
            IQueryable<EMAIL_TEMPLATE> getemailTemplate;
            List<EMAIL_TEMPLATE> ListEmailTemplate;
            try
            {
                   getemailTemplate = EMAIL_TEMPLATES.Select(c=>c).AsNoTracking();
                    ListEmailTemplate = getemailTemplate.ToList();
                // An empty table gives null, not an empty list.
                if (ListEmailTemplate.Count > 0)
                {
                    for (int i = 0; i < ListEmailTemplate.Count; i++)
                        ListEmailTemplate[i] = convertEmailToStringToEmailTemplateString(ListEmailTemplate[i]);
                    return ListEmailTemplate; 
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        public Int32 addNewEmailTemplate(EMAIL_TEMPLATE email)
        {
            try
            {
                email = convertEmailTemplateStringToEmailToString(email);
                // Add tracks the same encoded object, and SaveChanges writes it; a failed save
                // gives -1.
                EMAIL_TEMPLATES.Add(email);
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

        public Int32 UpdateEmailTemplate(EMAIL_TEMPLATE email)
        {
            try
            {
                email = convertEmailTemplateStringToEmailToString(email);
                // Find checks the entities this context already tracks before querying the
                // database.
                var emailTemplate = EMAIL_TEMPLATES.Find(email.ID);
                if( emailTemplate!= null )
                {
                    // Copies the encoded values onto the tracked row so SaveChanges writes them to
                    // that row.
                    Entry(emailTemplate).CurrentValues.SetValues(email);
                    SaveChanges();
                    return 1;
                }
                // A missing ID gives -1, the same value as a failure.
                return -1;
            }
            catch
            {
                return -1;
            }
        }

        public Int32 DeleteEmailTemplate(long emailID)
        {
            try
            {
                // Removes each row matching the ID; when none match, nothing is deleted and 1 is
                // still returned.
                EMAIL_TEMPLATES.RemoveRange(EMAIL_TEMPLATES.Where(x => x.ID == emailID));
                SaveChanges();
                return 1;
            }
            catch
            {
                return -1;
            }
        }

    }
}
