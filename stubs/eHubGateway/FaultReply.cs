// eHubGateway: plain stand-in for the eHub gateway server (not the vendor's code).
// Mono's dispatcher answers a plain FaultException with a generic "internal error" fault; this handler sends it
// with its own reason, as a .NET host does.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace TalmeRo.eHub.Gateway
{
    internal class FaultReply : IErrorHandler, IServiceBehavior
    {
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (fault == null && error.GetType() == typeof(FaultException))
                fault = Message.CreateMessage(version, MessageFault.CreateFault(
                    new FaultCode("Client", "http://schemas.xmlsoap.org/soap/envelope/"), ((FaultException)error).Reason), null);
        }

        public bool HandleError(Exception error)
        {
            return error is FaultException;
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
                dispatcher.ErrorHandlers.Add(this);
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters) { }
        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }
    }
}
