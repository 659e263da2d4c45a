/*
 * Exposes a WCF service that accepts XML from a remote caller and passes it to WSTransfer under a
 * configured default user and email. DataTransferText reads the XML as raw text from the request
 * body, while DataTransfer takes an XmlDocument; otherwise both follow the same order. They log
 * the call with the client address, load the default user, check the address with IsValidDomain,
 * transfer, then update the log. Failures come back as a message string or as an XML log document
 * instead of a fault, except that DataTransferText passes through the fault from TransformToXML.
 */
namespace SupplyTrack.Servicios.V2
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.ServiceModel.Description;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using SupplyTrack.Objects;
    using SupplyTrack.BLL;
    using SupplyTrack.Tools;
    using System.Web;
    using Resources;

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ServiceTransfer : IServiceTransfer
    {
        /// <summary>
        /// Reads the whole request body and returns it unchanged.
        /// </summary>
        public string PostSampleMethod(System.IO.Stream data)
        {
            StreamReader sr = new StreamReader(data);
            string postvalue = sr.ReadToEnd();

            string respuesta = postvalue;
            return respuesta;
        }
        /// <summary>
        /// Transfers the XML text received in the request body
        /// </summary>
        /// <param name="data">IN: XML text TO TRANSFER</param>
        /// <returns>The resulting XML text or the error message</returns>
        public string DataTransferText(Stream data)
        {
            LoginInfo log = new LoginInfo();
            CallWCFValidDomainBLL serviceCallWCFValidDomainBLL = new CallWCFValidDomainBLL(log);
            CallWCF_Log serviceCallWCF_Log = new CallWCF_Log();
            UserBLL userBLL = new UserBLL(log);
            CallWCF_LogBLL CallWCF_LogBLL = new CallWCF_LogBLL(log);

            XmlDocument xmlDoc = new XmlDocument();
            string respuesta;

            try
            {
                StreamReader sr = new StreamReader(data);
                respuesta = sr.ReadToEnd();
                WSTransfer objWSTransfer = new WSTransfer();
                string domain;
                // The client's address from the ASP.NET request is what IsValidDomain checks.
                domain = HttpContext.Current.Request.UserHostAddress;
                // Parsing happens before the log insert, so malformed XML throws into the catch
                // below and no log row is written for it.
                xmlDoc = TransformToXML(respuesta);

                serviceCallWCF_Log.Domain = domain;
                serviceCallWCF_Log.Date = DateTime.Now;
                serviceCallWCF_Log.Data = respuesta;
                serviceCallWCF_Log.Transferred = false;
                // The inserted row records Transferred as false; only the Update at the end stores
                // true.
                serviceCallWCF_Log.IdCallWCF_Log = CallWCF_LogBLL.Insert(serviceCallWCF_Log);
                User _user = new User();
                _user = userBLL.Select(ApplicationSettings.WCFDefaultUser);
                // Returning here, or on an invalid domain, skips the final Update, so the stored
                // row keeps the values from the Insert.
                if (_user == null)
                    return Resources.SupplyTrack.UserInvalid;

                if (serviceCallWCFValidDomainBLL.IsValidDomain(domain))
                {
                    // The transfer runs under the configured default user's credentials, not under
                    // any identity sent by the caller.
                    xmlDoc = objWSTransfer.DataTransfer(xmlDoc, _user.Login, _user.PaswordHash, ApplicationSettings.WCFDefaultEmail);
                    respuesta = xmlDoc.InnerXml;
                    serviceCallWCF_Log.Transferred = true;
                }
                else
                    return Resources.SupplyTrack.InvalidDomain;
            }
            catch (System.Exception ex)
            {
                // The catch returns before the Update call, so the stored log row keeps the values
                // written by the Insert.
                serviceCallWCF_Log.Transferred = false;
                return ex.Message;
            }
            CallWCF_LogBLL.Update(serviceCallWCF_Log);
            return respuesta;
        }

        /// <summary>
        /// Transfers the XML document received
        /// </summary>
        /// <param name="xmlDoc">IN: XmlDocument TO TRANSFER</param>
        /// <returns>The resulting XmlDocument or the error log</returns>
        public XmlDocument DataTransfer(XmlDocument xmlDoc)
        {
            LoginInfo log = new LoginInfo();
            CallWCFValidDomainBLL serviceCallWCFValidDomainBLL = new CallWCFValidDomainBLL(log);
            CallWCF_Log serviceCallWCF_Log = new CallWCF_Log();
            UserBLL userBLL = new UserBLL(log);
            CallWCF_LogBLL CallWCF_LogBLL = new CallWCF_LogBLL(log);
            try
            {
                WSTransfer objWSTransfer = new WSTransfer();
                string domain;
                domain = HttpContext.Current.Request.UserHostAddress;
                serviceCallWCF_Log.Domain = domain;
                serviceCallWCF_Log.Date = DateTime.Now;
                serviceCallWCF_Log.Data = xmlDoc.InnerXml;
                serviceCallWCF_Log.Transferred = false;
                serviceCallWCF_Log.IdCallWCF_Log = CallWCF_LogBLL.Insert(serviceCallWCF_Log);
                User _user = new User();
                _user = userBLL.Select(ApplicationSettings.WCFDefaultUser);
                if (_user == null)
                {
                    // Errors are returned as an XML document built by WebServiceClass.XMLLog so
                    // the caller always receives XML from this method.
                    xmlDoc = WebServiceClass.XMLLog(Resources.SupplyTrack.UserInvalid);
                    return xmlDoc;
                }

                if (serviceCallWCFValidDomainBLL.IsValidDomain(domain))
                {
                    // The returned document replaces the input and becomes the response.
                    xmlDoc = objWSTransfer.DataTransfer(xmlDoc, _user.Login, _user.PaswordHash, ApplicationSettings.WCFDefaultEmail);
                    serviceCallWCF_Log.Transferred = true;
                }
                else
                {
                    xmlDoc = WebServiceClass.XMLLog(Resources.SupplyTrack.InvalidDomain);
                    return xmlDoc;
                }
            }
            catch (System.Exception ex)
            {
                // As in DataTransferText, this return happens before the Update, so the stored row
                // keeps its inserted values.
                serviceCallWCF_Log.Transferred = false;
                xmlDoc = WebServiceClass.XMLLog(ex.Message);
                return xmlDoc;
            }
            CallWCF_LogBLL.Update(serviceCallWCF_Log);
            return xmlDoc;
        }

        /// <summary>
        /// THIS METHOD WAS CREATE WITH THE OBJECT OF TRANSFORM THE INCOMMING XML-String 
        /// TO XMLDOCUMENT IN CASE INCOMMING FORMAT IS INVALID 
        /// </summary>
        /// <param name="p_XML">Incomming string XML Format</param>
        /// <returns></returns>
        public XmlDocument TransformToXML(string p_XML)
        {
            XmlDocument m_XmlOut = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities that the
            // incoming text refers to.
            m_XmlOut.XmlResolver = null;
            try
            {
                m_XmlOut.LoadXml(p_XML);
            }
            catch (Exception Ex)
            {
                // Create a FaultException<TDetail> with details that will be 
                // returned to the calling application.
                throw new FaultException(Ex.Message);
            }
            return m_XmlOut;
        }
    }
}
