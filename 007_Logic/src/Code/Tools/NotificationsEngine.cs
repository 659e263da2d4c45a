/*
 * Sends email through a SOAP notifications web service whose client is configured at runtime from
 * application settings. SendEmail(EmailTemplate) builds the binding and endpoint, fills in
 * application-level fields and makes the call. The obsolete SendEmail(MailMessage) copies a
 * System.Net.Mail message into an EmailTemplate with the parse_field_* helpers, then hands it to
 * the first overload. No state is kept between calls; each send opens and disposes its own client.
 */
using System;
using System.Net.Mail;
using System.Configuration;

using SupplyTrack.WSNotificationsEngine;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using Brimelor.Shared.Tools;

namespace SupplyTrack.Tools
{
    public static class NotificationsEngine
    {
        /// <summary>
        /// Stored in NotificationType whenever the caller leaves it null, empty or whitespace.
        /// </summary>
        public const String DEFAULT_NOTIFICATION_TYPE = "Unknown";

        /// <summary>
        /// Sends an email through the SupplyTrackEmail engine
        /// </summary>
        /// <param name="emailTemplate">The email to use</param>
        public static void SendEmail(EmailTemplate emailTemplate)
        {
            // by default the SendTimeout is 60 seconds
            string endpoint = ConfigurationSettings.AppSettings["WSNotificationsEngineURL"];

            // A fresh binding per call, with all four timeouts cut to 30 seconds, so a stalled
            // service fails a send within about half a minute per phase.
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.CloseTimeout = new TimeSpan(0, 0, 30);
            binding.OpenTimeout = new TimeSpan(0, 0, 30);
            binding.ReceiveTimeout = new TimeSpan(0, 0, 30);
            binding.SendTimeout = new TimeSpan(0, 0, 30);
            // No limit on the size of the reply.
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            // The scheme in the configured URL picks the security mode: an https endpoint, in any
            // letter case, gets transport security, and anything else is sent with the binding's
            // default, unsecured mode.
            if (endpoint.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
            }

            EndpointAddress ea = new EndpointAddress(endpoint);

            // The using block disposes the client after the single call, including when SendEmail
            // throws.
            using (NotificationsSoapClient ncs = new NotificationsSoapClient(binding, ea))
            {
                // These two fields are always overwritten from configuration, so any value the
                // caller placed in Config or ApplicationIdentifier is replaced.
                emailTemplate.Config = ConfigurationSettings.AppSettings["NotificationsEngineConfigCode"];
                emailTemplate.ApplicationIdentifier = ConfigurationSettings.AppSettings["DirSitio"];

                if (String.IsNullOrWhiteSpace(emailTemplate.NotificationType))
                {
                    emailTemplate.NotificationType = DEFAULT_NOTIFICATION_TYPE;
                }

                // The first argument is whatever SharedCryptography.GeneratePublicKey returns for
                // the PublicKeyEncrypt setting; it is regenerated on every send.
                ncs.SendEmail(SharedCryptography.GeneratePublicKey(ConfigurationSettings.AppSettings["PublicKeyEncrypt"]), emailTemplate);
            }
        }

