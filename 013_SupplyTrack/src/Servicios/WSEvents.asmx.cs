/*
 * Checks whether any milestone configuration exists for the business event that matches a
 * document's parent. The method first resolves the parent of the given document. It maps the
 * parent's type to a fixed event code and a supplier/customer id, then looks up the business event
 * by that code. It then queries milestone configurations filtered by event, the session's company,
 * the supplier/customer and the inbound flag. It returns "Exist" when at least one configuration
 * matches and an empty string otherwise, including when the parent type has no mapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using Brimelor.Shared.Enums;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Descripción breve de wSEvents
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class WSEvents : System.Web.Services.WebService
    {
        /// <summary>
        /// EnableSession is needed because the method reads the login info from the ASP.NET
        /// session; with ScriptService on the class, client script can call it and gets back a
        /// plain string.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public String SelectMilestoneConfigByBusinessEvent(String DocType, int idDocument)
        {
            // The login info must already be stored under this session key before the call; it is
            // passed to every BLL object below and supplies the company id for the milestone
            // filter.
            LoginInfo objLoginInfo = ((LoginInfo)HttpContext.Current.Session["objLoginInfo"]);
            BusinessEventBLL objBusinessEventBLL = new BusinessEventBLL(objLoginInfo);
            MilestoneConfigFinder obj = new MilestoneConfigFinder();
            MilestoneConfigBLL objBLL = new MilestoneConfigBLL(objLoginInfo);
            IList<MilestoneConfig> lstMilestone = new List<MilestoneConfig>();
            BusinessEventFinder objBusinessEventFinder = new BusinessEventFinder();
            IList<BusinessEvent> lstBusinessEvent = new List<BusinessEvent>();
            String code = String.Empty;
            // Starts at Int32.MinValue so that, if no case assigns it, the later positive check
            // turns it into a null filter.
            Int32? idSupplierCustomer = Int32.MinValue;
            // DocType is the text name of the document type; the enum it maps to, together with
            // idDocument, builds the starting DocumentInfo.
            DocumentGeneralType enuTypeFather = Document.GetEnum(DocType);
            DocumentIdentifier docIndentifier;
            DocumentInfo docInfo = new DocumentInfo(enuTypeFather, idDocument);

            // Branches on the parent's type, not on the type passed in; a parent type with no case
            // leaves code empty, so the method returns an empty string without querying.
            switch (docInfo.DocTypeParent)
            {
                case DocumentGeneralType.ImportDossier:
                {
                    // The identifier is keyed by the parent's id in the property for that parent
                    // type, so the DocumentInfo read next describes the parent document.
                    docIndentifier = new DocumentIdentifier {IdPedimento = docInfo.IdDocumentParent};
                    if (docIndentifier != null)
                    {
                        // docInfo is replaced by the parent's info, so Inbound and the
                        // supplier/customer list now come from the parent; if this is null, code
                        // stays empty and nothing is queried.
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            // Only this case picks between two codes by direction; Inbound must
                            // hold a value here, since .Value on an empty nullable throws
                            // InvalidOperationException.
                            code = docInfo.Inbound.Value ? "MEXIMEXFD" : "MEXEXRTFD";
                            // Reduces the parent's supplier/customer list to a single id; further
                            // down, only a positive result is used as a filter.
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
                // The remaining cases follow the same pattern as ImportDossier, each with a single
                // fixed event code.
                case DocumentGeneralType.WMS:
                {
                    docIndentifier = new DocumentIdentifier {IdWMS = docInfo.IdDocumentParent};
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXWMSRDE";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
                case DocumentGeneralType.YMS:
                {
                    docIndentifier = new DocumentIdentifier { IdYMS = docInfo.IdDocumentParent };
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXYMSRDE";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
                case DocumentGeneralType.TransportDocument:
                {
                    docIndentifier = new DocumentIdentifier { IdTransportDocument = docInfo.IdDocumentParent };
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXTRDODE";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
                case DocumentGeneralType.PurchaseInvoice:
                {
                    docIndentifier = new DocumentIdentifier { IdPurchaseInvoice = docInfo.IdDocumentParent };
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXPRINDE";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }

                case DocumentGeneralType.SalesInvoice:
                {
                    docIndentifier = new DocumentIdentifier { IdSalesInvoice = docInfo.IdDocumentParent };
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXSLINDE";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
                case DocumentGeneralType.LogisticInvoice:
                {
                    docIndentifier = new DocumentIdentifier { IdLogisticInvoice = docInfo.IdDocumentParent };
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXLOBIDL";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
                // This case sets the same identifier property and event code as LogisticInvoice,
                // so both parent types resolve to the same business event.
                case DocumentGeneralType.LogisticBilling:
                {
                    docIndentifier = new DocumentIdentifier { IdLogisticInvoice = docInfo.IdDocumentParent };
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXLOBIDL";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
                case DocumentGeneralType.PurchaseRelease:
                {
                    docIndentifier = new DocumentIdentifier { IdPurchaseRelease = docInfo.IdDocumentParent };
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXPUREDE";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
                case DocumentGeneralType.SalesRelease:
                {
                    docIndentifier = new DocumentIdentifier { IdSalesRelease = docInfo.IdDocumentParent };
                    if (docIndentifier != null)
                    {
                        docInfo = docIndentifier.DocumentInfo;
                        if (docInfo != null)
                        {
                            code = "MEXSAREDE";
                            idSupplierCustomer =
                                new DocumentReferenceBLL(objLoginInfo).validateListSupplierCustomer(
                                    docInfo.LstSupplierCustomer);
                        }
                    }
                    break;
                }
            }

            // An empty code means the parent type has no mapping or the parent info was null, and
            // the method goes straight to the empty return.
            if (!string.IsNullOrEmpty(code))
            {
                
                // The event code is the only criterion set on the business event finder.
                objBusinessEventFinder.EventCode = code;
                // Only the first returned event's id is used, so if several events share a code
                // the rest are ignored.
                lstBusinessEvent = objBusinessEventBLL.Select(objBusinessEventFinder);
                if (lstBusinessEvent.Count > 0)
                {
                    obj.IdBusinessEvent = lstBusinessEvent[0].IdBusinessEvent;
                    // Scopes milestone configurations to the company of the logged-in user.
                    obj.IdCompany = objLoginInfo.IdCompany;
                    // A null id fails the > 0 test, so only positive ids pass. For example, 42
                    // filters by supplier/customer 42, while 0, a negative value or the
                    // Int32.MinValue start sets the filter to null.
                    if (idSupplierCustomer > 0 && idSupplierCustomer != null)
                        obj.IdSupplierCustomer = idSupplierCustomer;
                    else {
                        obj.IdSupplierCustomer = null;
                    }
                    // Copies the parent's direction into the filter so inbound and outbound
                    // configurations are kept apart.
                    if (docInfo != null) obj.Inbound = docInfo.Inbound;
                    // Runs the milestone query with every filter set above; only the count of the
                    // result matters to this method.
                    lstMilestone = objBLL.Select(obj);
                    if (lstMilestone.Count > 0)
                    {
                        // The caller receives only this marker, not the matching configurations.
                        return "Exist";
                      
                    }
                }
            }

            // Reached when the code is empty, no business event has the code, or no milestone
            // configuration matches the filter.
            return string.Empty;
        }
    }
}
