// Written for the build: the fields of the message bodies that the first-commit clients of UserValidations and
// WSNotificationBell fill and read.
using System.Runtime.Serialization;

namespace SupplyTrack.WSUserValidations
{
    public partial class ValidateSessionRequestBody
    {
        /// <summary>
        /// Order 0 to 3 fixes the element sequence IDSession, IPMac, URLSite, idCompany. The
        /// serializer writes and reads the elements in that sequence, so renumbering changes the
        /// message the service receives.
        /// </summary>
        [DataMember(Order = 0)] public string IDSession;
        [DataMember(Order = 1)] public string IPMac;
        [DataMember(Order = 2)] public string URLSite;
        /// <summary>
        /// idCompany is a string here, while GetUserNameRequestBody carries its company as an int,
        /// so callers send the text form, e.g. 7 as "7".
        /// </summary>
        [DataMember(Order = 3)] public string idCompany;
    }
    public partial class ValidateSessionResponseBody { [DataMember(Order = 0)] public string ValidateSessionResult; }

    public partial class GetMessagesRequestBody
    {
        [DataMember(Order = 0)] public string IDSession;
        /// <summary>
        /// IPMac goes second in both the session and the messages request.
        /// </summary>
        [DataMember(Order = 1)] public string IPMac;
    }
    public partial class GetMessagesResponseBody { [DataMember(Order = 0)] public string GetMessagesResult; }

    public partial class GetUserNameRequestBody
    {
        [DataMember(Order = 0)] public string userMLD;
        [DataMember(Order = 1)] public string URL;
        /// <summary>
        /// CompanyMLD is an int. The serializer writes default values, so an unset 0 is sent as 0
        /// rather than left out.
        /// </summary>
        [DataMember(Order = 2)] public int CompanyMLD;
    }
    public partial class GetUserNameResponseBody { [DataMember(Order = 0)] public string GetUserNameResult; }

    public partial class ValidateGuidRequestBody
    {
        /// <summary>
        /// Both values are plain strings, and the serializer does not check that Guid has GUID
        /// form.
        /// </summary>
        [DataMember(Order = 0)] public string Guid;
        [DataMember(Order = 1)] public string IDSession;
    }
    public partial class ValidateGuidResponseBody { [DataMember(Order = 0)] public bool ValidateGuidResult; }

    public partial class GetUserInformationByGUIDRequestBody { [DataMember(Order = 0)] public string Guid; }
    public partial class GetUserInformationByGUIDResponseBody { [DataMember(Order = 0)] public string GetUserInformationByGUIDResult; }
}

namespace SupplyTrack.WSNotificationBell
{
    public partial class GetNotificationsByUserRequestBody
    {
        /// <summary>
        /// UserEmail goes first and quantity second.
        /// </summary>
        [DataMember(Order = 0)] public string UserEmail;
        /// <summary>
        /// quantity is an int, so it is always written, and a caller that never sets it sends 0.
        /// </summary>
        [DataMember(Order = 1)] public int quantity;
    }
    public partial class GetNotificationsByUserResponseBody { [DataMember(Order = 0)] public NotificationItemBell[] GetNotificationsByUserResult; }
    public partial class PostNewNotificationResponseBody { [DataMember(Order = 0)] public int PostNewNotificationResult; }
    public partial class CountNewNotificationsRequestBody { [DataMember(Order = 0)] public string SenderEmail; }
    public partial class CountNewNotificationsResponseBody { [DataMember(Order = 0)] public int CountNewNotificationsResult; }
    public partial class CheckNotificationsRequestBody { [DataMember(Order = 0)] public string SenderEmail; }
}
