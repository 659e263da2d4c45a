// Written for the build: no first-commit file holds NotificationSenderType; NotificationTemplateBLL (its only caller)
// compares a recipient's SenderType with NotificationSenderType.System to send through the system (inbox) only and hide
// the sender's e-mail. NotificationRecipient.SenderType is the text stored with the recipient.
namespace SupplyTrack.Crosscutting
{
    public static class NotificationSenderType
    {
        public const string System = "System";
    }
}
