// Written for the build: no first-commit file holds NotificationInfo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NotificationInfo
    {
        public void AddRecipientEmail(string p0) { throw new NotImplementedException(); }
        public string Body { get; set; }
        public Brimelor.Shared.Enums.DocumentGeneralType DocumentType { get; set; }
        public string EndDateWindowService { get; set; }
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
        public void Send() { throw new NotImplementedException(); }
        public string SendEmail { get; set; }
        public string SenderEmail { get; set; }
        public string SendInbox { get; set; }
        public string SendUpdate { get; set; }
        public bool SixSigmaPokaYoke { get; set; }
        public string StartDateWindowService { get; set; }
        public string Subject { get; set; }
        public string URLImage { get; set; }
        public string URLSiteMLD { get; set; }
    }
}
