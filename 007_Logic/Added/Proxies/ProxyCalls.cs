// Written for the build: the calls 013 makes on the SOAP clients (the generated clients' form: the arguments go in the
// request body, the result comes from the response body), with the fields of those bodies and the data classes returned.
using System.Runtime.Serialization;

namespace SupplyTrack.WSMethods
{
    public partial class WSMethodsSoapClient
    {
        /// <summary>Marks the exception of the company's site as solved (or not) at Brimelor.</summary>
        public void SolveException(string siteAddress, int idCompany, int idException, bool solve)
        {
            ((WSMethodsSoap)this).SolveException(new SolveExceptionRequest(new SolveExceptionRequestBody
            { siteAddress = siteAddress, idCompany = idCompany, idException = idException, solve = solve }));
        }
    }

    public partial class SolveExceptionRequestBody
    {
        /// <summary>
        /// Order 0 to 3 gives the wire sequence siteAddress, idCompany, idException, solve. The
        /// wrapper above fills the fields by name, so its parameter order does not have to match.
        /// </summary>
        [DataMember(Order = 0)] public string siteAddress;
        [DataMember(Order = 1)] public int idCompany;
        [DataMember(Order = 2)] public int idException;
        /// <summary>
        /// A bool is always written, so false goes out as an explicit false rather than being left
        /// out.
        /// </summary>
        [DataMember(Order = 3)] public bool solve;
    }
}

namespace SupplyTrack.WSGetCompaniesInformationByUser
{
    /// <summary>A company the user belongs to in the Brimelor ecosystem.</summary>
    [DataContract(Namespace = "http://tempuri.org/")]
    public class Company
    {
        /// <summary>
        /// No Order is set, so the serializer lays these members out in alphabetical order:
        /// CompanyName, IdCompany, URL.
        /// </summary>
        [DataMember] public int IdCompany;
        [DataMember] public string CompanyName;
        [DataMember] public string URL;
    }

    public partial class GetCompaniesInformationByUserSoapClient
    {
        /// <summary>
        /// Builds the request around the email, sends it through the contract method and returns
        /// the array held by the response body. That array is null when the reply has no result
        /// element, because the serializer leaves unread members at their default.
        /// </summary>
        public Company[] ST_GetCompaniesInformationByUser(string email)
        {
            // The cast is needed because the generated client implements the contract explicitly.
            // The request-and-response form is reachable only through the interface.
            return ((GetCompaniesInformationByUserSoap)this).ST_GetCompaniesInformationByUser(
                new ST_GetCompaniesInformationByUserRequest(new ST_GetCompaniesInformationByUserRequestBody { email = email })).Body.ST_GetCompaniesInformationByUserResult;
        }
    }

    public partial class ST_GetCompaniesInformationByUserRequestBody { [DataMember(Order = 0)] public string email; }
    public partial class ST_GetCompaniesInformationByUserResponseBody { [DataMember(Order = 0)] public Company[] ST_GetCompaniesInformationByUserResult; }
}

namespace SupplyTrack.WSShipmentMessagesNotifications
{
    /// <summary>A shipment with messages for the user.</summary>
    [DataContract(Namespace = "http://tempuri.org/")]
    public class ShipmentNotificationXUser
    {
        /// <summary>
        /// Alphabetical order applies here too, so IdShipment is serialized before NewMessages.
        /// </summary>
        [DataMember] public int IdShipment;
        /// <summary>
        /// This is the per-shipment count that GetNotificationShipments returns, unlike
        /// GetNewNotificationsByShipment, which answers with a bool only.
        /// </summary>
        [DataMember] public int NewMessages;
    }

    public partial class WSShipmentMessagesNotificationsSoapClient
    {
        /// <summary>
        /// Returns the client itself typed as the contract, so each wrapper below can call the
        /// explicit request/response methods without repeating a cast.
        /// </summary>
        private WSShipmentMessagesNotificationsSoap Soap { get { return this; } }

        /// <summary>
        /// Sends idShipment and email as Order 0 and 1 and returns the bool from the response body.
        /// </summary>
        public bool CanGetNotificationsByShipments(int idShipment, string email)
        {
            return Soap.CanGetNotificationsByShipments(new CanGetNotificationsByShipmentsRequest(new CanGetNotificationsByShipmentsRequestBody { idShipment = idShipment, email = email })).Body.CanGetNotificationsByShipmentsResult;
        }

