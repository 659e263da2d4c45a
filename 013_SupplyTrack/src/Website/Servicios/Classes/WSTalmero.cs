/*
 * Builds HTTP or HTTPS endpoint settings for the eHub adapter and uses them to send one XML
 * message read from a stream. Send first checks the recipient, sender, password and service
 * address settings, then reads the namespace of the document's first element and rewinds the
 * stream. That namespace is mapped to the application code and schema name of the outgoing
 * message, which is queued in the adapter outbox and sent. A WebServiceCall record with input,
 * output or error data is stored in the finally block whether the send succeeds or throws. The
 * configuration class is chosen by whether the address starts with "https".
 */
using System;
using System.IO;
using TalmeRo.eHub.Adapter;
using TalmeRo.eHub.Common;
using System.Web;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using ServiceConfiguration = TalmeRo.eHub.Common.ServiceConfiguration;

namespace SupplyTrack.Servicios.Classes
{
    /// <summary>
    /// Configuration class for eAdapter http connections.
    /// </summary>
    public class eAdapterHttpConfiguration : IServiceConfiguration
    {
        /// <summary>
        /// The eHub eAdapter service address http.
        /// </summary>
        public string ServiceAddress { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="eAdapterHttpConfiguration"/> class.
        /// </summary>
        /// <param name="serviceAddress">
        /// The eHub service address.
        /// </param>
        public eAdapterHttpConfiguration(string serviceAddress)
        {
            // The address is stored as given and is only parsed into a Uri when EndpointAddress is
            // read, so a malformed address fails there rather than here.
            this.ServiceAddress = serviceAddress;
        }

        /// <summary>
        /// Gets the eHub eAdapterHttpConfiguration configured http endpoint.
        /// </summary>
        public EndpointAddress EndpointAddress
        {
            // A new EndpointAddress is built on every read; new Uri throws UriFormatException when
            // the address is not an absolute URI.
            get { return new EndpointAddress(new Uri(this.ServiceAddress)); }
        }

        /// <summary>
        /// Gets the eHub eAdapterHttpConfiguration HTTP binding.
        /// </summary>
        public Binding Binding
        {
            get
            {
                // A new binding is built on each read, with every setting fixed in code.
                BasicHttpBinding binding = new BasicHttpBinding();
                // TimeSpan(hours, minutes, seconds): open, close and send each allow one minute,
                // while receive allows ten minutes.
                binding.CloseTimeout = new TimeSpan(0, 1, 0);
                binding.OpenTimeout = new TimeSpan(0, 1, 0);
                binding.ReceiveTimeout = new TimeSpan(0, 10, 0);
                binding.SendTimeout = new TimeSpan(0, 1, 0);
                binding.AllowCookies = false;
                binding.BypassProxyOnLocal = false;
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                // With buffered transfer, BasicHttpBinding requires MaxBufferSize to equal
                // MaxReceivedMessageSize; both are 65536 bytes, so a larger reply is rejected.
                binding.MaxBufferSize = 65536;
                binding.MaxBufferPoolSize = 524288;
                binding.MaxReceivedMessageSize = 65536;
                binding.MessageEncoding = WSMessageEncoding.Text;
                binding.TextEncoding = System.Text.Encoding.UTF8;
                binding.TransferMode = TransferMode.Buffered;
                binding.UseDefaultWebProxy = true;
                // Reader quotas limit each reply to nesting depth 32, strings of 8192 characters
                // and arrays of 16384 elements.
                binding.ReaderQuotas.MaxDepth = 32;
                binding.ReaderQuotas.MaxStringContentLength = 8192;
                binding.ReaderQuotas.MaxArrayLength = 16384;
                binding.ReaderQuotas.MaxBytesPerRead = 4096;
                binding.ReaderQuotas.MaxNameTableCharCount = 16384;
                // With mode None, neither transport nor message security is applied, so the
                // credential and algorithm settings below only take effect if the mode changes.
                binding.Security.Mode = BasicHttpSecurityMode.None;
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                binding.Security.Transport.Realm = "";
                binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
                binding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;

                return binding;
            }
        }
    }

    /// <summary>
    /// Configuration class for eAdapter https connections.
    /// </summary>
    public class eAdapterHttpsConfiguration : ServiceConfiguration
    {
        /// <summary>
        /// The eHub eAdapter service address https.
        /// </summary>
        public string ServiceAddress { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="eAdapterHttpsConfiguration"/> class.
        /// </summary>
        /// <param name="serviceAddress">
        /// The eHub service address.
        /// </param>
        public eAdapterHttpsConfiguration(string serviceAddress)
        {
            this.ServiceAddress = serviceAddress;
        }

        /// <summary>
        /// Gets the eHub eAdapterHttpsConfiguration configured https endpoint.
        /// </summary>
        public override EndpointAddress EndpointAddress
        {
            // Only the endpoint is overridden here; the binding and any other members come from
            // the ServiceConfiguration base type.
            get { return new EndpointAddress(new Uri(this.ServiceAddress)); }
        }
    }

