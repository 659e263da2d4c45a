/*
 * Builds an XML document from a list of name/value parameters, passes it through an XSLT
 * stylesheet, and returns the stylesheet's output as the root of a new UTF-8 document. getXML
 * wraps each parameter as a Parameter element under a Parent element, inside a root element whose
 * name the caller supplies. Any value that starts with '#' is first resolved through
 * GetDynamicParameterValue. The resolved value is written back onto the caller's parameter
 * objects. The stylesheet path is mapped through HttpContext.Current, so getXML only works while
 * an HTTP request is being handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using System.Web;
using System.Collections;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using RestSharp;
using System.Security.Cryptography.X509Certificates;

namespace SupplyTrack.BLL
{
    public class WebServiceExternalParameterBLL : GenericBLL<WebServiceExternalParameter, WebServiceExternalParameterDAL, int, WebServiceExternalParameter>
    {
        public WebServiceExternalParameterBLL(LoginInfo li)
            : base(li)
        { }

        public XmlDocument getXML(IList<WebServiceExternalParameter> p_ListWebServiceParameters, string xsltFile, string p_RootElement)
        {
            XmlDocument OutputDocument = new XmlDocument();
            // This root is a placeholder that is swapped out at the end. The XML declaration
            // stays.
            OutputDocument.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><root></root>");
                       

            XmlDocument XmlToApply = new XmlDocument();
            // MapPath turns the virtual path into a physical file path. It needs a current
            // request: HttpContext.Current is null outside one.
            xsltFile = HttpContext.Current.Server.MapPath(xsltFile);
            XDocument doc = new XDocument();
            XElement rootElement = new XElement(p_RootElement);
            XElement parentXElement = new XElement("Parent");
            foreach (WebServiceExternalParameter webServiceParameter in p_ListWebServiceParameters)
            {
                // A value counts as dynamic only when '#' is its first character. A '#' further
                // in, as in "a#b", leaves the value unchanged.
                if (webServiceParameter.Value != null && webServiceParameter.Value.IndexOf('#') == 0)
                {
                    webServiceParameter.Value = GetDynamicParameterValue(webServiceParameter.Value);
                }

                XElement childXElement = new XElement("Parameter");
                XAttribute nameAttribute = new XAttribute("Name", webServiceParameter.Name);
                // Null and empty values both become Value="", so every Parameter element carries
                // both attributes.
                XAttribute valueAttribute = new XAttribute("Value",
                    !String.IsNullOrEmpty(webServiceParameter.Value)?webServiceParameter.Value:String.Empty);
                childXElement.Add(nameAttribute);
                childXElement.Add(valueAttribute);
                parentXElement.Add(childXElement);
            }

            rootElement.Add(parentXElement);
            doc.Add(rootElement);
            XmlDocument ParamsDocument = new XmlDocument();
            // With root "Req" and one parameter, the document is <Req><Parent><Parameter
            // Name="sender" Value="..."/></Parent></Req>.
            ParamsDocument.LoadXml(doc.ToString());

            XmlDataDocument XMLDOC = new XmlDataDocument();
            XMLDOC.LoadXml(ParamsDocument.InnerXml);

            StringBuilder output = new StringBuilder();
            XmlTextWriter writer = new XmlTextWriter(new StringWriter(output));

            XslCompiledTransform transformXsl = new XslCompiledTransform();
            transformXsl.Load(xsltFile);
            XsltArgumentList xsltArgs = new XsltArgumentList();
            // The stylesheet gets the root element name as parameter "Element", with no namespace.
            xsltArgs.AddParam("Element", "", p_RootElement);
            transformXsl.Transform(ParamsDocument.CreateNavigator(), xsltArgs, writer, null);


            string output_string = output.ToString();
            StringBuilder a_string_builder = new StringBuilder(output_string);
            try
            {
                // The transform output must be a single well-formed XML document, because its root
                // element is imported below.
                XmlToApply.LoadXml(a_string_builder.ToString());
            }
            catch
            {
                XmlToApply = null;
            }

            // A node can't move straight into another XmlDocument. ImportNode with deep=true
            // copies the whole result tree, and ReplaceChild then puts it in place of the
            // placeholder root.
            XmlNode root = OutputDocument.ImportNode(XmlToApply.DocumentElement, true);
            OutputDocument.ReplaceChild(root, OutputDocument.DocumentElement);

            return OutputDocument;  
        }

        /// <summary>
        /// Keeps only the text between the first and second '#': "#sender" gives "sender", and
        /// "#messageId#x" gives "messageId". Split('#')[1] needs at least one '#' in the input.
        /// Names other than the two cases return an empty string.
        /// </summary>
        public string GetDynamicParameterValue(string p_ParameterName)
        {
            p_ParameterName = p_ParameterName.Split('#')[1];
            string result = String.Empty;            
            switch (p_ParameterName)
            {
                case "sender":
                    // li is the login passed to the constructor. "sender" becomes the
                    // NumeroEntidad of that login's company.
                    EntidadBLL entidadBLL = new EntidadBLL(li);
                    Entidad entidad = entidadBLL.Select(li.IdCompany);
                    result = entidad.NumeroEntidad;
                    break;
                case "messageId":
                    // Each call gives a new GUID in the default hyphenated 36-character form, so
                    // no two messages share an id.
                    Guid newGuid = Guid.NewGuid();
                    result = newGuid.ToString();
                    break;
            }
            return result;
        }

    }
}