        /// <summary>
        /// Has the same request shape as the call above. The reply is a bool, not a count.
        /// </summary>
        public bool GetNewNotificationsByShipment(int idShipment, string email)
        {
            return Soap.GetNewNotificationsByShipment(new GetNewNotificationsByShipmentRequest(new GetNewNotificationsByShipmentRequestBody { idShipment = idShipment, email = email })).Body.GetNewNotificationsByShipmentResult;
        }

        /// <summary>
        /// The response is dropped, so unlike the two calls above this one hands nothing back to
        /// its caller.
        /// </summary>
        public void CheckNotificationsByShipment(int idShipment, string email)
        {
            Soap.CheckNotificationsByShipment(new CheckNotificationsByShipmentRequest(new CheckNotificationsByShipmentRequestBody { idShipment = idShipment, email = email }));
        }

        /// <summary>
        /// Returns the array from the response body unchanged, one entry per shipment the service
        /// lists, or null when the reply holds no result element.
        /// </summary>
        public ShipmentNotificationXUser[] GetNotificationShipments(string email)
        {
            return Soap.GetNotificationShipments(new GetNotificationShipmentsRequest(new GetNotificationShipmentsRequestBody { email = email })).Body.GetNotificationShipmentsResult;
        }
    }

    public partial class CanGetNotificationsByShipmentsRequestBody { [DataMember(Order = 0)] public int idShipment; [DataMember(Order = 1)] public string email; }
    public partial class CanGetNotificationsByShipmentsResponseBody { [DataMember(Order = 0)] public bool CanGetNotificationsByShipmentsResult; }
    public partial class GetNewNotificationsByShipmentRequestBody { [DataMember(Order = 0)] public int idShipment; [DataMember(Order = 1)] public string email; }
    public partial class GetNewNotificationsByShipmentResponseBody { [DataMember(Order = 0)] public bool GetNewNotificationsByShipmentResult; }
    public partial class CheckNotificationsByShipmentRequestBody { [DataMember(Order = 0)] public int idShipment; [DataMember(Order = 1)] public string email; }
    public partial class GetNotificationShipmentsRequestBody { [DataMember(Order = 0)] public string email; }
    public partial class GetNotificationShipmentsResponseBody { [DataMember(Order = 0)] public ShipmentNotificationXUser[] GetNotificationShipmentsResult; }
}

namespace SupplyTrack.WSConsultMessagesForMLD
{
    /// <summary>A message of a shipment's conversation.</summary>
    [DataContract(Namespace = "http://tempuri.org/")]
    public class MessageMLD
    {
        /// <summary>
        /// Without Order the members go alphabetically: ChildsMLD, MenuMLD, MessageID, OptionsMLD,
        /// SenderEmail, Text. MenuMLD sorts before MessageID because "Men" precedes "Mes".
        /// </summary>
        [DataMember] public int MessageID;
        [DataMember] public string Text;
        [DataMember] public string SenderEmail;
        /// <summary>The answers to the message, and the entries of its floating menu and of its options (MessageParent control).</summary>
        [DataMember] public MessageMLD[] ChildsMLD;
        /// <summary>
        /// MenuMLD and OptionsMLD share the MenuMLDItem type, so code that renders one list can
        /// render the other.
        /// </summary>
        [DataMember] public MenuMLDItem[] MenuMLD;
        [DataMember] public MenuMLDItem[] OptionsMLD;
    }

    /// <summary>An answer to a message (MessageChildren control): its id, text, sender and the entries of its menu and options.</summary>
    [DataContract(Namespace = "http://tempuri.org/")]
    public class ChildMsg
    {
        /// <summary>
        /// Alphabetical wire order is MenuMLDChild, MessageID, OptionsMLDChild, SenderEmail, Text.
        /// Unlike MessageMLD, there is no member for nested answers.
        /// </summary>
        [DataMember] public int MessageID;
        [DataMember] public string Text;
        [DataMember] public string SenderEmail;
        [DataMember] public MenuMLDItem[] MenuMLDChild;
        [DataMember] public MenuMLDItem[] OptionsMLDChild;
    }