    /// <summary>
    /// Sends XML through the eHub adapter using the CW values in ApplicationSettings; each Validate
    /// method throws a plain Exception whose message names the first setting that fails, and Send
    /// catches it.
    /// </summary>
    public class WSTalmero
    {
        private void ValidateRecipientId()
        {
            // Trim runs before the empty check, so a value made only of spaces counts as empty.
            if (string.IsNullOrEmpty(ApplicationSettings.CWRecipientID.Trim()))
            {
                throw new Exception("TalmeRo CWRecipientID is empty");
            }

            // The length check uses the untrimmed value, so surrounding spaces count: " 12345678"
            // has length 9 and passes.
            if (ApplicationSettings.CWRecipientID.Length != 9)
            {
                throw new Exception("TalmeRo RecipientId is different than 9");
            }

        }

        public void ValidateSenderId()
        {
            if (string.IsNullOrEmpty(ApplicationSettings.CWSenderID.Trim()))
            {
                throw new Exception("TalmeRo CWSenderID is empty");
            }
        }

        public void ValidatePassword()
        {
            if (string.IsNullOrEmpty(ApplicationSettings.CWPassword.Trim()))
            {
                throw new Exception("TalmeRo CWPassword is empty");
            }
        }

        public void ValidateServiceAddress(bool SuppressSuccessMessages = false)
        {
            if (string.IsNullOrEmpty(ApplicationSettings.CWURLWebService.Trim()))
            {
                throw new Exception("TalmeRo CWURLWebService is empty");
            }

            // Any failure from Ping, including the unsuccessful case thrown below, is rethrown as
            // a new Exception whose message carries the original message and stack trace; the
            // original is not kept as InnerException.
            try
            {
                bool ping = Ping(ApplicationSettings.CWURLWebService, ApplicationSettings.CWSenderID, ApplicationSettings.CWPassword);
                if (ping)
                {
                }
                else
                {
                    throw new Exception("The ping was not successful... URL=" + ApplicationSettings.CWURLWebService);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error Exception: " + ex.Message + " Stack Trace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The three schema namespaces in the first group get "#UniversalInterchange" appended, the
        /// enterprise service namespace gets "#XmlInterchange", and any other namespace is returned
        /// unchanged.
        /// </summary>
        private string GetSchemaName(string messageNamespace)
        {
            switch (messageNamespace)
            {
                case "http://www.talmero.com/Schemas/Native":
                case "http://www.talmero.com/Schemas/Universal":
                case "http://www.talmero.com/Schemas/Universal/2011/11":
                    return messageNamespace + "#UniversalInterchange";

                case "http://www.edi.com.au/EnterpriseService/":
                    return messageNamespace + "#XmlInterchange";

                default:
                    return messageNamespace;
            }
        }

        /// <summary>
        /// Both Universal namespaces give UDM, Native gives NDM, the enterprise service namespace
        /// gives XMS, and any other namespace gives an empty string.
        /// </summary>
        private string GetApplicationCode(string messageNamespace)
        {
            switch (messageNamespace)
            {
                case "http://www.talmero.com/Schemas/Universal":
                case "http://www.talmero.com/Schemas/Universal/2011/11":
                    return "UDM";

                case "http://www.talmero.com/Schemas/Native":
                    return "NDM";

                case "http://www.edi.com.au/EnterpriseService/":
                    return "XMS";

                default:
                    return "";
            }
        }

        /// <summary>
        /// The prefix test is exact and case-sensitive, so an address starting with "HTTPS" gets
        /// the HTTP configuration; a null address throws NullReferenceException.
        /// </summary>
        private IServiceConfiguration GetConfiguration(string serviceAddress)
        {
            if (serviceAddress.StartsWith("https"))
                return new eAdapterHttpsConfiguration(serviceAddress);
            else
                return new eAdapterHttpConfiguration(serviceAddress);
        }


        /// <summary>
        /// Save leaves the MemoryStream positioned at its end, so a reader must rewind it first; a
        /// save failure returns null instead of throwing.
        /// </summary>
        private Stream GetXMLAsStream(System.Xml.XmlDocument xmlMessage)
        {
            try
            {
                Stream fileStream = new MemoryStream();
                xmlMessage.Save(fileStream);
                return fileStream;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static Stream GetFileAsStream(string fileName)
        {
            // FileMode.Open throws FileNotFoundException when the file does not exist, and the
            // caller owns the returned stream and must dispose it.
            return new FileStream(fileName, FileMode.Open);
        }

        private string GetMessageNamespace(Stream xmlStream)
        {
            // Rewinding requires a seekable stream; otherwise setting Position throws.
            if (xmlStream.Position > 0)
            {
                xmlStream.Position = 0;
            }

            // XmlReader.Create with default settings leaves CloseInput false, so disposing the
            // reader keeps the stream open for Send to rewind and reuse.
            using (XmlReader reader = XmlReader.Create(xmlStream))
            {
                ReadToNextElement(reader);
                // Only the first element is read, so this is the root element's namespace; the
                // declaration, comments and whitespace before it are skipped.
                return reader.NamespaceURI;
            }
        }

        private static void ReadToNextElement(XmlReader reader)
        {
            // Stops on the first element start or at end of input, leaving the reader on that
            // element.
            while (reader.Read())
                if (reader.NodeType == XmlNodeType.Element)
                    return;
        }

        #region WebService Method

        /// <summary>
        /// Reports success once an eHubAdapter can be built with the given address and credentials
        /// and then disposed; no message is exchanged, so any failure surfaces as an exception from
        /// construction or disposal.
        /// </summary>
        public bool Ping(string p_ServiceAddress, string p_SenderId, string p_Password)
        {
            IServiceConfiguration config = GetConfiguration(p_ServiceAddress);
            using (eHubAdapter adapter = new eHubAdapter(config, p_SenderId, p_Password))
            {
                return true;
            }
        }

        public bool Send(Stream xmlStream)
        {
            // The BLL and the call record are created before the try so the finally block can
            // store the record even when validation throws.
            LoginInfo Login = new LoginInfo();
            var BLL = new WebServiceCallBLL(Login);
            var WebServiceCallObject = new WebServiceCall();
            WebServiceCallObject.EventDate = DateTime.Now;

            try
            {
                ValidateRecipientId();
                ValidateSenderId();
                ValidatePassword();
                // The first setting that fails throws and skips the checks after it;
                // ValidateServiceAddress also opens and disposes an adapter through Ping before
                // the one used to send.
                ValidateServiceAddress(true);

                string messageNamespace = GetMessageNamespace(xmlStream);

                // Reading the namespace moved the stream past the root element, so it is rewound
                // here so the message carries the whole document.
                if (xmlStream.Position > 0)
                    xmlStream.Position = 0;

                WebServiceCallObject.WebServiceURL = ApplicationSettings.CWURLWebService;

                IServiceConfiguration config = GetConfiguration(ApplicationSettings.CWURLWebService);

                using (eHubAdapter adapter = new eHubAdapter(config, ApplicationSettings.CWSenderID, ApplicationSettings.CWPassword))
                {
                    // Each message gets a new Guid as its identifier, with the application code
                    // and schema name taken from the root namespace.
                    IeHubMessage message = new eHubMessage(Guid.NewGuid(), ApplicationSettings.CWSenderID, ApplicationSettings.CWRecipientID, MessageSchemaType.XSD, GetApplicationCode(messageNamespace), GetSchemaName(messageNamespace), xmlStream);

                    // Input data is recorded before sending, so if SendMessages throws, the stored
                    // record still holds the message details next to the error data.
                    WebServiceCallObject.DefineInputData(message.ApplicationCode, message.EmailSubject, message.Filename, message.MessageStream, message.RecipientID, message.SchemaName, message.SchemaType, message.SenderID, message.TrackingID);

                    // Add messages to the outbox
                    adapter.Outbox.AddMessage(message);

                    adapter.SendMessages();


                    // Success and output data are only set after SendMessages returns without
                    // throwing.
                    WebServiceCallObject.Success = true;

                    WebServiceCallObject.DefineOutputData(adapter.Inbox, adapter.Outbox);

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, namespace reading or sending is logged and turned
                // into a false result instead of reaching the caller.
                WebServiceCallObject.Success = false;
                WebServiceCallObject.DefineErrorData(ex);
                ErrorLog.Insert(ex);
                return false;
            }
            finally
            {
                // Runs after both the true and the false return, so each call stores one record;
                // an exception thrown here would reach the caller.
                BLL.InsertWebServiceCall(WebServiceCallObject);
            }
        }

        #endregion Webservice Method
    }
}
