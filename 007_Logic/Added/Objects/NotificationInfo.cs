// Written for the build: no first-commit file holds NotificationInfo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NotificationInfo
    {
        /// <summary>
        /// Leaves IdEntity and IdCompany at their -1 defaults and every string and list null.
        /// </summary>
        public NotificationInfo() { }

        /// <summary>
        /// Sets only the four identifying values; the property initializers for IdEntity and
        /// IdCompany run first, so the arguments replace the -1 defaults.
        /// </summary>
        public NotificationInfo(string login, int idEntity, string site, int idCompany)
        {
            Login = login;
            IdEntity = idEntity;
            Site = site;
            IdCompany = idCompany;
        }

        public string Login { get; set; }
        /// <summary>
        /// -1 is the start value of both ids and stays when nothing assigns them.
        /// </summary>
        public int IdEntity { get; set; } = -1;
        public string Site { get; set; }
        public int IdCompany { get; set; } = -1;

        /// <summary>Adds one address to the recipients (RecipientEmailsText, separated by ';'), once.</summary>
        public void AddRecipientEmail(string email)
        {
            // Null or empty input leaves the recipients unchanged.
            if (string.IsNullOrEmpty(email))
                return;
            // The first address is stored bare; later ones are appended after ';' only when no
            // piece of the split text equals them exactly, case included: with "a@x;b@x", adding
            // "b@x" changes nothing, while "B@x" is appended.
            if (string.IsNullOrEmpty(RecipientEmailsText))
                RecipientEmailsText = email;
            else if (Array.IndexOf(RecipientEmailsText.Split(';'), email) < 0)
                RecipientEmailsText += ";" + email;
        }
        public string Body { get; set; }
        public object DocumentType { get; set; }
        public DateTime? EndDateWindowService { get; set; }
        public string GUID { get; set; }
        public bool HideEmail { get; set; }
        public int? IdDocument { get; set; }
        public int? IdException { get; set; }
        public List<string> IdsPadre { get; set; }
        public bool IsShipmentHeader { get; set; }
        public string NotificationBodyEn { get; set; }
        public string NotificationBodyEs { get; set; }
        public NotificationInfoType NotificationType { get; set; }
        public string RecipientEmailsText { get; set; }
        /// <summary>Puts the notification in the recipients' inbox through the notification service; a service window's
        /// notification handed without a body tells the window (StartDateWindowService - EndDateWindowService).</summary>
        public void Send()
        {
            string body = Body;
            // A body is built only for a ServiceWindow notification with an empty Body and both
            // dates set; "F" formats each date with the current culture's full date and time
            // pattern, giving "<p>Subject: start - end</p>".
            if (NotificationType == NotificationInfoType.ServiceWindow && string.IsNullOrEmpty(body) && StartDateWindowService.HasValue && EndDateWindowService.HasValue)
                body = "<p>" + Subject + ": " + StartDateWindowService.Value.ToString("F") + " - " + EndDateWindowService.Value.ToString("F") + "</p>";
            // Body itself is never changed; the built text goes only to SendInboxCN, together with
            // the recipients joined by ';'.
            MELTEMEX.SupplyTrack.Clases.clsNotificaciones.SendInboxCN(Login, IdCompany, Site, Subject, body, RecipientEmailsText, 'M', null, false, URLSiteMLD);
        }
        public bool SendEmail { get; set; }
        public string SenderEmail { get; set; }
        public bool SendInbox { get; set; }
        public bool SendUpdate { get; set; }
        public bool SixSigmaPokaYoke { get; set; }
        public DateTime? StartDateWindowService { get; set; }
        public string Subject { get; set; }
        public string URLImage { get; set; }
        public string URLSiteMLD { get; set; }
    }
}