    /// <summary>An entry of a message's menu: its text and the script it runs.</summary>
    [DataContract(Namespace = "http://tempuri.org/")]
    public class MenuMLDItem
    {
        /// <summary>
        /// Action sorts before Text, so Action is the first element of an item on the wire.
        /// </summary>
        [DataMember] public string Text;
        [DataMember] public string Action;
    }

    public partial class ConsultMessagesForMLDSoapClient
    {
        /// <summary>
        /// Has the same role as the property in the shipment client: it exposes this client as the
        /// contract for the wrappers below.
        /// </summary>
        private ConsultMessagesForMLDSoap Soap { get { return this; } }

        /// <summary>
        /// Packs the nine arguments into the request body by name, so their order here is
        /// independent of the Order 0 to 8 wire sequence. It returns the message array from the
        /// response body, which is null if the reply has no result element.
        /// </summary>
        public MessageMLD[] ConsultMessages(int idShipment, string email, int limit, string culture, int idCompany, string reference, bool showAll, string companyName, string companyShortName)
        {
            return Soap.ConsultMessages(new ConsultMessagesRequest(new ConsultMessagesRequestBody
            {
                idShipment = idShipment, email = email, limit = limit, culture = culture, idCompany = idCompany,
                reference = reference, showAll = showAll, companyName = companyName, companyShortName = companyShortName
            })).Body.ConsultMessagesResult;
        }

        /// <summary>
        /// Maps the fourteen arguments one to one onto MarkAsUrgentRequestBody. The response is
        /// discarded, so the caller gets no confirmation value back.
        /// </summary>
        public void MarkAsUrgent(string comment, bool sendNotification, string subject, string recipients, int idShipment, int idCompany, string email,
            string body, string user, string portal, string companyName, string companyShortName, string trackingNumber, bool isUrgent)
        {
            Soap.MarkAsUrgent(new MarkAsUrgentRequest(new MarkAsUrgentRequestBody
            {
                comment = comment, sendNotification = sendNotification, subject = subject, recipients = recipients, idShipment = idShipment,
                idCompany = idCompany, email = email, body = body, user = user, portal = portal, companyName = companyName,
                companyShortName = companyShortName, trackingNumber = trackingNumber, isUrgent = isUrgent
            }));
        }

        /// <summary>
        /// Returns the bool from the response. parentID is an int here while DeleteChild takes
        /// parentID as a string, so callers convert between the two, e.g. 15 and "15".
        /// </summary>
        public bool UpdateMessagesFromMLD(string text, string link, string messageImage, int parentID, string senderEmail)
        {
            return Soap.UpdateMessagesFromMLD(new UpdateMessagesFromMLDRequest(new UpdateMessagesFromMLDRequestBody
            { text = text, link = link, messageImage = messageImage, parentID = parentID, senderEmail = senderEmail })).Body.UpdateMessagesFromMLDResult;
        }

        /// <summary>
        /// Sends user, post and email in that order and ignores the response.
        /// </summary>
        public void SendNotification(string user, string post, string email)
        {
            Soap.SendNotification(new SendNotificationRequest(new SendNotificationRequestBody { user = user, post = post, email = email }));
        }

        /// <summary>
        /// Both ids go as strings, so an int MessageID from MessageMLD must be converted first,
        /// e.g. 42 becomes "42". The request holds no flag for the wanted state, and nothing is
        /// returned.
        /// </summary>
        public void ToggleLike(string userID, string messageID)
        {
            Soap.ToggleLike(new ToggleLikeRequest(new ToggleLikeRequestBody { userID = userID, messageID = messageID }));
        }

        /// <summary>
        /// Has the same request shape as ToggleLike; only the operation called differs.
        /// </summary>
        public void ToggleImportant(string userID, string messageID)
        {
            Soap.ToggleImportant(new ToggleImportantRequest(new ToggleImportantRequestBody { userID = userID, messageID = messageID }));
        }

        /// <summary>
        /// Returns the result string unchanged and leaves any parsing to the caller.
        /// </summary>
        public string GetDirectoryFilter(string userID, string messageID)
        {
            return Soap.GetDirectoryFilter(new GetDirectoryFilterRequest(new GetDirectoryFilterRequestBody { userID = userID, messageID = messageID })).Body.GetDirectoryFilterResult;
        }

