// Written for the build: the message classes and the WCF client of the WSNotificationBellSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSNotificationBell
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNotificationsByUserRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNotificationsByUser", Namespace="http://tempuri.org/", Order=0)]
        public GetNotificationsByUserRequestBody Body;
        /// <summary>
        /// Leaves Body null until assigned.
        /// </summary>
        public GetNotificationsByUserRequest() { }
        /// <summary>
        /// Keeps the supplied body by reference without copying it.
        /// </summary>
        public GetNotificationsByUserRequest(GetNotificationsByUserRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetNotificationsByUserRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNotificationsByUserResponse
    {
        /// <summary>
        /// The reply binds only when the service returns a GetNotificationsByUserResponse element
        /// in the same namespace. No fields are read from it, because the body type marks no
        /// DataMember.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNotificationsByUserResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetNotificationsByUserResponseBody Body;
        /// <summary>
        /// Body stays null until a reply is read into it.
        /// </summary>
        public GetNotificationsByUserResponse() { }
        /// <summary>
        /// Stores the passed body reference unchanged.
        /// </summary>
        public GetNotificationsByUserResponse(GetNotificationsByUserResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetNotificationsByUserResponseBody { }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class PostNewNotificationResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CountNewNotificationsRequest
    {
        /// <summary>
        /// This uses the same unwrapped layout with a CountNewNotifications element. The empty body
        /// type means no parameters travel with the request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CountNewNotifications", Namespace="http://tempuri.org/", Order=0)]
        public CountNewNotificationsRequestBody Body;
        /// <summary>
        /// Body stays null until set.
        /// </summary>
        public CountNewNotificationsRequest() { }
        /// <summary>
        /// Keeps the given body reference.
        /// </summary>
        public CountNewNotificationsRequest(CountNewNotificationsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CountNewNotificationsRequestBody { }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CountNewNotificationsResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckNotificationsRequest
    {
        /// <summary>
        /// The single body element is CheckNotifications, and it carries no serialized members.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckNotifications", Namespace="http://tempuri.org/", Order=0)]
        public CheckNotificationsRequestBody Body;
        /// <summary>
        /// Body stays null until set.
        /// </summary>
        public CheckNotificationsRequest() { }
        /// <summary>
        /// Stores the supplied body by reference.
        /// </summary>
        public CheckNotificationsRequest(CheckNotificationsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CheckNotificationsRequestBody { }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CheckNotificationsResponseBody { }
}
