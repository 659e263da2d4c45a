/*
 * Builds the SOAP clients for the remote web services. Most endpoints are the configured site
 * address plus a fixed .asmx path. Every client gets the same binding from CreateBinding, so
 * timeouts, the message size limit and the security mode are set in that one place.
 */
using System;
using System.ServiceModel;
using SupplyTrack.WSMethods;
using SupplyTrack.WSBrimelorD;
using SupplyTrack.WSUserValidations;
using SupplyTrack.Tarifa;
using Brimelor.Shared.Params;

namespace SupplyTrack.Tools
{
    public static class WebServiceTool
    {
        /// <summary>
        /// One timeout setting in seconds is used for close, open, receive and send. Example: 90
        /// becomes a TimeSpan of 1 minute 30 seconds.
        /// </summary>
        public static BasicHttpBinding CreateBinding(string url)
        {
            BasicHttpBinding myBinding = new BasicHttpBinding();

            int TimeOut = ApplicationSettings.MyBrimelorWSTimeoutSeconds;
            myBinding.CloseTimeout = new TimeSpan(0, 0, TimeOut);
            myBinding.OpenTimeout = new TimeSpan(0, 0, TimeOut);
            myBinding.ReceiveTimeout = new TimeSpan(0, 0, TimeOut);
            myBinding.SendTimeout = new TimeSpan(0, 0, TimeOut);
            // The received message size limit is set to Int32.MaxValue, the largest value the
            // property takes.
            myBinding.MaxReceivedMessageSize = 2147483647;

            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                myBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                myBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
            }

            return myBinding;
        }

        /// <summary>
        /// The EndpointAddress constructor throws on a malformed URL.
        /// </summary>
        public static EndpointAddress CreateEndpointAddress(string url)
        {
            EndpointAddress enter = new EndpointAddress(url);
            return enter;
        }

        public static WSMethodsSoapClient CreateWSMethod()
        {
            String fullPathWS = ApplicationSettings.BrimelorSite + "/WebService/WSMethods.asmx";
            return new WSMethodsSoapClient(CreateBinding(fullPathWS), CreateEndpointAddress(fullPathWS));
        }

        public static WSBrimelorDSoapClient CreateWSBrimelorD()
        {
            String fullPathWS = ApplicationSettings.BrimelorSite + "/WebService/WSBrimelorD.asmx";
            return new WSBrimelorDSoapClient(CreateBinding(fullPathWS), CreateEndpointAddress(fullPathWS));
        }

        public static UserValidationsSoapClient CreateWSUserValidations()
        {
            String path = ApplicationSettings.BrimelorSite + "/WebService/UserValidations.asmx";
            return new UserValidationsSoapClient(CreateBinding(path), CreateEndpointAddress(path));
        }
    
        public static TarifaSoapClient CreateWSTarifa()
        {
            // The address comes from the TarifaWebService app setting, with a fixed default used
            // when that setting is missing.
            String path = System.Configuration.ConfigurationManager.AppSettings["TarifaWebService"] ?? "http://www.tariffs.example/TarifaObrilio/Tarifa.asmx";
            return new TarifaSoapClient(CreateBinding(path), CreateEndpointAddress(path));
        }
        public static WSGetCompaniesInformationByUser.GetCompaniesInformationByUserSoapClient GetCompanies()
        {
            String path = ApplicationSettings.BrimelorSite + "/WebService/GetCompaniesInformationByUser.asmx";
            return new WSGetCompaniesInformationByUser.GetCompaniesInformationByUserSoapClient(CreateBinding(path), CreateEndpointAddress(path));
        }

        public static WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient SendMessage()
        {
            String path = ApplicationSettings.BrimelorSite + "/WebService/ConsultMessagesForMLD.asmx";
            return new WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient(CreateBinding(path), CreateEndpointAddress(path));
        }

        public static WSNotificationBell.WSNotificationBellSoapClient Notifications()
        {
            String path = ApplicationSettings.BrimelorSite + "/WebService/WSNotificationBell.asmx";
            return new WSNotificationBell.WSNotificationBellSoapClient(CreateBinding(path), CreateEndpointAddress(path));
        }

        public static WSShipmentMessagesNotifications.WSShipmentMessagesNotificationsSoapClient NewMessages()
        {
            String path = ApplicationSettings.BrimelorSite + "/WebService/WSShipmentMessagesNotifications.asmx";
            return new WSShipmentMessagesNotifications.WSShipmentMessagesNotificationsSoapClient(CreateBinding(path), CreateEndpointAddress(path));
        }
    }
}
