/*
 * Business-event types, each carrying the id of one document and turning it into notification
 * data. GetDocumentIdentifier wraps the id in a DocumentIdentifier, or returns null while the id
 * is unset. FillReplacements builds BLL objects from the event's login, loads the document and
 * related records, and writes placeholder values such as #DocumentNumber# and #DocumentURL# into
 * the supplied ReplacementValues. FillReplacements reads the id through .Value, so it relies on
 * the id having been set.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public class SalesInvoiceClosed : BusinessEventRuntime
    {
        public int? IdSalesInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdSalesInvoice.HasValue)
            {
                return new DocumentIdentifier { IdSalesInvoice = IdSalesInvoice.Value };
            }
            return null;
        }

        /// <summary>
        /// Also looks up the logged-in user by login name so the message can carry #UserName#; the
        /// document URL is built from the invoice's own id and company.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaVentaBLL FVBLL = new FacturaVentaBLL(login);
            UserBLL usrBll = new UserBLL(login);
            User User = new User();
            User = usrBll.Select(login.Login);

            FacturaVenta fv = FVBLL.Select(IdSalesInvoice.Value);

            replacements.Set("#DocumentNumber#", fv.NumeroFactura);
            replacements.Set("#UserName#", User.Name);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewInvoice(fv.IdFactura, fv.IdCompania));
        }
    }

    public class PurchaseInvoiceCOVERequired : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice.HasValue)
            {
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            }
            return null;
        }

        /// <summary>
        /// Same pattern as the sales invoice event, without a user name; the purchase invoice is
        /// read by IdPurchaseInvoice.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaCompraBLL fcBLL = new FacturaCompraBLL(login);

            FacturaCompra fc = fcBLL.Select(IdPurchaseInvoice.Value);

            replacements.Set("#DocumentNumber#", fc.NumeroFactura);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewInvoice(fc.IdFactura, fc.IdCompania));
        }
    }

    public class ManualExceptionWMSReceptionDetail : BusinessEventRuntime
    {
        public int? IdWMSDetail;
        public SupplyTrack.Objects.ExceptionTrack exceptionTrack;

        public override SupplyTrack.Objects.DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdWMSDetail.HasValue)
            {
                return new SupplyTrack.Objects.DocumentIdentifier { IdWMSReceptionDetail = IdWMSDetail.Value };
            }
            return null;
        }

        /// <summary>
        /// Returns the attached exceptionTrack, or null when none was set.
        /// </summary>
        public override SupplyTrack.Objects.ExceptionTrack GetExceptionTrack()
        {
            if (exceptionTrack != null)
            {
                return exceptionTrack;
            }
            return null;
        }

        /// <summary>
        /// The event holds only a reception detail id, so the detail is looked up first to reach
        /// its parent reception. The number and URL come from that reception, not from the detail.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            ReceptionBLL rBLL = new ReceptionBLL(login);
            UbicacionBLL UBLL = new UbicacionBLL(login);
            EntidadBLL EBLL = new EntidadBLL(login);


            ReceptionDetail rd = new ReceptionDetail();
            ReceptionBLL rBLLDetail = new ReceptionBLL(login);
            ReceptionDetailBLL rdBLL = new ReceptionDetailBLL(login);
            ReceptionDetail rdFinder = new ReceptionDetail();
            rdFinder.IdReceptionDetail = IdWMSDetail.Value;


            rd = rdBLL.SelectIdReceptionByDetail(rdFinder);



            Reception r = rBLL.Select(rd.IdReception);


            Entidad ent = EBLL.Select(UBLL.Select(r.IdLocation).IdEntidad);



            replacements.Set("#DocumentNumber#", r.Number);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewWMSReception(r.IdReception, r.IdCompany));
        }
    }

    public class ImportExportFormItemHTSCodeDifferentToImportExportFormDetail : BusinessEventRuntime
    {
        public int? IdPedimento;
        public int IdDetallePrepedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier { IdPedimento = IdPedimento.Value };
            }
            return null;
        }

        /// <summary>
        /// Joins four records: the form by IdPedimento, the prepedimento detail matched by both
        /// ids, the invoice detail it points to, and the Fraccion whose number fills #HTSNumber#.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            PedimentoBLL pBLL = new PedimentoBLL(login);
            PrepedimentoDetailBLL pdBLL = new PrepedimentoDetailBLL(login);
            FacturaDetalleBLL fdBLL = new FacturaDetalleBLL(login);
            ParteModeloBLL RBLL = new ParteModeloBLL(login);
            FraccionBLL fBLL = new FraccionBLL(login);
            PrepedimentoDetailFinder pdFinder = new PrepedimentoDetailFinder();
            pdFinder.IdDetallePrepedimento = IdDetallePrepedimento;
            pdFinder.IdPrepedimento = IdPedimento.Value;

            Pedimento p;
            PrepedimentoDetail pd;
            FacturaDetalle fd;
            Fraccion f = new Fraccion();

            p = pBLL.Select(IdPedimento.Value);
            // Only the first detail returned by the finder is used.
            pd = pdBLL.Select(pdFinder)[0];
            fd = fdBLL.Select(pd.IdDetalleFactura);
            f = fBLL.Select(fd.IdFraccion);

            // Placeholders are set only when the detail's IdFraccionReal is missing or differs
            // from the invoice detail's IdFraccion. For example, 12 against 15 sets them, while 15
            // against 15 leaves replacements untouched.
            if (pd != null && fd != null && (pd.IdFraccionReal != fd.IdFraccion || !pd.IdFraccionReal.HasValue))
            {
                replacements.Set("#DocumentNumber#", p.NumeroPedimento);
                replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewImportExportForm(p.IdPrepedimento, p.IdEntidadOperacion));
                // #PartNumber# is the part's NumeroCompania, looked up from the invoice detail's
                // IdParte.
                replacements.Set("#PartNumber#", RBLL.Select(fd.IdParte).NumeroCompania);
                replacements.Set("#HTSNumber#", f.Fraccion_Number);
            }
        }
    }

    public class ImportExportFormDifferentOriginDestinationCountry : BusinessEventRuntime
    {
        public int? IdPedimento;

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPedimento.HasValue)
            {
                return new DocumentIdentifier { IdPedimento = IdPedimento.Value };
            }
            return null;
        }

        /// <summary>
        /// Fills only the form number and its view URL, built from IdPrepedimento and
        /// IdEntidadOperacion.
        /// </summary>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            PedimentoBLL pBLL = new PedimentoBLL(login);

            Pedimento p = pBLL.Select(IdPedimento.Value);

            replacements.Set("#DocumentNumber#", p.NumeroPedimento);
            replacements.Set("#DocumentURL#", Tools.Urls.Brimelor_ViewImportExportForm(p.IdPrepedimento, p.IdEntidadOperacion));
        }
    }
}
