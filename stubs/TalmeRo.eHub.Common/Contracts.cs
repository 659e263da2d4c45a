// TalmeRo.eHub.Common: working replacement written from its callers (not the vendor's code).
// The data contracts the adapter and the gateway exchange, and the service configuration base.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace TalmeRo.eHub.Common
{
    [DataContract]
    public enum MessageSchemaType
    {
        [EnumMember] XSD = 0,
    }

    [CollectionDataContract(ItemName = "Entry", KeyName = "Key", ValueName = "Value")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }

    /// <summary>Detail of a gateway fault: a summary and, per message tracking ID, why it was refused.</summary>
    [DataContract]
    public class ApplicationFault
    {
        [DataMember] public string ErrorMessage { get; set; }
        [DataMember] public SerializableDictionary<Guid, string> MessageExceptionDictionary { get; set; }
    }

    /// <summary>A message as it travels to and from the gateway; its stream holds the compressed, encoded content.</summary>
    [DataContract]
    public class eHubGatewayMessage
    {
        [DataMember] public Guid MessageTrackingID { get; set; }
        [DataMember] public string ClientID { get; set; }
        [DataMember] public string SchemaName { get; set; }
        [DataMember] public MessageSchemaType SchemaType { get; set; }
        [DataMember] public string ApplicationCode { get; set; }
        [DataMember] public string EmailSubject { get; set; }
        [DataMember] public string FileName { get; set; }

        public Stream MessageStream { get; set; }

        // The encoded content is ASCII (base64) text: it goes on the wire as a string.
        [DataMember]
        private string MessageContent
        {
            get
            {
                if (MessageStream == null) return null;
                MessageStream.Position = 0;
                return new StreamReader(MessageStream, Encoding.ASCII).ReadToEnd();
            }
            set { MessageStream = value == null ? null : new MemoryStream(Encoding.ASCII.GetBytes(value)); }
        }
    }

    public interface IServiceConfiguration
    {
        Binding Binding { get; }
        EndpointAddress EndpointAddress { get; }
    }

    /// <summary>Base of the streamed service configurations: an HTTPS, streamed basic HTTP binding.</summary>
    public abstract class ServiceConfiguration : IServiceConfiguration
    {
        public virtual Binding Binding
        {
            get
            {
                var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                binding.TransferMode = TransferMode.Streamed;
                binding.MaxReceivedMessageSize = 100 * 1024 * 1024;
                binding.MaxBufferSize = 81920;
                binding.ReaderQuotas.MaxStringContentLength = 100 * 1024 * 1024;
                binding.ReaderQuotas.MaxArrayLength = 100 * 1024 * 1024;
                binding.SendTimeout = binding.ReceiveTimeout = TimeSpan.FromMinutes(10);
                return binding;
            }
        }

        public abstract EndpointAddress EndpointAddress { get; }
    }
}