        /// <summary>
        /// Sends an email through the SupplyTrackEmail engine
        /// </summary>
        /// <param name="mailMessage">Se debe de poner correo de remitente</param>
        /// <param name="Importance">
        /// <para>Opciones:</para>
        /// <para>M = Media(default)</para>
        /// <para>U = Urgente</para>
        /// <para>H = Alta</para>
        /// <para>L = Baja</para>
        /// </param>
        /// <param name="NotificationType">Tipo de notificación</param>
        [Obsolete("Use instead the method SendEmail(EmailTemplate)")]
        public static void SendEmail(MailMessage mailMessage, Char Importance = 'M', String NotificationType = null)
        {
            EmailTemplate emailTemplate = new EmailTemplate();
            emailTemplate.Subject = mailMessage.Subject;
            emailTemplate.Body = mailMessage.Body;
            emailTemplate.IsHtml = mailMessage.IsBodyHtml;
            // Sender is optional on a MailMessage; a missing one travels as null rather than
            // causing an error.
            emailTemplate.Sender = mailMessage.Sender != null ? mailMessage.Sender.ToString() : null;
            emailTemplate.ReplyTo = NotificationsEngine.parse_field_mailaddress_collection(mailMessage.ReplyToList);
            emailTemplate.Headers = NotificationsEngine.parse_field_headers_collection(mailMessage.Headers);
            // Each MailPriority value maps to the PriorityEnum member of the same name.
            switch (mailMessage.Priority)
            {
                case MailPriority.Low:
                    emailTemplate.Priority = PriorityEnum.Low;
                    break;
                case MailPriority.Normal:
                    emailTemplate.Priority = PriorityEnum.Normal;
                    break;
                case MailPriority.High:
                    emailTemplate.Priority = PriorityEnum.High;
                    break;
            }
            emailTemplate.To = NotificationsEngine.parse_field_mailaddress_collection(mailMessage.To);
            emailTemplate.Cc = NotificationsEngine.parse_field_mailaddress_collection(mailMessage.CC);
            emailTemplate.Bcc = NotificationsEngine.parse_field_mailaddress_collection(mailMessage.Bcc);
            emailTemplate.Attachments = NotificationsEngine.parse_field_attachment_collection(mailMessage.Attachments);
            // Passed through as given; a null or blank type becomes "Unknown" later inside
            // SendEmail(EmailTemplate).
            emailTemplate.NotificationType = NotificationType;
            // The match is case-sensitive and covers only these four characters; 'm' or any other
            // character leaves Importance as the new EmailTemplate had it.
            switch (Importance)
            {
                case 'M': emailTemplate.Importance = ImportanceEnum.Medium; break;
                case 'U': emailTemplate.Importance = ImportanceEnum.Urgent; break;
                case 'H': emailTemplate.Importance = ImportanceEnum.High; break;
                case 'L': emailTemplate.Importance = ImportanceEnum.Low; break;
            }

            SendEmail(emailTemplate);
        }

        /// <summary>
        /// One FieldValueItem per header name; when a name holds several values, the
        /// NameValueCollection indexer returns them joined with commas.
        /// </summary>
        public static FieldValueItem[] parse_field_headers_collection(System.Collections.Specialized.NameValueCollection values)
        {
            List<FieldValueItem> list = new List<FieldValueItem>();

            String value;
            foreach (String key in values.Keys)
            {
                value = values[key];
                list.Add(new FieldValueItem() { Name = key, Value = value });
            }

            return list.ToArray();
        }

        /// <summary>
        /// Each address becomes its MailAddress.ToString text, which includes the display name when
        /// one is set; an empty collection gives an empty list.
        /// </summary>
        public static ArrayOfString parse_field_mailaddress_collection(MailAddressCollection mailAddressCollection)
        {
            ArrayOfString list = new ArrayOfString();
            foreach (MailAddress address in mailAddressCollection)
            {
                list.Add(address.ToString());
            }

            return list;
        }

        /// <summary>
        /// Copies each attachment's name, media type and full content bytes into the service's
        /// attachment form.
        /// </summary>
        public static AttachmentTemplate[] parse_field_attachment_collection(AttachmentCollection attachmentCollection)
        {
            List<AttachmentTemplate> list = new List<AttachmentTemplate>();

            AttachmentTemplate at;
            foreach (Attachment attachment in attachmentCollection)
            {
                at = new AttachmentTemplate();
                at.FileName = attachment.Name;
                if (attachment.ContentType != null) at.ContentType = attachment.ContentType.MediaType;
                // Rewinds first because the stream may already have been read, so the whole
                // content is copied; this needs a seekable stream.
                attachment.ContentStream.Position = 0;
                at.BinaryData = StreamTool.ReadFully(attachment.ContentStream);
                list.Add(at);
            }

            return list.ToArray();
        }
    }
}
