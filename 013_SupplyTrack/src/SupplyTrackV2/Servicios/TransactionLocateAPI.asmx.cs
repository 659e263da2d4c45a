/*
 * Web API endpoint that reports milestone progress for one document reference. It resolves the
 * caller from login and password, takes the first company entity of type 'C' matching COMPANY, and
 * requires a SUPPLIER id. It then builds a DocumentIdentifier from whichever of ORDEN, FACTURA,
 * RELEASE and DT are positive and loads the milestones recorded for that reference. Each milestone
 * gets a link and a text date, and the highest consecutive reached, divided by the configured
 * maximum, gives the progress percentage. Failed login, no matching company, a missing supplier or
 * no milestones all yield a TransactionMilestone holding an empty default EventMilestone.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using XmlV2Class.Transaction;
using System.Data;
using SupplyTrack.Tools;



/// <summary>
/// Descripción breve de LocateAPI
/// </summary>
/// 
namespace SupplyTrack.Servicios
{
    public class TransactionLocateAPI : Tools.WebAPI
    {

        /// <Description>
        /// Procesa las peticiones al webservice y retorna el resultado del mismo
        /// </Description>
        /// <returns>XmlV2Class.Transaction</returns>
        public override object ProcessRequest(Tools.WebAPI.ParametersAPI parameters)
        {
            TransactionMilestone toReturn = new TransactionMilestone();

            int? orden = parameters.GetInteger("ORDEN");
            int? invoice = parameters.GetInteger("FACTURA");
            int? release = parameters.GetInteger("RELEASE");
            int? dt = parameters.GetInteger("DT");
            string Login = parameters.GetString(LoginParameterName);
            string Password = parameters.GetString(PasswordParameterName);
            int? iProvider = parameters.GetInteger("SUPPLIER");
            string CompanyNumber = parameters.GetString("COMPANY");
            string transportType = parameters.GetString("TYPE");
            // Null when the credentials are not accepted, which skips all work and returns the
            // default empty result.
            Objects.LoginInfo LogUser = WebServiceClass.GetLoginInfo(Login, Password);

            if (LogUser != null)
            {
                TransactionStatusBLL _transactionStatusBLL = new TransactionStatusBLL(LogUser);
                Objects.TransactionStatus transactionStatusObj = new Objects.TransactionStatus();
                EventMilestoneTransaction eventMilestone = new TransactionLocateAPI.EventMilestoneTransaction();
                EntidadBLL bllEntity = new EntidadBLL(LogUser);
                EntidadFinder findEntity = new EntidadFinder();
                findEntity.NumeroEntidad = CompanyNumber;
                findEntity.Tipo = 'C';
                IList<Entidad> entityList = bllEntity.SelectEntities(findEntity);
                // If several companies match the number, only the first one is used.
                if (entityList.Count > 0 && iProvider.HasValue)
                {

                    // The highest milestone consecutive configured for this company and supplier
                    // pair is the denominator of the percentage.
                    int maxConsecutive = _transactionStatusBLL.SelectMilestoneConfigMaxConsecutive(entityList[0].IdEntidad, iProvider.Value);
                    DocumentReferenceBLL bll = new DocumentReferenceBLL(LogUser);

                    DocumentIdentifier filter = new DocumentIdentifier();
                    transactionStatusObj.Login = Login;

                    // Only positive ids are copied into the filter, and several may be set
                    // together to identify one reference.
                    if (invoice.HasValue && invoice > 0)
                        filter.IdPurchaseInvoice = invoice.Value;
                    if (orden.HasValue && orden > 0)
                        filter.IdPurchaseOrder = orden.Value;
                    if (release.HasValue && release > 0)
                        filter.IdReleaseDetail = release.Value;
                    if (dt.HasValue && dt > 0)
                        filter.IdTransportDocument = dt.Value;
                    
                    DocumentReference reference = bll.EnsureReference(filter);
                    // Milestones are queried by this reference id together with the login set
                    // above.
                    transactionStatusObj.IdDocumentReference = reference.IdDocumentReference;
                    IList<TransactionLocateItem> documents = _transactionStatusBLL.SelectMilestonesByTransaction(transactionStatusObj);
                    if (documents.Count > 0)
                    {
                        int consecutiveMilestone = 0;
                        int maxConsecutiveAdvanced = 0;
                        foreach (Objects.TransactionLocateItem document in documents)
                        {
                            // A link is built only for items with a company; the first positive id
                            // wins, in the order purchase order, release, invoice, transport
                            // document.
                            if(document.IdCompany > 0)
                            {
                                if (document.IdOrdenCompra > 0)
                                {
                                    document.Link = Urls.Brimelor_ViewOrder(document.IdOrdenCompra, document.IdCompany);
                                }
                                else if (document.IdRelease > 0)
                                {
                                    document.Link = Urls.Brimelor_ViewRelease(document.IdRelease, document.IdCompany);
                                }
                                else if (document.IdFactura > 0)
                                {
                                    document.Link = Urls.Brimelor_ViewInvoice(document.IdFactura, document.IdCompany);
                                }
                                else if (document.IdDocumentoTransporte > 0)
                                {
                                    document.Link = Urls.Brimelor_ViewTransportDocument(document.IdDocumentoTransporte, document.IdCompany);
                                }
                            }
                            // Tracks the highest consecutive among the returned milestones as the
                            // progress reached.
                            if (consecutiveMilestone < document.Consecutive)
                            {
                                consecutiveMilestone = document.Consecutive;
                            }
                            // The creation date is returned as text produced by ToString.
                            document.Date = document.CreationDate.ToString();
                        }
                        maxConsecutiveAdvanced = consecutiveMilestone;
                        // The math is integer and truncates before the result reaches the decimal
                        // field: 3 reached of 8 configured gives 300 / 8 = 37; a maximum of 0
                        // gives 0 instead of dividing.
                        if(maxConsecutive > 0)
                            eventMilestone.AdvancedPercentage = 100 * maxConsecutiveAdvanced / maxConsecutive;
                        else
                            eventMilestone.AdvancedPercentage = 0;
                        // The transport type is echoed back unchanged from the TYPE parameter.
                        eventMilestone.TypeOfTransport = transportType;
                        eventMilestone.Document = documents;
                        toReturn.EventMilestone = eventMilestone;
                    }
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Response shape returned by ProcessRequest; its public fields make up the reply.
        /// </summary>
        public class TransactionMilestone
        {
            /// <summary>
            /// Initialized so the reply always contains an EventMilestone, even when nothing was
            /// found.
            /// </summary>
            public EventMilestoneTransaction EventMilestone = new EventMilestoneTransaction();
        }

        public class EventMilestoneTransaction
        {
            public string TypeOfTransport = string.Empty;
            public decimal AdvancedPercentage = 0;
            /// <summary>
            /// Starts as an empty list, so a reply with no milestones carries an empty document
            /// list.
            /// </summary>
            public IList<TransactionLocateItem> Document = new List<TransactionLocateItem>();
        }
    }
}
