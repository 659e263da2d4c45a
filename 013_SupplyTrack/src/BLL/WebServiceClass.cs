/*
 * Looks up web-service definitions, routes incoming generic outbound XML to the business class for
 * its document type, and applies a service's XSLT to a document. getXML reads the type from the
 * first GenericOutbound element, builds the matching BLL for the caller's login, and returns that
 * BLL's result marked as fetched. Errors raised while a document is being handled are written to
 * the error log before they are rethrown.
 */
#region Using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Serialization;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using XmlV2Class.GenericOutbound;
using System.Web;
#endregion Using
namespace SupplyTrack.BLL
{
	/// <summary>
    /// Description: Logic for WebServiceClass class.
    /// </summary>
    public class WebServiceClassBLL
	{
		#region [Methods]
    /// <summary>
    /// Returns the definition the DAL finds for the given service; a null result becomes a
    /// validation error with the WSnotFound message.
    /// </summary>
    public WebServiceClass SelectNameWebService(WebServiceClass objWS)
		 {
			 WebServiceClassDAL l_objWS = new WebServiceClassDAL();
			 WebServiceClass getwebserviceclass = l_objWS.SelectNameWebService(objWS);
			 if (getwebserviceclass == null)
				 throw new SupplyTrackValidationException(Resources.LogMessages.WSnotFound);
			return getwebserviceclass;
		 }
    public ResultObjects getXML(XmlDocument xmlDoc,LoginInfo objLoginInfo,int idLogWebService,string login)
    {
        ResultObjects ret = new ResultObjects();
        // Parsing the XML and reading its type happen outside the try block, so malformed input
        // fails without the error-log entry written below.
        GenericOutbound2 GenericOutboundRoot = GenericOutbound2.LoadFromString(xmlDoc.InnerXml);

        GenericOutboundType GenericOutbound = GenericOutboundRoot.GenericOutbound3.First;

        string type = GenericOutbound.Type2.Value;
        try
        {
            // Each case builds the matching BLL with the caller's login; only CertificateOfOrigin,
            // BOM and ActualBOM also receive the login string. Pedimento and PedimentosStatus
            // share PedimentoBLL but call different methods. An unrecognised type matches no case,
            // and the method returns the empty ResultObjects created above.
            switch (type)
            {
                case "CertificateOfOrigin":
                    OriginCertificateBLL originCertBll = new OriginCertificateBLL(objLoginInfo);
                    ret = originCertBll.GetXML(xmlDoc, objLoginInfo, idLogWebService,login);
                    break;
                case "Pedimento":
                    PedimentoBLL pedimentoBLL = new PedimentoBLL(objLoginInfo);
                    ret = pedimentoBLL.GetXML(xmlDoc, objLoginInfo, idLogWebService);
                    break;
                case "Consumptions":
                    SupplyTrack.BLL.ConsumptionOrderBLL cobll = new SupplyTrack.BLL.ConsumptionOrderBLL(objLoginInfo);
                    ret = cobll.GetXML(xmlDoc, objLoginInfo, idLogWebService);
                    break;
                case "Inventory_Adjustments":
                    InventoryAdjustmentBLL inventoryAdjustmentBLL = new InventoryAdjustmentBLL(objLoginInfo);
                    ret = inventoryAdjustmentBLL.GetXML(xmlDoc, objLoginInfo, idLogWebService);
                    break;
                case "BOM":
                    MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(objLoginInfo);
                    ret=materialStructureBLL.GetXML(xmlDoc, objLoginInfo, idLogWebService,login);
                    break;
                case "PedimentoRemesa":
                    RemesaBLL remesaBLL = new RemesaBLL(objLoginInfo);
                    ret = remesaBLL.GetXML(xmlDoc, objLoginInfo, idLogWebService);
                    break;
                case "GoodsTransferProof":
                    TransferProofBLL transferProofBLL = new TransferProofBLL(objLoginInfo);
                    ret = transferProofBLL.GetXML(xmlDoc, objLoginInfo, idLogWebService);
                    break;
                case "SaleInvoice":
                    SupplyTrack.BLL.FacturaVentaBLL ventaBLL = new SupplyTrack.BLL.FacturaVentaBLL(objLoginInfo);
                    ret = ventaBLL.GetXML(xmlDoc, objLoginInfo, idLogWebService);
                    break;
                case "PedimentosStatus":
                    PedimentoBLL pedimentoBLL2 = new PedimentoBLL(objLoginInfo);
                    ret = pedimentoBLL2.GetXMLPedimentoStatus(xmlDoc, objLoginInfo, idLogWebService);
                    break;
                case "ActualBOM":
                    MaterialStructureActualBLL materialStructureActualBLL = new MaterialStructureActualBLL(objLoginInfo);
                    ret =materialStructureActualBLL.GetXML(xmlDoc, objLoginInfo, idLogWebService, login);
                    break;
            }
        }
        catch (Exception ex)
        {
            // The message joins the original error text with a resource template whose #DOCTYPE#
            // placeholder is replaced by the document type, such as "SaleInvoice".
            SupplyTrackUnhandledException wsException = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionGenericOutbound.Replace("#DOCTYPE#", type), ex);
            ErrorLogBLL.InsertErrorLog(wsException, objLoginInfo);
            throw wsException;
        }

        // Set on every normal return, including when no case matched.
        ret.GET = true;

        return ret;
    }

    /// <summary>
    /// Loads the stylesheet from the service's Xslt value, runs it over the input with the given
    /// parameters into an in-memory string, then parses that string. The output must be well-formed
    /// XML with a single root, or LoadXml throws.
    /// </summary>
    public XmlDocument TransformXSLT(WebServiceClass p_objWS, XmlDocument p_XML, XsltArgumentList p_parameters)
    {
        // Inicializar resultado
        XmlDocument hmlResult = new XmlDocument();

        // Inicializar la transformación
        XslTransform transformer = new XslTransform();
        try
        {
            transformer.Load(p_objWS.Xslt);
            System.Xml.XPath.XPathNavigator doc = p_XML.CreateNavigator();

            // Transformación
            StringBuilder strResult = new StringBuilder();

            XmlTextWriter xtwResult = new XmlTextWriter(new StringWriter(strResult));
            transformer.Transform(doc, p_parameters, xtwResult);
            hmlResult.LoadXml(strResult.ToString());
        }
        catch (Exception ex)
        {
            throw ex;

        }
        return hmlResult;

    }
    public IList<WebServiceClass> SelectActiveWebServices()
    {
        try
        {
            WebServiceClassDAL objWSClassDAL = new WebServiceClassDAL();
            return objWSClassDAL.SelectActiveWebServices();
        }
        catch (Exception ex)
        {
            
            // No login is passed to this method, so the error is logged under the current login
            // and then wrapped.
            ErrorLogBLL.InsertErrorLog(ex, LoginInfo.CurrentLoginInfo);
            throw new SupplyTrackUnhandledException(ex.Message, ex);
        }
    }
		#endregion
	}
}
