// TalmeRo.eHub.Common: working replacement written from its callers (not the vendor's code).
// Contract and WCF client of the gateway's streamed message service.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace TalmeRo.eHub.Common.Service.Reference
{
    [DataContract]
    public enum MessageStatus
    {
        [EnumMember] Accepted,
        [EnumMember] InProgress,
        [EnumMember] InQueue,
        [EnumMember] Received,
        [EnumMember] Failed,
    }

    [MessageContract]
    public class SendStreamRequest
    {
        [MessageBodyMember(Order = 0)] public Guid TrackingID;
        [MessageBodyMember(Order = 1)] public eHubGatewayMessage[] Messages;

        public SendStreamRequest() { }

        public SendStreamRequest(Guid trackingID, eHubGatewayMessage[] messages)
        {
            TrackingID = trackingID;
            Messages = messages;
        }
    }

    [MessageContract]
    public class RetrieveStreamRequest
    {
    }

    [MessageContract]
    public class RetrieveStreamResponse
    {
        [MessageBodyMember(Order = 0)] public string TrackingID;
        [MessageBodyMember(Order = 1)] public eHubGatewayMessage[] Messages;
    }

    [ServiceContract(Namespace = "http://talmero.com/eHub/")]
    public interface eHubStreamedService
    {
        [OperationContract, FaultContract(typeof(ApplicationFault))]
        void SendStream(SendStreamRequest request);

        [OperationContract, FaultContract(typeof(ApplicationFault))]
        RetrieveStreamResponse RetrieveStream(RetrieveStreamRequest request);

        [OperationContract, FaultContract(typeof(ApplicationFault))]
        Dictionary<string, MessageStatus> GetMessageStatuses(string[] trackingIDs);

        [OperationContract, FaultContract(typeof(ApplicationFault))]
        void FinaliseBatch(string batchID);

        [OperationContract]
        bool Ping();
    }

    public class eHubStreamedServiceClient : ClientBase<eHubStreamedService>, eHubStreamedService
    {
        public eHubStreamedServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
            Endpoint.Behaviors.Add(new ClientCredentialsHeader(ClientCredentials));
        }

        public void SendStream(SendStreamRequest request) { Channel.SendStream(request); }
        public RetrieveStreamResponse RetrieveStream(RetrieveStreamRequest request) { return Channel.RetrieveStream(request); }
        public Dictionary<string, MessageStatus> GetMessageStatuses(string[] trackingIDs) { return Channel.GetMessageStatuses(trackingIDs); }
        public void FinaliseBatch(string batchID) { Channel.FinaliseBatch(batchID); }
        public bool Ping() { return Channel.Ping(); }
    }
}
