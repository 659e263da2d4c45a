/*
 * Lists the exceptions recorded against one document, chosen by the DocType and Id query
 * parameters and optionally narrowed to one IdException. It shows that document's number and lets
 * a user edit each exception's cause, responsible actor, user and entity in the grdExceptions
 * grid. Page_Load runs DocumentRelatedException on every request to fill lblDocument and
 * ExceptionDocument. On the first request, LoadExceptions gathers the exceptions of the document
 * and, for header types, of its detail records, and binds them. grdExceptions_RowDataBound fills
 * each row's dropdowns and popup buttons, and the edit, update and cancel handlers change
 * EditIndex and call LoadExceptions again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using Brimelor.Shared.Enums;
using System.Data;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ViewExceptions : SupplyTrackPage
    {
        /// <summary>
        /// Zero-based cell index of the 6sPKYK button column. The header, every data row and the
        /// footer hide the cell at this index together so the columns stay aligned. It must follow
        /// the column order of the grid markup.
        /// </summary>
        protected const int grdExceptionsColumns_btnPKYK = 11;
        /// <summary>
        /// Zero-based cell index of the action column. It is hidden in the header and in every data
        /// row when isUserInRole("1547") is false, and like the constant above it must match the
        /// grid's column order.
        /// </summary>
        protected const int grdExceptionsColumns_btnAction = 14;

        #region Persistent Fields

        /// <summary>
        /// Document type key, read straight from the query string on every access, or an empty
        /// string when the parameter is missing. Objects.Document.GetEnum turns it into a
        /// DocumentGeneralType, and an Undefined result makes both loaders skip all lookups. An
        /// empty value also hides bNew in Page_Load unless the later role check shows it again.
        /// </summary>
        public string DocType
        {
            get
            {
                return Request.QueryString["DocType"] ?? String.Empty;
            }
            set
            {
                DocType = value;
            }
        }

        public string DocName
        {
            get
            {
                // The name is computed again on each read by mapping DocType to its enum and
                // passing that to GetDocumentName.
                DocumentGeneralType enumDoc = Objects.Document.GetEnum(DocType);
                return Objects.Document.GetDocumentName(enumDoc);
            }
        }
        public int IdDocument
        {
            get
            {
                var idDocument = Request.QueryString["Id"];
                // A value kept in ViewState under "Id" wins over the query string. Otherwise a
                // missing or empty Id parameter is read as "-1", and a non-numeric one makes
                // int.Parse throw. Any result of zero or less becomes -1, so Id=25 gives 25 while
                // Id=0 or no Id gives -1. That value is what every BLL lookup on this page then
                // receives as the document id.
                int DocId = (int)(ViewState["Id"] ?? int.Parse(!string.IsNullOrEmpty(idDocument) ? idDocument : "-1"));
                return DocId > 0 ? DocId : -1;
            }
        }
        public int IdException
        {
            get
            {
                var Idexception = Request.QueryString["IdException"];
                // Same rule as IdDocument, using the "IdException" key. IdException=7 yields 7,
                // while a missing, empty or non-positive value yields -1. Only a positive result
                // makes LoadExceptions show that single exception.
                int DocId = (int)(ViewState["IdException"] ?? int.Parse(!string.IsNullOrEmpty(Idexception) ? Idexception : "-1"));
                return DocId > 0 ? DocId : -1;
            }

        }
        /// <summary>
        /// Query-string fragment naming the current document, written by DocumentRelatedException
        /// as "IdDocument=" plus the id plus "&amp;DocType=" plus the enum. Concatenating the enum
        /// uses its name, so id 25 of type Reception gives "IdDocument=25&amp;DocType=Reception".
        /// It stays empty for types without a filling case, and for PermissionPart when no detail
        /// is found.
        /// </summary>
        public string ExceptionDocument = string.Empty;

        public string URLWebService
        {
            get
            {
                // A value stored through the setter lives in ViewState, survives postbacks and
                // takes precedence. With nothing stored, the getter builds the default each time
                // from ApplicationSettings.SiteAddress plus the events service path.
                if (ViewState["urlwebservice"] == null)
                    return SupplyTrack.Tools.ApplicationSettings.SiteAddress + @"/Servicios/WSEvents.asmx/SelectMilestoneConfigByBusinessEvent";
                else
                    return (string)ViewState["urlwebservice"];
            }

            set
            {
                ViewState["urlwebservice"] = value;
            }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the IsPostBack check, so the document label and ExceptionDocument are
            // rebuilt on every request, postbacks included.
            DocumentRelatedException();
            if (!IsPostBack)
            {
                // With a document type, the new-exception button calls a client-side function
                // whose name ends in this page's ClientID, so the script must define a function
                // under exactly that name. Without a type, the button is hidden.
                if (DocType != String.Empty)
                    bNew.Attributes.Add("onclick", "openException_" + this.ClientID + "()");
                else
                    bNew.Visible = false;

                // The grid is bound here only on the first request; on postbacks the grid event
                // handlers call LoadExceptions themselves. The role check below runs after the
                // DocType test, so a user holding that role sees bNew even when DocType is empty
                // and the button was just hidden.
                LoadExceptions();

                //Verificar si el usuario tiene permisos para ver el botón Agregar una excepción
                if (isUserInRole("1548"))
                {
                    //Poner visible el botón para cargar
                    bNew.Visible = true;
                }

            }

        }


        /// <summary>
        /// Builds the list bound to grdExceptions. With a positive IdException, only that exception
        /// is shown. Otherwise the switch decides, per document type, whether to list only the
        /// record's own exceptions or also those of its detail records; each detail is queried
        /// through GetMilestoneException with a detail-specific type. An Undefined type, or a type
        /// with no listing case, leaves the list empty, which binds an empty grid and hides the
        /// related-document labels.
        /// </summary>
        protected void LoadExceptions()
        {
            //Presenta una o todas las excepciones del documento especifico
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            ExceptionTrackBLL bllExceptionTrack = new ExceptionTrackBLL(login);
            ExceptionTrackFinder find = new ExceptionTrackFinder();
            IList<ExceptionTrack> lstExceptionTrack = new List<ExceptionTrack>();
            IList<ExceptionTrack> result = new List<ExceptionTrack>();
            ExceptionTrack gridExcep = new ExceptionTrack();
            // Some cases reassign this local to a detail type; the change only affects the later
            // calls inside the same case.
            DocumentGeneralType Documento = Objects.Document.GetEnum(DocType);
            if (Documento != DocumentGeneralType.Undefined)
            {
                if (IdException > 0)
                {
                    // Both IdDocument and IdException are passed. If more than one row comes back,
                    // only result[0] is shown.
                    result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, IdException);
                    if (result.Count > 0)
                    {
                        gridExcep = result[0];
                        lstExceptionTrack.Add(gridExcep);
                    }
                }
                else
                {
                    ExceptionTrack _gridExc;
                    // Every case below passes 0 as the third argument, where the branch above
                    // passes a specific IdException. Header cases append to lstExceptionTrack,
                    // while single-record cases replace it with the returned list.
                    switch (Documento)
                    {
                        // Permission header: its own exceptions come first, then every exception
                        // of each PrepedimentoDetail whose IdPrepedimento equals IdDocument, read
                        // as PermissionPart. With 2 header exceptions and two details holding 1
                        // and 3, six rows result in that order.
                        case DocumentGeneralType.PermissionDetail:
                            //Excepciones ligadas a Pedimento
                            var bllPrepedimentoDetails = new PrepedimentoDetailBLL(login);
                            var findPrepedimentoDetails = new PrepedimentoDetailFinder();
                            IList<PrepedimentoDetail> lstPrepedimentoDetails = new List<PrepedimentoDetail>();
                            findPrepedimentoDetails.IdPrepedimento = IdDocument;
                            lstPrepedimentoDetails = bllPrepedimentoDetails.Select(findPrepedimentoDetails);
                            find = new ExceptionTrackFinder();
                            result = new List<ExceptionTrack>();
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                for (int s = 0; s < result.Count; s++)
                                {
                                    gridExcep = result[s];
                                    lstExceptionTrack.Add(gridExcep);
                                }
                            }

                            //Excepciones ligadas a Detalle de pedimento
                            Documento = DocumentGeneralType.PermissionPart;
                            // Documento now holds PermissionPart, so each detail lookup below uses
                            // the detail type rather than the header type.
                            foreach (PrepedimentoDetail prepedimentoDetail in lstPrepedimentoDetails)
                            {
                                result = bllExceptionTrack.GetMilestoneException(Documento, prepedimentoDetail.IdDetallePrepedimento, 0);
                                if (result.Count > 0)
                                {
                                    for (int s = 0; s < result.Count; s++)
                                    {
                                        gridExcep = result[s];
                                        lstExceptionTrack.Add(gridExcep);
                                    }
                                }
                            }
                            break;
                        // Invoice and customer credit: each FacturaDetalleServicio of the invoice
                        // contributes at most one exception. Details are read as
                        // InvoiceDetailService for Invoice and as InvoiceDetailCreditVendor for
                        // CreditCustomer. All header exceptions are appended afterwards, so here
                        // detail rows precede header rows, unlike the permission case.
                        case DocumentGeneralType.Invoice:
                        case DocumentGeneralType.CreditCustomer:
                            //Excepciones ligadas a Detalle de factura
                            FacturaDetalleFinder findFacturaDetalle = new FacturaDetalleFinder();
                            FacturaDetalleServicioBLL _bllFacturaDetalleService;
                            _bllFacturaDetalleService = new FacturaDetalleServicioBLL(login);
                            IList<FacturaDetalleServicio> lstDetalleFacturaService;
                            lstDetalleFacturaService = new List<FacturaDetalleServicio>();
                            findFacturaDetalle.IdFactura = IdDocument;
                            lstDetalleFacturaService = _bllFacturaDetalleService.Select(findFacturaDetalle);
                            foreach (FacturaDetalleServicio gridDetailsInvoice in lstDetalleFacturaService)
                            {
                                if (Documento == DocumentGeneralType.Invoice)
                                    result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.InvoiceDetailService, gridDetailsInvoice.IdDetalleFacturaServicio, 0);
                                else
                                    result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.InvoiceDetailCreditVendor, gridDetailsInvoice.IdDetalleFacturaServicio, 0);

                                if (result.Count > 0)
                                {
                                    // Only result[0] is taken per detail, so a detail with three
                                    // exceptions shows one row.
                                    gridExcep = result[0];
                                    lstExceptionTrack.Add(gridExcep);
                                }

                            }
                            //Excepciones ligadas a Factura servicios y factura internacional
                            result = new List<ExceptionTrack>();
                            // Documento still holds the header type here, since this case never
                            // reassigns it.
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                for (int s = 0; s < result.Count; s++)
                                {
                                    gridExcep = result[s];
                                    lstExceptionTrack.Add(gridExcep);
                                }
                            }
                            break;
                        // Vendor debit and payment credit follow the invoice pattern, using
                        // FacturaDetalle rows from SelectIdInvoiceDetailbyInvoice. DebitVendor
                        // details are read as InvoiceDetailInternational and CreditCustomerPayment
                        // details as InvoiceDetailVendor. Each detail gives one exception, and
                        // every header exception follows.
                        case DocumentGeneralType.DebitVendor:
                        case DocumentGeneralType.CreditCustomerPayment:
                            FacturaDetalleBLL _bllFacturaDetalle = new FacturaDetalleBLL(login);
                            FacturaDetalle _DetalleFactura = new FacturaDetalle();
                            IList<FacturaDetalle> _lstDetalleFactura = new List<FacturaDetalle>();
                            _DetalleFactura.IdFactura = IdDocument;
                            _lstDetalleFactura = _bllFacturaDetalle.SelectIdInvoiceDetailbyInvoice(_DetalleFactura);
                            foreach (FacturaDetalle gridDetailsInvoice in _lstDetalleFactura)
                            {
                                if (Documento == DocumentGeneralType.DebitVendor)
                                    result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.InvoiceDetailInternational, gridDetailsInvoice.IdDetalleFactura, 0);
                                else
                                    result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.InvoiceDetailVendor, gridDetailsInvoice.IdDetalleFactura, 0);

                                if (result.Count > 0)
                                {
                                    gridExcep = result[0];
                                    lstExceptionTrack.Add(gridExcep);
                                }

                            }
                            //Excepciones ligadas a Factura servicios y factura internacional
                            result = new List<ExceptionTrack>();
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                for (int s = 0; s < result.Count; s++)
                                {
                                    gridExcep = result[s];
                                    lstExceptionTrack.Add(gridExcep);
                                }
                            }
                            break;
                        // Detail types listed on their own: when the result has rows it becomes
                        // lstExceptionTrack itself. An empty result leaves the empty list created
                        // above.
                        case DocumentGeneralType.InvoiceDetailInternational:
                        case DocumentGeneralType.InvoiceDetailVendor:
                            //Excepciones ligadas a Detalle de factura
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                lstExceptionTrack = result;
                            }
                            break;
                        // Release and empty release share the detail query. The branch below only
                        // picks the pair of types: Release with ReleaseDetail, or ReleaseEmpty
                        // with ReleaseEmptyDetail. In both, the header exceptions come first,
                        // followed by every exception of every detail.
                        case DocumentGeneralType.Release:
                        case DocumentGeneralType.ReleaseEmpty:
                            var _blBillRelease = new ReleaseBLL(getLoginInfo());
                            var _blBillReleaseDetail = new ReleaseDetailBLL(getLoginInfo());
                            var releases = new Objects.ReleaseDetailFinder();
                            IList<ReleaseDetail> lstReleaseDetails = new List<ReleaseDetail>();
                            releases.IdRelease = IdDocument;
                            // Details are matched on IdRelease equal to IdDocument.
                            lstReleaseDetails = _blBillReleaseDetail.Select(releases);

                            if (Documento == DocumentGeneralType.Release)
                            {
                                result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.Release, IdDocument, 0);
                                if (result.Count > 0)
                                {
                                    for (int s = 0; s < result.Count; s++)
                                    {
                                        gridExcep = result[s];
                                        lstExceptionTrack.Add(gridExcep);
                                    }
                                }

                                foreach (var releaseDetail in lstReleaseDetails)
                                {
                                    var detail = releaseDetail;
                                    result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.ReleaseDetail, detail.IdReleaseDetail, 0);
                                    if (result.Count > 0)
                                    {
                                        for (int s = 0; s < result.Count; s++)
                                        {
                                            gridExcep = result[s];
                                            lstExceptionTrack.Add(gridExcep);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Empty-release variant: the same steps using the ReleaseEmpty and
                                // ReleaseEmptyDetail types.
                                result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.ReleaseEmpty, IdDocument, 0);
                                if (result.Count > 0)
                                {
                                    for (int s = 0; s < result.Count; s++)
                                    {
                                        gridExcep = result[s];
                                        lstExceptionTrack.Add(gridExcep);
                                    }
                                }

                                foreach (var releaseDetail in lstReleaseDetails)
                                {
                                    var detail = releaseDetail;
                                    result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.ReleaseEmptyDetail, detail.IdReleaseDetail, 0);
                                    if (result.Count > 0)
                                    {
                                        for (int s = 0; s < result.Count; s++)
                                        {
                                            gridExcep = result[s];
                                            lstExceptionTrack.Add(gridExcep);
                                        }
                                    }
                                }
                            }

                            break;
                        // Types whose exceptions are read only for the record itself, keyed by
                        // IdDocument, with no detail expansion.
                        case DocumentGeneralType.PermissionPart:
                        case DocumentGeneralType.QuoteService:
                        case DocumentGeneralType.Liquidation:
                        case DocumentGeneralType.Timeplan:
                        case DocumentGeneralType.ReceptionDetail:
                        case DocumentGeneralType.YMSReceptionDetail:
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                lstExceptionTrack = result;
                            }
                            break;
                        // Packing-list reception: header exceptions come first. Then each
                        // YMSReceptionDetail whose IdPackingList equals IdDocument adds all of its
                        // exceptions, read as YMSReceptionDetail.
                        case DocumentGeneralType.YMSReception:
                            //Excepciones ligadas a Recepcion
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                // From here on, lstExceptionTrack refers to the list returned for
                                // the header, so the detail rows below are added to that same
                                // list.
                                lstExceptionTrack = result;
                            }

                            //Excepciones ligadas a PackingList
                            YMSReceptionDetailBLL _blYMSReceptionDetail = new YMSReceptionDetailBLL(login);
                            YMSReceptionDetailFinder findYMSReceptionDetail = new YMSReceptionDetailFinder();
                            findYMSReceptionDetail.IdPackingList = IdDocument;
                            IList<YMSReceptionDetail> _lstYMSReceptionDetail = _blYMSReceptionDetail.Select(findYMSReceptionDetail);

                            foreach (YMSReceptionDetail detail in _lstYMSReceptionDetail)
                            {
                                result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.YMSReceptionDetail, detail.IdYMSReceptionDetail, 0);
                                if (result.Count > 0)
                                {
                                    foreach (ExceptionTrack exceptionTrack in result)
                                    {
                                        _gridExc = exceptionTrack;
                                        lstExceptionTrack.Add(_gridExc);
                                    }

                                }
                            }

                            break;
                        // Reception: nothing is listed unless ReceptionBLL.Select finds the
                        // reception. When it does, its own exceptions come first, and each detail
                        // from SelectReceptionDetail adds all of its exceptions under
                        // ReceptionDetail.
                        case DocumentGeneralType.Reception:
                            //Excepciones ligadas a Recepcion
                            var Recepcion_ = new ReceptionFinder { IdReception = IdDocument };
                            var DetalleRecepcion_ = new ReceptionDetailFinder { IdReception = IdDocument };
                            ReceptionBLL _blReception = new ReceptionBLL(login);
                            IList<Objects.Reception> _lstReception = _blReception.Select(Recepcion_);
                            if (_lstReception.Count > 0)
                            {
                                result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                                if (result.Count > 0)
                                {
                                    lstExceptionTrack = result;
                                }
                                // The detail finder carries the same IdReception, so only details
                                // of this reception are walked. The details are stored on the
                                // first reception object and read back for the loop.
                                _lstReception[0].LstReceptionDetails = _blReception.SelectReceptionDetail(DetalleRecepcion_);
                                foreach (var detail in _lstReception[0].LstReceptionDetails)
                                {
                                    result = bllExceptionTrack.GetMilestoneException(DocumentGeneralType.ReceptionDetail, detail.IdReceptionDetail, 0);
                                    if (result.Count > 0)
                                    {
                                        foreach (ExceptionTrack exceptionTrack in result)
                                        {
                                            _gridExc = exceptionTrack;
                                            lstExceptionTrack.Add(_gridExc);
                                        }

                                    }
                                }
                            }
                            break;
                        // Transport document: its own exceptions come first, then those of each
                        // packing-list detail row returned by the data-set query.
                        case DocumentGeneralType.DocumentoTransporte:
                            var bllDt = new DocumentoTransporteBLL(new LoginInfo());
                            var pkbd_T = new DocumentoTransporteFinder();
                            var pl_T = new PackingListBLL(login);
                            var list_T = new List<PackingList>();
                            var fPL_T = new PackingListFinder();
                            fPL_T.IdBL = IdDocument;
                            pkbd_T.IdDocumentoTransporte = IdDocument;
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                lstExceptionTrack = result;
                            }
                            // The query takes the connection string, the document id and the
                            // culture from session, so Session["culture"] must be set or ToString
                            // throws. Only the first table of the returned DataSet is read.
                            DataSet containers = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarPackingList(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdDocument, Session["culture"].ToString());
                            DataTable dtcontainers = containers.Tables[0];

                            // Documento switches to PackingList, so every row below is looked up
                            // as a packing-list detail.
                            Documento = DocumentGeneralType.PackingList;

                            if (dtcontainers.Rows.Count > 0)
                            {

                                for (int i = 0; i < dtcontainers.Rows.Count; i++)
                                {
                                    // Rows whose IdDetallePackingList parses to zero or less are
                                    // skipped, and a null or non-numeric cell makes int.Parse
                                    // throw. For example, a row with id 14 adds every PackingList
                                    // exception of detail 14.
                                    if (int.Parse(dtcontainers.Rows[i]["IdDetallePackingList"].ToString()) > 0)
                                    {
                                        result = bllExceptionTrack.GetMilestoneException(Documento, int.Parse(dtcontainers.Rows[i]["IdDetallePackingList"].ToString()), 0);
                                        foreach (ExceptionTrack exceptionTrack in result)
                                        {
                                            _gridExc = exceptionTrack;
                                            lstExceptionTrack.Add(_gridExc);
                                        }
                                    }
                                }
                            }

                            break;
                        // Packing-list detail listed on its own. IdDocument is the packing-list
                        // detail id here, as in the transport-document case above and in
                        // DocumentRelatedException.
                        case DocumentGeneralType.PackingList:
                            //Excepciones ligadas a PackingList
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                lstExceptionTrack = result;
                            }
                            break;
                        // The types from here to ReleaseEmptyDetail list nothing. They match a
                        // case only to end the switch, with the same result as a type that has no
                        // case at all. ReleaseDetail and ReleaseEmptyDetail still get a document
                        // label in DocumentRelatedException.
                        case DocumentGeneralType.ClassificationDetail:
                            break;
                        case DocumentGeneralType.DevolutionFI:
                            break;
                        case DocumentGeneralType.InvoiceRevenues:
                            break;
                        case DocumentGeneralType.ManifestStock:
                            break;
                        case DocumentGeneralType.POCharged:
                            break;
                        case DocumentGeneralType.PreBLAttachment:
                            break;
                        case DocumentGeneralType.CreleaseDetailOrderTally:
                            break;
                        case DocumentGeneralType.Quote:
                            break;
                        case DocumentGeneralType.ClassificationDetailStock:
                            break;
                        case DocumentGeneralType.BreakbulkClassified:
                            break;
                        case DocumentGeneralType.BreakbulkClassifiedStock:
                            break;
                        case DocumentGeneralType.LiquidationDetail:
                            break;
                        case DocumentGeneralType.VM:
                            break;
                        case DocumentGeneralType.ConsolidationTask:
                            break;
                        case DocumentGeneralType.CrossDockingTask:
                            break;
                        case DocumentGeneralType.ReleaseDetail:
                        case DocumentGeneralType.ReleaseEmptyDetail:
                            break;

                        // Service and vendor-credit invoice details listed on their own, using the
                        // same single-record pattern as InvoiceDetailVendor.
                        case DocumentGeneralType.InvoiceDetailCreditVendor:
                        case DocumentGeneralType.InvoiceDetailService:
                            //Excepciones ligadas a Detalle de factura
                            result = bllExceptionTrack.GetMilestoneException(Documento, IdDocument, 0);
                            if (result.Count > 0)
                            {
                                lstExceptionTrack = result;
                            }
                            break;
                    }
                }

            }
            // Both branches bind, so an empty list still clears rows left from an earlier bind.
            // Only the empty case hides lblRelatedTo and lblDocument, and nothing on this page
            // makes them visible again.
            if (lstExceptionTrack.Count > 0)
            {
                grdExceptions.DataSource = lstExceptionTrack;
                grdExceptions.DataBind();
            }
            else
            {
                grdExceptions.DataSource = lstExceptionTrack;
                grdExceptions.DataBind();
                lblRelatedTo.Visible = false;
                lblDocument.Visible = false;
            }
        }
        /// <summary>
        /// Runs once for each header, data and footer row. The 6sPKYK cell is hidden in each of
        /// those rows, and the action cell in the header and each data row, so hidden columns line
        /// up. isUserInRole builds a new SecurityBLL on each call, so the role is checked again for
        /// every row.
        /// </summary>
        protected void grdExceptions_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            // The setting is read on every call rather than once per bind.
            bool View6SPKYK = SupplyTrack.Tools.ApplicationSettings.View6SPKYK;

            if (e.Row.RowType == DataControlRowType.Header)
            {
                if (!View6SPKYK)
                {
                    e.Row.Cells[grdExceptionsColumns_btnPKYK].Visible = false;

                }
                if (!isUserInRole("1547"))//Acción´
                {
                    e.Row.Cells[grdExceptionsColumns_btnAction].Visible = false;
                }
            }
            // Each editable control is looked up by ID and used only when the row contains it, so
            // the same code serves row templates with or without that control.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //Validaciones cabecera
                DropDownList ddlCausesHead = (DropDownList)(e.Row.FindControl("ddlCausa"));
                DropDownList _grdddlCausaFactor = (DropDownList)(e.Row.FindControl("ddlCausaFactor"));
                SupplyTrackAutocompleteAdd _grdtxtUserFactor = (SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd)(e.Row.FindControl("txtUserFactor"));
                DropDownList _grdddlEntityFactor = (DropDownList)(e.Row.FindControl("ddlEntityFactor"));
                Label _grdlblException = (Label)(e.Row.FindControl("lblException"));

                // The cause list is rebuilt for this row, then the item whose value equals the
                // hidden IdCausa is selected; with no match, the first bound item stays selected.
                // The hidden field must exist whenever ddlCausa does, because its Value is read
                // without a null test.
                if (ddlCausesHead != null)
                {
                    ddlCauses_OnLoad(ddlCausesHead);

                    HiddenField _grdhdfIdCausa = (HiddenField)(e.Row.FindControl("hdfIdCausa"));
                    if (ddlCausesHead.Items.FindByValue(_grdhdfIdCausa.Value) != null)
                    {
                        ddlCausesHead.Items.FindByValue(_grdhdfIdCausa.Value).Selected = true;
                    }
                }

                // Same rebuild-and-preselect for the actor list, matched against the hidden
                // IdFactorActor.
                if (_grdddlCausaFactor != null)
                {
                    ddlCausaFactor_OnLoad(_grdddlCausaFactor);

                    HiddenField _grdhdfIdFactorActor = (HiddenField)(e.Row.FindControl("hdfIdFactorActor"));
                    if (_grdddlCausaFactor.Items.FindByValue(_grdhdfIdFactorActor.Value) != null)
                    {
                        _grdddlCausaFactor.Items.FindByValue(_grdhdfIdFactorActor.Value).Selected = true;
                    }
                }

                // When a user id is stored, the user is loaded through UserBLL. The autocomplete
                // then gets Login as its value and Name as its text; an empty hidden value leaves
                // the control unchanged.
                if (_grdtxtUserFactor != null)
                {
                    HiddenField _grdhdfIdFactorUser = (HiddenField)(e.Row.FindControl("hdfIdFactorUser"));

                    UserBLL _blUser = new UserBLL(SupplyTrackPage.getLoginInfo());
                    if (!string.IsNullOrEmpty(_grdhdfIdFactorUser.Value))
                    {
                        User _usrFactor = _blUser.Select(_grdhdfIdFactorUser.Value);
                        _grdtxtUserFactor.valueID = _usrFactor.Login;
                        _grdtxtUserFactor.Text = _usrFactor.Name;
                        _grdtxtUserFactor.Enabled(true);
                    }
                }

                // The entity list is reduced to the one entity stored for the exception and
                // locked. The hidden IdFactorEntity must be numeric, since Int32.Parse throws on
                // an empty or non-numeric value.
                if (_grdddlEntityFactor != null)
                {
                    IList<Entidad> _LstEntidad = new List<Entidad>();

                    EntidadBLL _blEntidad = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                    EntidadFinder _fndEntity = new EntidadFinder();
                    HiddenField _grdhdfIdFactorEntity = (HiddenField)(e.Row.FindControl("hdfIdFactorEntity"));

                    _fndEntity.IdEntidad = Int32.Parse(_grdhdfIdFactorEntity.Value);
                    _LstEntidad = _blEntidad.SelectentityById(_fndEntity);
                    // When SelectentityById finds nothing, the dropdown keeps whatever items it
                    // already had.
                    if (_LstEntidad.Count > 0)
                    {
                        _grdddlEntityFactor.DataSource = null;
                        _grdddlEntityFactor.Items.Clear();
                        _grdddlEntityFactor.DataSource = _LstEntidad;
                        _grdddlEntityFactor.DataTextField = "RazonSocial";
                        _grdddlEntityFactor.DataValueField = "IdEntidad";
                        _grdddlEntityFactor.DataBind();
                        _grdddlEntityFactor.SelectedValue = _LstEntidad[0].IdEntidad.ToString();
                        _grdddlEntityFactor.Enabled = false;
                    }

                }

                //Validacion pop-up update
                Label lblGUID = (Label)(e.Row.FindControl("lblGUID"));
                HtmlInputButton lnkView = (HtmlInputButton)(e.Row.FindControl("lnkView"));

                // The view button opens the update popup for this exception, identified by the
                // GUID text of lblGUID.
                lnkView.Attributes.Add("onclick", "window.open('../Forms/Pop_ExceptionUpdate.aspx?GUID=" + lblGUID.Text + "','UE','width=1000,height=200,top=200,left=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");


                Label _lblExceptionDispute = (Label)(e.Row.FindControl("lblException"));
                HtmlInputButton lnkViewDispute = (HtmlInputButton)(e.Row.FindControl("lnkViewDispute"));

                // Both values are URL-encoded and then escaped for a JavaScript string literal, so
                // an & or a quote in the exception id or DocType cannot split the query string or
                // end the script string. IdDocument is an int and is appended as is.
                lnkViewDispute.Attributes.Add("onclick", "window.open('../Forms/Pag_ExceptionDispute.aspx?idException=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(_lblExceptionDispute.Text)) + "&DocType=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(DocType)) + "&IdDocument=" + IdDocument + "&Menu=0','UE','width=1000,height=460,top=200,left=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                //validacion para el boton 6sPKYK
                if (!View6SPKYK)
                {
                    // With the 6sPKYK setting off, data cells are hidden to match the header.
                    // Otherwise the button opens the 6sPKYK popup for the exception id shown in
                    // lblException.
                    e.Row.Cells[grdExceptionsColumns_btnPKYK].Visible = false;
                }
                else
                {
                    HtmlInputButton btnPKYK = (HtmlInputButton)(e.Row.FindControl("btnPKYK"));
                    Label _lblExceptionPKYK = (Label)(e.Row.FindControl("lblException"));
                    btnPKYK.Attributes.Add("onclick", "window.open('../Forms/Pop_6sPKYK.aspx?IDExc=" + _lblExceptionPKYK.Text + "','PK','width=1000,height=400,top=200,left=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                }
                // The action cell is hidden per row with the same role test used for the header.
                if (!isUserInRole("1547"))//Acción
                {
                    e.Row.Cells[grdExceptionsColumns_btnAction].Visible = false;
                }

                //Validación fleje critico
                Objects.ExceptionTrack item = (Objects.ExceptionTrack)e.Row.DataItem;
                // The cast of DataItem to ExceptionTrack holds because LoadExceptions always binds
                // a list of ExceptionTrack. Critical exceptions get the ExceptionCriticalButton
                // style on their status image.
                if (item.Critico)
                {
                    Image _exceptionStatus = (Image)e.Row.FindControl("ExceptionStatus");
                    _exceptionStatus.CssClass = "ExceptionCriticalButton";
                }

            }
            // The footer cell is hidden too, so the footer shows the same columns as the header
            // and the rows.
            if (e.Row.RowType == DataControlRowType.Footer)
            {

                if (!View6SPKYK)
                {
                    e.Row.Cells[grdExceptionsColumns_btnPKYK].Visible = false;
                }
            }
        }

        /// <summary>
        /// Fills lblDocument with the number of the document the exceptions belong to, reaching up
        /// from a detail id to its header where needed, and sets ExceptionDocument. Types without a
        /// case, or with an empty case, leave the label as the markup has it and ExceptionDocument
        /// empty.
        /// </summary>
        protected void DocumentRelatedException()
        {
            //Consultar información para el pop-up
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            // DocType is mapped again here, separately from LoadExceptions, and an Undefined
            // result skips the switch entirely.
            DocumentGeneralType Documento = Objects.Document.GetEnum(DocType);
            if (Documento != DocumentGeneralType.Undefined)
            {
                // Header types are read directly by IdDocument. Detail types first load the detail
                // by IdDocument, then the header through the parent id found on it.
                switch (Documento)
                {
                    // Permission header: the label shows NumeroPedimento, and ExceptionDocument is
                    // set even when the pedimento is not found.
                    case DocumentGeneralType.PermissionDetail:
                        var objPermiso = new Pedimento();
                        var bllPermiso = new PedimentoBLL(login);
                        objPermiso = bllPermiso.Select(IdDocument);
                        if (objPermiso != null)
                        {
                            lblDocument.Text = objPermiso.NumeroPedimento;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    case DocumentGeneralType.PermissionPart:
                        var objPedimento = new Pedimento();
                        var bllPedimento = new PedimentoBLL(login);
                        var bllPrepedimentoDetails = new PrepedimentoDetailBLL(login);
                        IList<PrepedimentoDetail> lstPrepedimentoDetails = new List<PrepedimentoDetail>();
                        var findPrepetimientoDetails = new PrepedimentoDetailFinder();
                        // Permission part: IdDocument is a prepedimento detail id, and the
                        // detail's IdPrepedimento leads to the pedimento.
                        findPrepetimientoDetails.IdDetallePrepedimento = IdDocument;
                        lstPrepedimentoDetails = bllPrepedimentoDetails.Select(findPrepetimientoDetails);
                        if (lstPrepedimentoDetails.Count > 0)
                        {
                            objPedimento = bllPedimento.Select(lstPrepedimentoDetails[0].IdPrepedimento);
                            if (objPedimento != null)
                            {
                                lblDocument.Text = objPedimento.NumeroPedimento;
                            }
                            // Unlike the other cases, ExceptionDocument is set here only when the
                            // detail exists.
                            ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        }

                        break;
                    // The reception is read by id and its Number is shown.
                    case DocumentGeneralType.Reception:

                        var objReception = new SupplyTrack.Objects.Reception();
                        var bllReception = new ReceptionBLL(login);
                        objReception = bllReception.Select(IdDocument);
                        if (objReception != null)
                        {
                            lblDocument.Text = objReception.Number;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;

                        break;
                    case DocumentGeneralType.ReceptionDetail:
                        var objReceptionDetail = new ReceptionDetail();
                        var receptionBLL = new ReceptionBLL(login);
                        var receptionDetailBLL = new ReceptionDetailBLL(login);
                        var receptionDetailFinder = new ReceptionDetail();

                        receptionDetailFinder.IdReceptionDetail = IdDocument;
                        // SelectIdReceptionByDetail maps the detail id to a record carrying
                        // IdReception, and that reception's Number fills the label.
                        objReceptionDetail = receptionDetailBLL.SelectIdReceptionByDetail(receptionDetailFinder);

                        var reception = receptionBLL.Select(objReceptionDetail.IdReception);

                        if (objReceptionDetail != null)
                        {
                            lblDocument.Text =reception.Number;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;

                    // Packing-list reception: the label shows BLNumber.
                    case DocumentGeneralType.YMSReception:
                        var objPackingList = new YMSReception();
                        var bllPackingList = new YMSReceptionBLL(login);
                        objPackingList = bllPackingList.Select(IdDocument);
                        if (objPackingList != null)
                        {
                            lblDocument.Text = objPackingList.BLNumber;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    case DocumentGeneralType.YMSReceptionDetail:
                        var blDetailsPackingList = new YMSReceptionDetailBLL(login);
                        // Detail in the packing-list reception flow: the detail's IdYMSReception
                        // leads to the parent, whose BLNumber is shown.
                        var objDetailPackingList = blDetailsPackingList.Select(IdDocument);

                        var objPackingListt = new YMSReception();
                        var bllPackingListt = new YMSReceptionBLL(login);
                        objPackingListt = bllPackingListt.Select(objDetailPackingList.IdYMSReception);
                        if (objPackingListt != null)
                        {
                            lblDocument.Text = objPackingListt.BLNumber;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    // Both release kinds are read by IdDocument and show Number.
                    case DocumentGeneralType.Release:
                    case DocumentGeneralType.ReleaseEmpty:
                        var objRelease = new Release();
                        var bllRelease = new ReleaseBLL(login);
                        objRelease = bllRelease.Select(IdDocument);
                        if (objRelease != null)
                        {
                            lblDocument.Text = objRelease.Number;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    case DocumentGeneralType.ReleaseDetail:
                    case DocumentGeneralType.ReleaseEmptyDetail:
                        var _blBillRelease = new ReleaseBLL(login);
                        var ReleaseDetailFind = new ReleaseFinder();
                        IList<Release> lstBillRelease;
                        ReleaseDetailFind.IdReleaseDetail = IdDocument;
                        // Release detail: the releases matched through IdReleaseDetail are loaded
                        // and the first one's Number is shown. An empty result leaves the label
                        // unchanged.
                        lstBillRelease = _blBillRelease.Select(ReleaseDetailFind);
                        if (lstBillRelease.Count > 0)
                        {
                            lblDocument.Text = lstBillRelease[0].Number;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    // Transport document: the label shows Guia1.
                    case DocumentGeneralType.DocumentoTransporte:
                        var objDocTrans = new DocumentoTransporte();
                        var bllDocTrans = new DocumentoTransporteBLL(login);
                        objDocTrans = bllDocTrans.Select(IdDocument);
                        if (objDocTrans != null)
                        {
                            lblDocument.Text = objDocTrans.Guia1;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    case DocumentGeneralType.PackingList:
                        var blDetailPackingList = new DetallePackingListBLL(login);
                        var fDetailPackingList = new DetallePackingListFinder { IdDetallePackingList = IdDocument };
                        var bllDocumentoTransporte = new DocumentoTransporteBLL(login);
                        var bllPackingList2 = new PackingListBLL(login);
                        var objPackingList2 = new PackingList();
                        // Packing list: IdDocument is a packing-list detail id.
                        // SelectPackingListByDetalle returns a finder carrying IdPackingList, and
                        // the packing list gives IdTransportDocument. That transport document's
                        // Guia1 is shown, so a packing-list detail is labelled with its transport
                        // document.
                        fDetailPackingList = blDetailPackingList.SelectPackingListByDetalle(fDetailPackingList);
                        objPackingList2 = bllPackingList2.Select(fDetailPackingList.IdPackingList);
                        var objDocTrans2 = bllDocumentoTransporte.Select((int)objPackingList2.IdTransportDocument);
                        if (objDocTrans2 != null)
                        {
                            lblDocument.Text = objDocTrans2.Guia1;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    // All four invoice header types are read through FacturaBLL and show
                    // NumeroFactura.
                    case DocumentGeneralType.Invoice:
                    case DocumentGeneralType.CreditCustomer:
                    case DocumentGeneralType.DebitVendor:
                    case DocumentGeneralType.CreditCustomerPayment:
                        var objInvoice = new Factura();
                        var bllInvoice = new FacturaBLL(login);
                        objInvoice = bllInvoice.Select(IdDocument);
                        if (objInvoice != null)
                        {
                            lblDocument.Text = objInvoice.NumeroFactura;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    case DocumentGeneralType.InvoiceDetailVendor:
                    case DocumentGeneralType.InvoiceDetailInternational:
                        var objBllInvoiceVendor = new FacturaCompraBLL(login);
                        var bbllInvoiceDetails = new FacturaDetalleBLL(login);
                        // Vendor and international details: the FacturaDetalle loaded by
                        // IdDocument gives IdFactura, and the purchase invoice read through
                        // FacturaCompraBLL supplies NumeroFactura.
                        var objInvoiceDetails = bbllInvoiceDetails.Select(IdDocument);
                        var objInvoiceVendor = objBllInvoiceVendor.Select(objInvoiceDetails.IdFactura);
                        if (objInvoiceVendor != null)
                        {
                            lblDocument.Text = objInvoiceVendor.NumeroFactura;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    case DocumentGeneralType.InvoiceDetailCreditVendor:
                    case DocumentGeneralType.InvoiceDetailService:
                        var bllInvoiceVendor = new FacturaCompraBLL(login);
                        var blFacturaDetailServices = new FacturaDetalleFinder();
                        var bllFacturaDetailServices = new FacturaDetalleServicioBLL(login);
                        IList<FacturaDetalleServicio> lstInvoiceDetailServices = new List<FacturaDetalleServicio>();
                        // Service and vendor-credit details: FacturaDetalleServicio rows with
                        // IdDetalle equal to IdDocument are loaded.
                        blFacturaDetailServices.IdDetalle = IdDocument;
                        lstInvoiceDetailServices = bllFacturaDetailServices.Select(blFacturaDetailServices);
                        // The first row's IdFactura picks the purchase invoice, so at least one
                        // row must match.
                        var objInvoicedetailvendor = bllInvoiceVendor.Select(lstInvoiceDetailServices[0].IdFactura);
                        if (objInvoicedetailvendor != null)
                        {
                            lblDocument.Text = objInvoicedetailvendor.NumeroFactura;
                        }
                        ExceptionDocument = "IdDocument=" + IdDocument.ToString() + "&DocType=" + Documento;
                        break;
                    // Types from here on show no document label and leave ExceptionDocument empty.
                    // Some of them, such as QuoteService, Liquidation and Timeplan, still list
                    // their exceptions in LoadExceptions.
                    case DocumentGeneralType.DevolutionFI:
                        break;
                    case DocumentGeneralType.InvoiceRevenues:
                        break;
                    case DocumentGeneralType.ManifestStock:
                        break;
                    case DocumentGeneralType.POCharged:
                        break;
                    case DocumentGeneralType.PreBLAttachment:
                        break;
                    case DocumentGeneralType.ClassificationDetail:
                        break;
                    case DocumentGeneralType.QuoteService:
                        break;
                    case DocumentGeneralType.Liquidation:
                        break;
                    case DocumentGeneralType.LiquidationDetail:
                        break;
                    case DocumentGeneralType.Timeplan:
                        break;
                    case DocumentGeneralType.VM:
                        break;
                    case DocumentGeneralType.ConsolidationTask:
                        break;
                    case DocumentGeneralType.CrossDockingTask:
                        break;
                }
            }
        }
        protected void grdException_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // Edit mode only appears after a rebind, so EditIndex is set before
                // LoadExceptions. RowDataBound then fills the edit controls of that row.
                grdExceptions.EditIndex = e.NewEditIndex;
                LoadExceptions();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Saves the edited row. Its control values are copied onto a fresh ExceptionTrack and
        /// passed to UpdateExceptionCauses, then the grid leaves edit mode and reloads to show the
        /// stored values.
        /// </summary>
        protected void grdException_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                //Actualizar exception
                ExceptionTrackBLL bllExceptionTrack = new ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
                ExceptionTrackFinder find = new ExceptionTrackFinder();
                IList<ExceptionTrack> lstExceptionTrack = new List<ExceptionTrack>();
                IList<ExceptionTrack> result = new List<ExceptionTrack>();
                ExceptionTrack gridExcep = new ExceptionTrack();
                // Controls are found through cell 2 of the row being updated. A control missing
                // from the row is skipped below, and its field keeps the default of a new
                // ExceptionTrack.
                DropDownList ddlCausesHead = (DropDownList)(grdExceptions.Rows[e.RowIndex].Cells[2].FindControl("ddlCausa"));
                DropDownList _grdddlCausaFactor = (DropDownList)(grdExceptions.Rows[e.RowIndex].Cells[2].FindControl("ddlCausaFactor"));
                SupplyTrackAutocompleteAdd _grdtxtUserFactor = (SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd)(grdExceptions.Rows[e.RowIndex].Cells[2].FindControl("txtUserFactor"));
                DropDownList _grdddlEntityFactor = (DropDownList)(grdExceptions.Rows[e.RowIndex].Cells[2].FindControl("ddlEntityFactor"));
                Label _grdlblException = (Label)(grdExceptions.Rows[e.RowIndex].Cells[2].FindControl("lblException"));

                if (_grdlblException != null)
                {
                    // The exception id comes from the label text, so it must be numeric. The
                    // selected values of the cause, actor and entity lists are parsed the same
                    // way, and a list with no selected value throws.
                    gridExcep.IdException = Int32.Parse(_grdlblException.Text);
                    if (ddlCausesHead != null)
                    {
                        gridExcep.IdCausa = Int32.Parse(ddlCausesHead.SelectedValue);
                    }
                    if (_grdddlCausaFactor != null)
                    {
                        gridExcep.IdFactorActor = Int32.Parse(_grdddlCausaFactor.SelectedValue);
                    }
                    if (_grdtxtUserFactor != null)
                    {
                        // An empty valueID or "0" means no user was chosen, and null is stored.
                        // Otherwise the login string is stored as IdFactorUser.
                        if (!string.IsNullOrEmpty(_grdtxtUserFactor.valueID) && string.Equals(_grdtxtUserFactor.valueID, "0") == false)
                        {
                            gridExcep.IdFactorUser = _grdtxtUserFactor.valueID;
                        }
                        else
                        {
                            gridExcep.IdFactorUser = null;
                        }
                    }
                    // If the entity list was left on the appended all-items entry, its value "-1"
                    // is stored as IdFactorEntity -1.
                    if (_grdddlEntityFactor != null)
                    {
                        gridExcep.IdFactorEntity = Int32.Parse(_grdddlEntityFactor.SelectedValue);
                    }
                }

                bllExceptionTrack.UpdateExceptionCauses(gridExcep);

                // EditIndex -1 returns every row to display mode before the reload.
                grdExceptions.EditIndex = -1;
                LoadExceptions();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Leaves edit mode without saving by clearing EditIndex and reloading.
        /// </summary>
        protected void grdException_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                grdExceptions.EditIndex = -1;
                LoadExceptions();
            }
            catch (Exception ex)
            {
            }
        }
        protected void grdException_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            try
            {
                DropDownList ddlCausesHead = (DropDownList)(grdExceptions.Controls[0].Controls[0].FindControl("ddlCausa"));
                DropDownList _grdddlCausaFactor = (DropDownList)(grdExceptions.Controls[0].Controls[0].FindControl("ddlCausaFactor"));
                SupplyTrackAutocompleteAdd _grdtxtUserFactor = (SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd)(grdExceptions.Controls[0].Controls[0].FindControl("txtUserFactor"));
                DropDownList _grdddlEntityFactor = (DropDownList)(grdExceptions.Controls[0].Controls[0].FindControl("ddlEntityFactor"));
                Label _grdlblException = (Label)(grdExceptions.Controls[0].Controls[0].FindControl("lblException"));
                // Selection reloads the grid without changing EditIndex.
                LoadExceptions();
            }
            catch (Exception ex)
            {
            }
        }

        private void ddlCauses_OnLoad(DropDownList ddlCauses)
        {
            try
            {
                // Clearing first keeps items from piling up when the same dropdown is refilled on
                // a later bind.
                ddlCauses.Items.Clear();
                CausaBLL blCausesDoc = new CausaBLL(SupplyTrackPage.getLoginInfo());
                DocumentGeneralType Documento = Objects.Document.GetEnum(DocType);
                DocumentTypeBLL blDocNamesEng = new DocumentTypeBLL(SupplyTrackPage.getLoginInfo());
                // Causes depend on the page's document type, with Description as the text and
                // IdCausa as the value that RowDataBound matches and RowUpdating parses.
                IList<Objects.Causa> listCausesDoc = blCausesDoc.SelectCausesByDocument(Documento);

                ddlCauses.DataSource = listCausesDoc;
                ddlCauses.DataTextField = "Description";
                ddlCauses.DataValueField = "IdCausa";
                ddlCauses.DataBind();
            }
            catch (Exception ex)
            {
            }
        }
        private void ddlCausaFactor_OnLoad(DropDownList ddlCausaFactor)
        {
            try
            {
                ddlCausaFactor.Items.Clear();
                DynamicActorsBLL blDynamicActors = new DynamicActorsBLL(SupplyTrackPage.getLoginInfo());
                DynamicActors objDynamicActors = new DynamicActors();
                DocumentGeneralType Documento = Objects.Document.GetEnum(DocType);
                var blDocNamesEng = new DocumentTypeBLL(SupplyTrackPage.getLoginInfo());
                // Actors depend on the page's document type, with DisplayName as the text and
                // IdDynamicActor as the value that the change handler below loads again.
                IList<DynamicActors> listCausesDoc = blDynamicActors.SelectDynamicActorsByDocument(Documento);
                ddlCausaFactor.DataSource = listCausesDoc;
                ddlCausaFactor.DataTextField = "DisplayName";
                ddlCausaFactor.DataValueField = "IdDynamicActor";
                ddlCausaFactor.DataBind();

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Runs when a row's actor dropdown changes, and uses the actor's recipients for this
        /// document to set the row's user and entity. With recipients, their entities are gathered.
        /// Without any, entities are gathered from the recipients of every actor in the list, and
        /// if that also finds none, from the child entities of the logged-in company.
        /// </summary>
        protected void OnSelectedIndexChanged_ddlCausaFactor(object sender, EventArgs e)
        {
            try
            {
                IList<Entidad> _lstEntidad = new List<Entidad>();
                IList<Entidad> _lstFilterEntity = new List<Entidad>();
                Entidad curEntidad = new Entidad();
                EntidadBLL bllEntidad = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder findEntidad = new EntidadFinder();
                PunctuationEntidad objgPunctuationEntity = new PunctuationEntidad();
                PunctuationEntidadBLL blgPunctuationEntity = new PunctuationEntidadBLL(SupplyTrackPage.getLoginInfo());
                UserBLL blUser = new UserBLL(SupplyTrackPage.getLoginInfo());
                IList<User> _lstUsrResult = new List<User>();
                IList<User> _lstUsrFilter = new List<User>();
                DocumentGeneralType Documento = Objects.Document.GetEnum(DocType);
                var blDocNamesEng = new DocumentTypeBLL(SupplyTrackPage.getLoginInfo());
                DynamicActors curDynamicActor = new DynamicActors();
                DynamicActorsBLL blDynamicActors = new DynamicActorsBLL(SupplyTrackPage.getLoginInfo());
                // The engine is built from this page's document id and type, so the recipients
                // depend on the document being viewed.
                var objecRecipients = new DynamicActorsEngine(IdDocument, Documento);
                DropDownList ddlCausesHeadd = (DropDownList)sender;
                // The dropdown's parent is its cell and the cell's parent is the row, so this cast
                // requires the dropdown to sit directly in a grid cell.
                GridViewRow row = (GridViewRow)ddlCausesHeadd.Parent.Parent;
                int RowIndex = row.RowIndex;
                SupplyTrackAutocompleteAdd _grdtxtUserFactor = (SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd)(row.Cells[0].FindControl("txtUserFactor"));
                Label _grdlblMsgUser = (Label)(row.Cells[0].FindControl("lblMsgUser"));
                DropDownList ddlEntityFactor = (DropDownList)(row.Cells[0].FindControl("ddlEntityFactor"));

                // The selected value must parse as an int. A null actor leaves the recipient list
                // empty and leads to the fallback branch below.
                curDynamicActor = blDynamicActors.Select(Int32.Parse(ddlCausesHeadd.SelectedValue));
                if (curDynamicActor != null)
                {
                    _lstUsrResult = objecRecipients.EvalRecipients(curDynamicActor.IdDynamicActor);
                }
                // Worked case: users A and B, with A in entities X and Y and B in Y. That gives
                // two users and, when equal entities compare equal, entities X and Y. The user
                // field is then left alone, and the entity list gets X and Y sorted by
                // RazonSocial, plus the all-items entry selected.
                if (_lstUsrResult.Count > 0)
                {
                    foreach (User us in _lstUsrResult)
                    {
                        User resultUser = (User)us;
                        findEntidad.Login = resultUser.Login;
                        _lstEntidad = bllEntidad.SelectEntityByUser(findEntidad);
                        foreach (Entidad item in _lstEntidad)
                        {
                            curEntidad = (Entidad)item;
                            // Contains uses the default equality of Entidad, so two separate
                            // objects for the same entity count as one only if that type defines
                            // equality that way.
                            if (!_lstFilterEntity.Contains(curEntidad)) _lstFilterEntity.Add(curEntidad);
                        }

                        // Each recipient is reloaded by login before the duplicate check, and the
                        // reloaded user is what supplies Login and Name below.
                        User uss = blUser.Select(resultUser.Login);

                        if (!_lstUsrFilter.Contains(uss)) _lstUsrFilter.Add(uss);

                    }

                    // Only a single distinct user is filled in automatically, which also hides the
                    // no-user message. With several users, the autocomplete keeps whatever it
                    // held.
                    if (_lstUsrFilter.Count == 1)
                    {
                        _grdtxtUserFactor.Clear();
                        _grdtxtUserFactor.valueID = _lstUsrFilter[0].Login;
                        _grdtxtUserFactor.Text = _lstUsrFilter[0].Name;
                        _grdtxtUserFactor.Enabled(true);
                        if (_grdlblMsgUser != null)
                        {
                            _grdlblMsgUser.Visible = false;
                        }
                    }


                    // A single entity is selected and the list locked. Several entities get the
                    // all-items entry with value "-1" selected, and the list is unlocked.
                    if (_lstFilterEntity.Count == 1)
                    {
                        _lstFilterEntity = SortGridGenerico(_lstFilterEntity, SortDirection.Ascending, "RazonSocial");
                        ddlEntityFactor.DataSource = null;
                        ddlEntityFactor.Items.Clear();
                        ddlEntityFactor.DataSource = _lstFilterEntity;
                        ddlEntityFactor.DataTextField = "RazonSocial";
                        ddlEntityFactor.DataValueField = "IdEntidad";
                        ddlEntityFactor.DataBind();
                        ddlEntityFactor.SelectedValue = _lstFilterEntity[0].IdEntidad.ToString();
                        ddlEntityFactor.Enabled = false;
                    }
                    else if (_lstFilterEntity.Count > 1)
                    {
                        ddlEntityFactor.DataSource = null;
                        ddlEntityFactor.Items.Clear();
                        _lstFilterEntity = SortGridGenerico(_lstFilterEntity, SortDirection.Ascending, "RazonSocial");
                        ddlEntityFactor.DataSource = _lstFilterEntity;
                        ddlEntityFactor.DataTextField = "RazonSocial";
                        ddlEntityFactor.DataValueField = "IdEntidad";
                        ddlEntityFactor.DataBind();
                        // The all-items text comes from Resources.SupplyTrack.AllItemsCmb. It is
                        // added after DataBind, so it ends up last in the list.
                        ddlEntityFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                        ddlEntityFactor.SelectedValue = "-1";
                        ddlEntityFactor.Enabled = true;
                    }
                }
                else
                {
                    // No recipient for the chosen actor: the user is cleared and the message label
                    // shown. Every actor in the list other than the "-1" entry is then evaluated
                    // to collect candidate entities.
                    _grdtxtUserFactor.Clear();
                    _grdtxtUserFactor.Enabled(true);

                    if (_grdlblMsgUser != null)
                    {
                        _grdlblMsgUser.Visible = true;
                    }

                    foreach (ListItem lm in ddlCausesHeadd.Items)
                    {
                        // Each listed actor is reloaded by id and passed to EvalRecipients, so the
                        // work grows with the number of items in the actor list.
                        if (lm.Value != "-1")
                        {
                            curDynamicActor = blDynamicActors.Select(Int32.Parse(lm.Value));
                            _lstUsrResult = objecRecipients.EvalRecipients(curDynamicActor.IdDynamicActor);
                            foreach (User us in _lstUsrResult)
                            {
                                User resultUser = (User)us;
                                findEntidad.Login = resultUser.Login;
                                _lstEntidad = bllEntidad.SelectEntityByUser(findEntidad);
                                foreach (Entidad item in _lstEntidad)
                                {
                                    curEntidad = (Entidad)item;
                                    if (!_lstFilterEntity.Contains(curEntidad)) _lstFilterEntity.Add(curEntidad);
                                }
                            }

                        }

                    }
                    if (_lstFilterEntity.Count > 0)
                    {
                        ddlEntityFactor.DataSource = null;
                        ddlEntityFactor.Items.Clear();
                        _lstFilterEntity = SortGridGenerico(_lstFilterEntity, SortDirection.Ascending, "RazonSocial");
                        ddlEntityFactor.DataSource = _lstFilterEntity;
                        ddlEntityFactor.DataTextField = "RazonSocial";
                        ddlEntityFactor.DataValueField = "IdEntidad";
                        ddlEntityFactor.DataBind();
                        ddlEntityFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                        // Here the all-items entry is added even when only one entity was found,
                        // but that entity is then selected; with several entities, "-1" is
                        // selected.
                        if (_lstFilterEntity.Count == 1) { ddlEntityFactor.SelectedValue = _lstFilterEntity[0].IdEntidad.ToString(); }
                        else { ddlEntityFactor.SelectedValue = "-1"; }
                        ddlEntityFactor.Enabled = true;
                    }
                    else
                    {
                        EntidadFinder _fndEntidadUr = new EntidadFinder();
                        // With no entity from any actor, the child entities of the logged-in
                        // company's IdCompany fill the list. Enabled is not set in this branch, so
                        // the list keeps its previous locked or unlocked state.
                        _fndEntidadUr.IdEntidad = SupplyTrackPage.getLoginInfo().IdCompany;
                        _lstFilterEntity = bllEntidad.SelectChildEntity(_fndEntidadUr);
                        _lstFilterEntity = SortGridGenerico(_lstFilterEntity, SortDirection.Ascending, "RazonSocial");
                        ddlEntityFactor.DataSource = null;
                        ddlEntityFactor.Items.Clear();
                        ddlEntityFactor.DataSource = _lstFilterEntity;
                        ddlEntityFactor.DataTextField = "RazonSocial";
                        ddlEntityFactor.DataValueField = "IdEntidad";
                        ddlEntityFactor.DataBind();
                        ddlEntityFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                        if (_lstFilterEntity.Count == 1) { ddlEntityFactor.SelectedValue = _lstFilterEntity[0].IdEntidad.ToString(); }
                        else { ddlEntityFactor.SelectedValue = "-1"; }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs when the row's user autocomplete changes, and narrows the entity list to the chosen
        /// user's entities.
        /// </summary>
        protected void txtUserFactor_SelectedIndexChanged(object sender, EventArgs e)
        {
            IList<Entidad> _lstEntidad = new List<Entidad>();
            IList<Entidad> _lstFilterEntity = new List<Entidad>();
            Entidad curEntidad = new Entidad();
            EntidadBLL bllEntidad = new EntidadBLL(SupplyTrackPage.getLoginInfo());
            EntidadFinder findEntidad = new EntidadFinder();
            UserBLL blUser = new UserBLL(SupplyTrackPage.getLoginInfo());
            IList<User> _lstUsrResult = new List<User>();
            IList<User> _lstUsrFilter = new List<User>();
            SupplyTrackAutocompleteAdd txtusr = (SupplyTrackAutocompleteAdd)sender;
            // Same cell-to-row walk as the actor handler, so the autocomplete must sit directly in
            // a grid cell.
            GridViewRow row = (GridViewRow)txtusr.Parent.Parent;
            DropDownList ddlEntityFactor = (DropDownList)(row.Cells[0].FindControl("ddlEntityFactor"));
            Label _grdlblMsgUser = (Label)(row.Cells[0].FindControl("lblMsgUser"));

            // An empty valueID or "0" means no user. The filtered list then stays empty and
            // neither branch below runs, so the entity dropdown keeps its current items and state.
            if (!string.IsNullOrEmpty(txtusr.valueID) && txtusr.valueID != "0")
            {
                if (_grdlblMsgUser != null)
                {
                    _grdlblMsgUser.Visible = false;
                }
                findEntidad.Login = txtusr.valueID;
                _lstEntidad = bllEntidad.SelectEntityByUser(findEntidad);
                foreach (Entidad item in _lstEntidad)
                {
                    if (!_lstFilterEntity.Contains(item)) _lstFilterEntity.Add(item);
                }
            }


            // One entity is bound, selected and locked. Several are sorted, get the all-items "-1"
            // entry appended and selected, and the list is unlocked, matching the layout the actor
            // handler produces.
            if (_lstFilterEntity.Count == 1)
            {
                _lstFilterEntity = SortGridGenerico(_lstFilterEntity, SortDirection.Ascending, "RazonSocial");
                ddlEntityFactor.DataSource = null;
                ddlEntityFactor.Items.Clear();
                ddlEntityFactor.DataSource = _lstFilterEntity;
                ddlEntityFactor.DataTextField = "RazonSocial";
                ddlEntityFactor.DataValueField = "IdEntidad";
                ddlEntityFactor.DataBind();
                ddlEntityFactor.SelectedValue = _lstFilterEntity[0].IdEntidad.ToString();
                ddlEntityFactor.Enabled = false;
            }
            else if (_lstFilterEntity.Count > 1)
            {
                _lstFilterEntity = SortGridGenerico(_lstFilterEntity, SortDirection.Ascending, "RazonSocial");
                ddlEntityFactor.DataSource = null;
                ddlEntityFactor.Items.Clear();
                ddlEntityFactor.DataSource = _lstFilterEntity;
                ddlEntityFactor.DataTextField = "RazonSocial";
                ddlEntityFactor.DataValueField = "IdEntidad";
                ddlEntityFactor.DataBind();
                ddlEntityFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlEntityFactor.SelectedValue = "-1";
                ddlEntityFactor.Enabled = true;
            }
        }



        /// <summary>
        /// Sorts by a property named at run time, read through reflection on the runtime type of
        /// the first element, so every element must expose that property. A null or empty list, or
        /// an empty name, returns a new empty list rather than the input. For RazonSocial values
        /// "Beta" and "Alfa", the result is Alfa, Beta.
        /// </summary>
        private IList<T> SortGridGenerico<T>(IList<T> lista, SortDirection sort, string propriedadeAOrdenar)
        {
            IList<T> result = new List<T>();
            if (!String.IsNullOrEmpty(propriedadeAOrdenar) && lista != null && lista.Count > 0)
            {
                result = lista;
                Type t = lista[0].GetType();

                // The values are compared as objects through the default comparer, so they must be
                // comparable with each other, as strings are. OrderBy and ToList build a new list
                // and leave the input order untouched.
                if (sort == SortDirection.Ascending)
                    result = result.OrderBy(a => t.InvokeMember(propriedadeAOrdenar, System.Reflection.BindingFlags.GetProperty, null, a, null)).ToList();
                else
                    result = result.OrderByDescending(a => t.InvokeMember(propriedadeAOrdenar, System.Reflection.BindingFlags.GetProperty, null, a, null)).ToList();
            }
            // Returns either the sorted copy or the empty list; the callers bind whatever comes
            // back straight to the entity dropdown.
            return result;
        }

        /// <summary>
        /// Checks the named role for the current login through SecurityBLL, creating a new instance
        /// on each call.
        /// </summary>
        private bool isUserInRole(string role)
        {
            SecurityBLL blSecurity = new SecurityBLL(getLoginInfo());
            return blSecurity.IsInRole(role);
        }
    }
}