        /// <summary>
        /// Has the same two string ids as GetDirectoryFilter and returns the result string as the
        /// service sent it.
        /// </summary>
        public string GetRecipients(string userID, string messageID)
        {
            return Soap.GetRecipients(new GetRecipientsRequest(new GetRecipientsRequestBody { userID = userID, messageID = messageID })).Body.GetRecipientsResult;
        }

        /// <summary>
        /// The body order is parentID, childID, userID, and the parameters follow it. All three are
        /// strings, so swapped arguments at a call site still compile.
        /// </summary>
        public void DeleteChild(string parentID, string childID, string userID)
        {
            Soap.DeleteChild(new DeleteChildRequest(new DeleteChildRequestBody { parentID = parentID, childID = childID, userID = userID }));
        }

        /// <summary>
        /// Takes only the message id; no user is sent.
        /// </summary>
        public string LikesPeople(string messageID)
        {
            return Soap.LikesPeople(new LikesPeopleRequest(new LikesPeopleRequestBody { messageID = messageID })).Body.LikesPeopleResult;
        }

        /// <summary>
        /// Takes only the user id and returns the result string.
        /// </summary>
        public string GetAbuseReport(string userID)
        {
            return Soap.GetAbuseReport(new GetAbuseReportRequest(new GetAbuseReportRequestBody { userID = userID })).Body.GetAbuseReportResult;
        }

        /// <summary>
        /// Sends four strings in the order userID, messageID, email, culture. Because every one is
        /// a string, a swapped pair at a call site still compiles.
        /// </summary>
        public string GetEmail(string userID, string messageID, string email, string culture)
        {
            return Soap.GetEmail(new GetEmailRequest(new GetEmailRequestBody { userID = userID, messageID = messageID, email = email, culture = culture })).Body.GetEmailResult;
        }

        /// <summary>
        /// Sends messageID then email and returns the result string.
        /// </summary>
        public string ShowDirectoryEmail(string messageID, string email)
        {
            return Soap.ShowDirectoryEmail(new ShowDirectoryEmailRequest(new ShowDirectoryEmailRequestBody { messageID = messageID, email = email })).Body.ShowDirectoryEmailResult;
        }

        /// <summary>
        /// emailTo is second and emailFrom fourth in both the parameters and the body. Both are
        /// strings, so the two addresses can be swapped unnoticed.
        /// </summary>
        public void EmailToMLD(string userID, string emailTo, string messageID, string emailFrom)
        {
            Soap.EmailToMLD(new EmailToMLDRequest(new EmailToMLDRequestBody { userID = userID, emailTo = emailTo, messageID = messageID, emailFrom = emailFrom }));
        }
    }

    public partial class ConsultMessagesRequestBody
    {
        /// <summary>
        /// Order 0 to 8 is the element sequence of the ConsultMessages request. Changing a number
        /// reorders the request the service reads.
        /// </summary>
        [DataMember(Order = 0)] public int idShipment;
        [DataMember(Order = 1)] public string email;
        /// <summary>
        /// limit is an int and is written even when it is 0.
        /// </summary>
        [DataMember(Order = 2)] public int limit;
        [DataMember(Order = 3)] public string culture;
        [DataMember(Order = 4)] public int idCompany;
        [DataMember(Order = 5)] public string reference;
        /// <summary>
        /// showAll is a bool, so it is always written as true or false.
        /// </summary>
        [DataMember(Order = 6)] public bool showAll;
        [DataMember(Order = 7)] public string companyName;
        [DataMember(Order = 8)] public string companyShortName;
    }
    public partial class ConsultMessagesResponseBody { [DataMember(Order = 0)] public MessageMLD[] ConsultMessagesResult; }

    public partial class MarkAsUrgentRequestBody
    {
        /// <summary>
        /// Fourteen members with Order 0 to 13. The int and bool members are always written, and
        /// null strings go out as nil elements rather than being left out.
        /// </summary>
        [DataMember(Order = 0)] public string comment;
        [DataMember(Order = 1)] public bool sendNotification;
        [DataMember(Order = 2)] public string subject;
        [DataMember(Order = 3)] public string recipients;
        [DataMember(Order = 4)] public int idShipment;
        [DataMember(Order = 5)] public int idCompany;
        [DataMember(Order = 6)] public string email;
        [DataMember(Order = 7)] public string body;
        [DataMember(Order = 8)] public string user;
        [DataMember(Order = 9)] public string portal;
        [DataMember(Order = 10)] public string companyName;
        [DataMember(Order = 11)] public string companyShortName;
        [DataMember(Order = 12)] public string trackingNumber;
        /// <summary>
        /// isUrgent is the last element, Order 13.
        /// </summary>
        [DataMember(Order = 13)] public bool isUrgent;
    }

