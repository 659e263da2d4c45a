// Written for the build: the data classes the SOAP proxies exchange and the WSBrimelorD client, with the members their
// callers in 007 and 013 use (no first-commit file holds them).
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SupplyTrack.WSMethods
{
    /// <summary>A node (post or discussion) of the messages tree.</summary>
    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class CN_NodoM { }
}

namespace SupplyTrack.WSNotificationBell
{
    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class NotificationItemBell
    {
        /// <summary>
        /// No Order is set, so the wire order is alphabetical: IdNotification, NewNotification,
        /// NotificationBodyEN, NotificationBodyES, NotificationDate, ReadNotification,
        /// SenderAvatarClass, SenderAvatarHeight, SenderAvatarURL, SenderAvatarWidth, Url.
        /// </summary>
        [DataMember] public int IdNotification;
        /// <summary>
        /// There are two body texts, ES and EN, and callers pick one by language.
        /// </summary>
        [DataMember] public string NotificationBodyES;
        [DataMember] public string NotificationBodyEN;
        [DataMember] public DateTime NotificationDate;
        [DataMember] public bool ReadNotification;
        [DataMember] public bool NewNotification;
        [DataMember] public string Url;
        [DataMember] public string SenderAvatarClass;
        [DataMember] public string SenderAvatarURL;
        [DataMember] public int SenderAvatarHeight;
        [DataMember] public int SenderAvatarWidth;
    }
}

namespace SupplyTrack.WSUserValidations
{
    [DataContract(Namespace = "http://tempuri.org/")]
    public partial class UserInformation { }
}

namespace SupplyTrack.WSNotificationsEngine
{
    public partial class NotificationsSoapClient
    {
        /// <summary>Sends the email through the notifications engine; the key proves the caller.</summary>
        public void SendEmail(string publicKey, EmailTemplate email)
        {
            ((NotificationsSoap)this).SendEmail(new SendEmailRequest(new SendEmailRequestBody { publicKey = publicKey, email = email }));
        }
    }

    public partial class SendEmailRequestBody
    {
        /// <summary>
        /// publicKey goes first and email second.
        /// </summary>
        [DataMember(Order = 0)] public string publicKey;
        [DataMember(Order = 1)] public EmailTemplate email;
    }

    /// <summary>
    /// These classes use the notifications service's own XML namespace rather than the one the
    /// other data classes share. The serializer matches elements by namespace as well as by name.
    /// </summary>
    [DataContract(Namespace = "http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx")]
    public class EmailTemplate
    {
        [DataMember] public string Config;
        [DataMember] public string ApplicationIdentifier;
        [DataMember] public string NotificationType;
        [DataMember] public string Subject;
        [DataMember] public string Body;
        [DataMember] public bool IsHtml;
        [DataMember] public string Sender;
        /// <summary>
        /// The address lists use ArrayOfString rather than string[] so they serialize with that
        /// collection's element names.
        /// </summary>
        [DataMember] public ArrayOfString ReplyTo;
        [DataMember] public ArrayOfString To;
        [DataMember] public ArrayOfString Cc;
        [DataMember] public ArrayOfString Bcc;
        [DataMember] public FieldValueItem[] Headers;
        [DataMember] public AttachmentTemplate[] Attachments;
        /// <summary>
        /// An enum member is written by its name.
        /// </summary>
        [DataMember] public PriorityEnum Priority;
        [DataMember] public ImportanceEnum Importance;
    }

    [DataContract(Namespace = "http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx")]
    public class AttachmentTemplate
    {
        [DataMember] public string FileName;
        [DataMember] public string ContentType;
        /// <summary>
        /// byte[] serializes as base64 text.
        /// </summary>
        [DataMember] public byte[] BinaryData;
    }

    [DataContract(Namespace = "http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx")]
    public class FieldValueItem
    {
        [DataMember] public string Name;
        [DataMember] public string Value;
    }

    /// <summary>
    /// Serializes as an ArrayOfString element with one "string" child per entry. Because it derives
    /// from List&lt;string&gt;, callers can Add addresses directly.
    /// </summary>
    [CollectionDataContract(Name = "ArrayOfString", Namespace = "http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx", ItemName = "string")]
    public class ArrayOfString : System.Collections.Generic.List<string> { }
}

namespace SupplyTrack.WSBrimelorD
{
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "WSBrimelorD.WSBrimelorDSoap")]
    public interface WSBrimelorDSoap
    {
        /// <summary>
        /// XmlSerializerFormat makes this operation use XmlSerializer instead of
        /// DataContractSerializer, and SupportFaults lets faults be read under it. ReplyAction "*"
        /// accepts any reply action, and the reply comes back as raw XML for the caller to parse.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/GetUserInfo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        System.Xml.Linq.XElement GetUserInfo(string publicKey, ArrayOfString emails);
    }

    /// <summary>Client of the Brimelor user directory (the user info of a list of emails).</summary>
    public class WSBrimelorDSoapClient : ClientBase<WSBrimelorDSoap>, WSBrimelorDSoap
    {
        /// <summary>
        /// This is the only constructor, so callers must supply both a binding and an address.
        /// </summary>
        public WSBrimelorDSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public System.Xml.Linq.XElement GetUserInfo(string publicKey, ArrayOfString emails)
        {
            // Forwards the call over the channel ClientBase builds from the binding and address
            // given at construction.
            return Channel.GetUserInfo(publicKey, emails);
        }
    }
}