    public partial class UpdateMessagesFromMLDRequestBody
    {
        [DataMember(Order = 0)] public string text;
        [DataMember(Order = 1)] public string link;
        [DataMember(Order = 2)] public string messageImage;
        /// <summary>
        /// This is the only int in the body, and it sits between the strings at Order 3.
        /// </summary>
        [DataMember(Order = 3)] public int parentID;
        [DataMember(Order = 4)] public string senderEmail;
    }
    public partial class UpdateMessagesFromMLDResponseBody { [DataMember(Order = 0)] public bool UpdateMessagesFromMLDResult; }

    public partial class SendNotificationRequestBody { [DataMember(Order = 0)] public string user; [DataMember(Order = 1)] public string post; [DataMember(Order = 2)] public string email; }
    public partial class ToggleLikeRequestBody { [DataMember(Order = 0)] public string userID; [DataMember(Order = 1)] public string messageID; }
    public partial class ToggleImportantRequestBody { [DataMember(Order = 0)] public string userID; [DataMember(Order = 1)] public string messageID; }
    public partial class GetDirectoryFilterRequestBody { [DataMember(Order = 0)] public string userID; [DataMember(Order = 1)] public string messageID; }
    public partial class GetDirectoryFilterResponseBody { [DataMember(Order = 0)] public string GetDirectoryFilterResult; }
    public partial class GetRecipientsRequestBody { [DataMember(Order = 0)] public string userID; [DataMember(Order = 1)] public string messageID; }
    public partial class GetRecipientsResponseBody { [DataMember(Order = 0)] public string GetRecipientsResult; }
    public partial class DeleteChildRequestBody { [DataMember(Order = 0)] public string parentID; [DataMember(Order = 1)] public string childID; [DataMember(Order = 2)] public string userID; }
    public partial class LikesPeopleRequestBody { [DataMember(Order = 0)] public string messageID; }
    public partial class LikesPeopleResponseBody { [DataMember(Order = 0)] public string LikesPeopleResult; }
    public partial class GetAbuseReportRequestBody { [DataMember(Order = 0)] public string userID; }
    public partial class GetAbuseReportResponseBody { [DataMember(Order = 0)] public string GetAbuseReportResult; }
    public partial class GetEmailRequestBody { [DataMember(Order = 0)] public string userID; [DataMember(Order = 1)] public string messageID; [DataMember(Order = 2)] public string email; [DataMember(Order = 3)] public string culture; }
    public partial class GetEmailResponseBody { [DataMember(Order = 0)] public string GetEmailResult; }
    public partial class ShowDirectoryEmailRequestBody { [DataMember(Order = 0)] public string messageID; [DataMember(Order = 1)] public string email; }
    public partial class ShowDirectoryEmailResponseBody { [DataMember(Order = 0)] public string ShowDirectoryEmailResult; }
    public partial class EmailToMLDRequestBody { [DataMember(Order = 0)] public string userID; [DataMember(Order = 1)] public string emailTo; [DataMember(Order = 2)] public string messageID; [DataMember(Order = 3)] public string emailFrom; }
}

namespace SupplyTrack.WSSendNotificationInbox
{
    public partial class SendMessageRequestBody
    {
        /// <summary>
        /// Order 0 to 8 fixes the sequence login, idCompany, site, subject, body, recipients, type,
        /// important, link.
        /// </summary>
        [DataMember(Order = 0)] public string login;
        [DataMember(Order = 1)] public int idCompany;
        [DataMember(Order = 2)] public string site;
        [DataMember(Order = 3)] public string subject;
        [DataMember(Order = 4)] public string body;
        [DataMember(Order = 5)] public string recipients;
        [DataMember(Order = 6)] public string type;
        /// <summary>
        /// important is a bool, so it is always written.
        /// </summary>
        [DataMember(Order = 7)] public bool important;
        [DataMember(Order = 8)] public string link;
    }
}
