/*
 * Checks, for a caller who has logged in, whether each referenced sales invoice, sales order or
 * purchase order exists at a given location, and returns one status record per reference.
 * RequestDocumentInfo checks the credentials once and resolves each reference's location. It then
 * sends the reference to one of three validators by document type. Each validator looks up the
 * number, retries once with leading zeros stripped, and sorts the matches into ranked buckets. It
 * picks the best bucket, then writes Status and Message into the shared MLDDocumentInfo. For a
 * chosen document it also adds a count of its detail rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// A SOAP web service that declares WS-I Basic Profile 1.1 conformance. Its one [WebMethod] is
    /// RequestDocumentInfo, and the nested public types below form the request and response
    /// contract that clients see.
    /// </summary>
    [WebService(Namespace = "http://www.brimelor.com/ns/ACC")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ACC : System.Web.Services.WebService
    {
        /// <summary>
        /// Holds no state. Every call builds its own LoginInfo and business-layer objects, so calls
        /// share nothing through this instance.
        /// </summary>
        public ACC()
        {
        }

        /// <summary>
        /// Kind of document the caller is asking about. Values after Unknown are numbered 1, 2 and
        /// 3 in order, so reordering them changes what numeric clients send.
        /// </summary>
        public enum MLDDocumentType
        {
            /// <summary>
            /// Zero is the value an enum field gets when nothing sets it. RequestDocumentInfo
            /// routes Unknown to its final else branch, which throws.
            /// </summary>
            Unknown = 0,
            SalesInvoice,
            SalesOrder,
            PurchaseOrder
        }

        /// <summary>
        /// One item of the request. The service copies these three values into the response record
        /// without changing them.
        /// </summary>
        public class MLDDocumentReference
        {
            private string _LocationNumber;
            public string LocationNumber
            {
                get { return _LocationNumber; }
                set { _LocationNumber = value; }
            }

            private string _DocumentNumber;
            public string DocumentNumber
            {
                get { return _DocumentNumber; }
                set { _DocumentNumber = value; }
            }

            /// <summary>
            /// Chooses which validator RequestDocumentInfo calls for this reference.
            /// </summary>
            private MLDDocumentType _DocumentType;
            public MLDDocumentType DocumentType
            {
                get { return _DocumentType; }
                set { _DocumentType = value; }
            }
        }

        /// <summary>
        /// Result codes written by RequestDocumentInfo and the validators. Only these methods ever
        /// assign them.
        /// </summary>
        public enum MLDDocumentStatus
        {
            Unknown = 0,
            LocationNotFound,
            DocumentNotFound,
            DocumentInvalid,
            DocumentIncomplete,
            DocumentCorrect
        }

        /// <summary>
        /// Inherits the reference fields so each response echoes the location, number and type it
        /// answers.
        /// </summary>
        public class MLDDocumentInfo : MLDDocumentReference
        {
            private MLDDocumentStatus _Status;
            public MLDDocumentStatus Status
            {
                get { return _Status; }
                set { _Status = value; }
            }

            /// <summary>
            /// Built in steps: a base sentence, then an optional detail count, then an optional
            /// note about leading zeros.
            /// </summary>
            private string _Message;
            public string Message
            {
                get { return _Message; }
                set { _Message = value; }
            }
        }

        /// <summary>
        /// Returns one MLDDocumentInfo per reference, in the same order as the input array. Any
        /// exception thrown here fails the whole call instead of marking a single item.
        /// </summary>
        [WebMethod]
        public MLDDocumentInfo[] RequestDocumentInfo(string login, string password, MLDDocumentReference[] references)
        {
            // Credentials are checked once for the whole batch. On failure nothing is validated
            // and the exception text includes the login name.
            LoginInfo loginfo = WebServiceClass.GetLoginInfo(login, password);
            if (loginfo == null) 
                throw new Exception("Invalid login or password: " + login);

            List<MLDDocumentInfo> result = new List<MLDDocumentInfo>();

            // Each pass fills one record and appends it. So the result array index matches the
            // index of the reference it answers.
            foreach (MLDDocumentReference mr in references)
            {
                MLDDocumentInfo di = new MLDDocumentInfo();
                di.LocationNumber = mr.LocationNumber;
                di.DocumentNumber = mr.DocumentNumber;
                di.DocumentType = mr.DocumentType;

                // A new UbicacionBLL is made for every reference, using the same LoginInfo.
                UbicacionBLL ubl = new UbicacionBLL(loginfo);
                Ubicacion objUbicacion = ubl.SelectObjLocationByNumber(di.LocationNumber, "C");
                // Both a null result and an IdUbicacion of -1 count as a missing location. In that
                // case the validators are skipped, so no document lookup happens.
                if (objUbicacion == null || objUbicacion.IdUbicacion == -1)
                {
                    di.Status = MLDDocumentStatus.LocationNotFound;
                    di.Message = "Location '" + di.LocationNumber + "' is not available";
                }
                else if (di.DocumentType == MLDDocumentType.SalesInvoice)
                {
                    validate_sales_invoice(loginfo, objUbicacion, di);
                }
                else if (di.DocumentType == MLDDocumentType.SalesOrder)
                {
                    validate_sales_order(loginfo, objUbicacion, di);
                }
                else if (di.DocumentType == MLDDocumentType.PurchaseOrder)
                {
                    validate_purchase_order(loginfo, objUbicacion, di);
                }
                else
                {
                    // Throwing here discards the records already built for earlier references,
                    // because the result array is returned only after the loop ends.
                    throw new Exception("Not implemented type: "+di.DocumentType);
                }
                result.Add(di);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Looks up a sales invoice by number and ranks the matches against the resolved location.
        /// Status and Message are written into info. Zero detail rows only change the message here;
        /// unlike the order validators, they do not downgrade the status.
        /// </summary>
        private void validate_sales_invoice(LoginInfo li, Ubicacion objUbicacion, MLDDocumentInfo info)
        {
            FacturaBLL fb = new FacturaBLL(li);
            bool no_leading_zeros = false;
            // First try the number exactly as the caller sent it.
            IList<Factura> fs = fb.SelectByFinder(new FacturaFinder { NumeroFactura = info.DocumentNumber });
            // The second lookup happens only when the exact search found nothing and there is a
            // number to trim.
            if (fs.Count == 0 && info.DocumentNumber != null)
            {
                string trimmed = info.DocumentNumber;
                // Removes every leading '0'; for example, "000457" becomes "457".
                while (trimmed.Length > 0 && trimmed[0] == '0')
                {
                    trimmed = trimmed.Substring(1);
                }
                // If nothing was stripped, as with "457", the second query is skipped and
                // no_leading_zeros stays false.
                if (trimmed != info.DocumentNumber)
                {
                    no_leading_zeros = true;
                    fs = fb.SelectByFinder(new FacturaFinder { NumeroFactura = trimmed });
                }
            }

            Factura f_complete = null;
            Factura f_supplier = null;
            Factura f_other = null;
            Factura f_wrongsupplier = null;
            Factura f_purchaseothersup = null;

            // Each invoice falls into the first bucket whose condition it meets. If several land
            // in the same bucket, the later one in the list replaces the earlier.
            foreach (Factura f in fs)
            {
                // Best match: a sale whose company location and company both equal the resolved
                // location and its entity.
                if (!f.Compra && f.IdUbicacionCompania == objUbicacion.IdUbicacion && f.IdCompania == objUbicacion.IdEntidad)
                {
                    f_complete = f;
                }
                else if (!f.Compra && f.IdUbicacion == objUbicacion.IdUbicacion && f.IdCompania == objUbicacion.IdEntidad)
                {
                    // A sale from the right company whose invoice location, not company location,
                    // equals the resolved location.
                    f_supplier = f;
                }
                else if (!f.Compra && f.IdCompania == objUbicacion.IdEntidad)
                {
                    f_other = f;
                }
                else if (!f.Compra)
                {
                    // A sale from any other company.
                    f_wrongsupplier = f;
                }
                else if (f.Compra)
                {
                    // Purchase invoices are kept only to explain why no sale matched.
                    f_purchaseothersup = f;
                }
            }

            // Buckets are checked in rank order. The first three give DocumentCorrect and choose
            // an invoice; the last three choose none.
            Factura f_chosen = null;
            if (f_complete != null)
            {
                info.Message = "Sales invoice found";
                info.Status = MLDDocumentStatus.DocumentCorrect;
                f_chosen = f_complete;
            }
            else if (f_supplier != null)
            {
                info.Message = "Sales invoice found, but the company location is not " + objUbicacion.NumeroUbicacion;
                info.Status = MLDDocumentStatus.DocumentCorrect;
                f_chosen = f_supplier;
            }
            else if (f_other != null)
            {
                info.Message = "Sales invoice found, but the invoice location is not " + objUbicacion.NumeroUbicacion;
                info.Status = MLDDocumentStatus.DocumentCorrect;
                f_chosen = f_other;
            }
            else if (f_wrongsupplier != null)
            {
                info.Message = "A sales invoices was found, but not from the expected company";
                info.Status = MLDDocumentStatus.DocumentInvalid;
            }
            else if (f_purchaseothersup != null)
            {
                info.Message = "No sales invoices found, but a purchase invoice was found with same number";
                info.Status = MLDDocumentStatus.DocumentInvalid;
            }
            else
            {
                info.Message = "No sales invoices found with same number";
                info.Status = MLDDocumentStatus.DocumentNotFound;
            }

            // Only a chosen invoice gets a detail count, e.g. 3 rows append " (3 details)". A
            // result with no chosen invoice ends its message without one.
            if (f_chosen != null)
            {
                FacturaDetalleBLL fdb = new FacturaDetalleBLL(li);
                IList<FacturaDetalle> fdls = fdb.Select(new FacturaDetalleFinder { IdFactura = f_chosen.IdFactura });
                if (fdls.Count == 1)
                    info.Message += " (" + fdls.Count + " detail)";
                else if (fdls.Count > 1)
                    info.Message += " (" + fdls.Count + " details)";
                else
                    info.Message += " (has no details)";
            }

            // Added after the detail count, e.g. "Sales invoice found (1 detail), leading zeros
            // were ignored".
            if (no_leading_zeros)
                info.Message += ", leading zeros were ignored";
        }
        /// <summary>
        /// Same ranking as validate_sales_invoice, applied to orders through OrdenBLL with
        /// WithDetails false. A chosen order with zero detail rows is downgraded to
        /// DocumentIncomplete.
        /// </summary>
        private void validate_sales_order(LoginInfo li, Ubicacion objUbicacion, MLDDocumentInfo info)
        {
            OrdenBLL ob = new OrdenBLL(li);
            bool no_leading_zeros = false;
            IList<Orden> os = ob.Select(new OrdenFinder { NumeroOrden = info.DocumentNumber, WithDetails = false });
            // Here a null result from Select is treated the same as an empty list when deciding
            // whether to retry.
            if ((os == null || os.Count == 0) && info.DocumentNumber != null)
            {
                string trimmed = info.DocumentNumber;
                while (trimmed.Length > 0 && trimmed[0] == '0')
                {
                    trimmed = trimmed.Substring(1);
                }
                if (trimmed != info.DocumentNumber)
                {
                    no_leading_zeros = true;
                    os = ob.Select(new OrdenFinder { NumeroOrden = trimmed, WithDetails = false });
                }
            }

            Orden o_complete = null;
            Orden o_supplier = null;
            Orden o_other = null;
            Orden o_wrongsupplier = null;
            Orden o_purchaseothersup = null;

            // Uses the same buckets as for invoices: the first matching condition wins, and a
            // later order replaces an earlier one in the same bucket.
            foreach (Orden o in os)
            {
                if (!o.Compra && o.IdUbicacionCompania == objUbicacion.IdUbicacion && o.IdCompania == objUbicacion.IdEntidad)
                {
                    o_complete = o;
                }
                else if (!o.Compra && o.IdUbicacion == objUbicacion.IdUbicacion && o.IdCompania == objUbicacion.IdEntidad)
                {
                    o_supplier = o;
                }
                else if (!o.Compra && o.IdCompania == objUbicacion.IdEntidad)
                {
                    o_other = o;
                }
                else if (!o.Compra)
                {
                    o_wrongsupplier = o;
                }
                else if (o.Compra)
                {
                    o_purchaseothersup = o;
                }
            }

            Orden o_chosen = null;
            if (o_complete != null)
            {
                info.Message = "Sales order found";
                info.Status = MLDDocumentStatus.DocumentCorrect;
                o_chosen = o_complete;
            }
            else if (o_supplier != null)
            {
                info.Message = "Sales order found, but the company location is not " + objUbicacion.NumeroUbicacion;
                info.Status = MLDDocumentStatus.DocumentCorrect;
                o_chosen = o_supplier;
            }
            else if (o_other != null)
            {
                info.Message = "Sales order found, but the order location is not " + objUbicacion.NumeroUbicacion;
                info.Status = MLDDocumentStatus.DocumentCorrect;
                o_chosen = o_other;
            }
            else if (o_wrongsupplier != null)
            {
                info.Message = "A sales order was found, but not from the expected company";
                info.Status = MLDDocumentStatus.DocumentInvalid;
            }
            else if (o_purchaseothersup != null)
            {
                info.Message = "No sales order found, but a purchase order was found with same number";
                info.Status = MLDDocumentStatus.DocumentInvalid;
            }
            else
            {
                info.Message = "No sales order found with same number";
                info.Status = MLDDocumentStatus.DocumentNotFound;
            }

            if (o_chosen != null)
            {
                OrdenDetalleBLL odb = new OrdenDetalleBLL(li);
                IList<OrdenDetalle> odls = odb.Select(new OrdenDetalleFinder { IdOrden = o_chosen.IdOrden });
                if (odls.Count == 1)
                    info.Message += " (" + odls.Count + " detail)";
                else if (odls.Count > 1)
                    info.Message += " (" + odls.Count + " details)";
                else
                {
                    info.Message += " (has no details)";
                    // Overrides the DocumentCorrect set above, so a sales order with no lines is
                    // reported as found but incomplete.
                    info.Status = MLDDocumentStatus.DocumentIncomplete;
                }
            }

            if (no_leading_zeros)
                info.Message += ", leading zeros were ignored";
        }
        /// <summary>
        /// Uses the same lookup and zero-stripping as validate_sales_order. The Compra test is
        /// reversed: purchases fill the ranked buckets, and a sale with the same number only
        /// explains a DocumentInvalid result.
        /// </summary>
        private void validate_purchase_order(LoginInfo li, Ubicacion objUbicacion, MLDDocumentInfo info)
        {
            OrdenBLL ob = new OrdenBLL(li);
            bool no_leading_zeros = false;
            IList<Orden> os = ob.Select(new OrdenFinder { NumeroOrden = info.DocumentNumber, WithDetails = false });
            if ((os == null || os.Count == 0) && info.DocumentNumber != null)
            {
                string trimmed = info.DocumentNumber;
                while (trimmed.Length > 0 && trimmed[0] == '0')
                {
                    trimmed = trimmed.Substring(1);
                }
                if (trimmed != info.DocumentNumber)
                {
                    no_leading_zeros = true;
                    os = ob.Select(new OrdenFinder { NumeroOrden = trimmed, WithDetails = false });
                }
            }

            Orden o_complete = null;
            Orden o_supplier = null;
            Orden o_other = null;
            Orden o_wrongsupplier = null;
            Orden o_saleothersup = null;

            foreach (Orden o in os)
            {
                // Best match: a purchase whose company location and company both equal the
                // resolved location and its entity.
                if (o.Compra && o.IdUbicacionCompania == objUbicacion.IdUbicacion && o.IdCompania == objUbicacion.IdEntidad)
                {
                    o_complete = o;
                }
                else if (o.Compra && o.IdUbicacion == objUbicacion.IdUbicacion && o.IdCompania == objUbicacion.IdEntidad)
                {
                    o_supplier = o;
                }
                else if (o.Compra && o.IdCompania == objUbicacion.IdEntidad)
                {
                    o_other = o;
                }
                else if (o.Compra)
                {
                    o_wrongsupplier = o;
                }
                else if (!o.Compra)
                {
                    // A sales order sharing the number. It is never chosen; it only selects the
                    // "sales order was found" message.
                    o_saleothersup = o;
                }
            }

            Orden o_chosen = null;
            if (o_complete != null)
            {
                info.Message = "Purchase order found";
                info.Status = MLDDocumentStatus.DocumentCorrect;
                o_chosen = o_complete;
            }
            else if (o_supplier != null)
            {
                info.Message = "Purchase order found, but the company location is not " + objUbicacion.NumeroUbicacion;
                info.Status = MLDDocumentStatus.DocumentCorrect;
                o_chosen = o_supplier;
            }
            else if (o_other != null)
            {
                info.Message = "Purchase order found, but the order location is not " + objUbicacion.NumeroUbicacion;
                info.Status = MLDDocumentStatus.DocumentCorrect;
                o_chosen = o_other;
            }
            else if (o_wrongsupplier != null)
            {
                info.Message = "A purchase order was found, but not from the expected company";
                info.Status = MLDDocumentStatus.DocumentInvalid;
            }
            else if (o_saleothersup != null)
            {
                info.Message = "No purchase order found, but a sales order was found with same number";
                info.Status = MLDDocumentStatus.DocumentInvalid;
            }
            else
            {
                info.Message = "No purchase order found with same number";
                info.Status = MLDDocumentStatus.DocumentNotFound;
            }

            if (o_chosen != null)
            {
                OrdenDetalleBLL odb = new OrdenDetalleBLL(li);
                IList<OrdenDetalle> odls = odb.Select(new OrdenDetalleFinder { IdOrden = o_chosen.IdOrden });
                if (odls.Count == 1)
                    info.Message += " (" + odls.Count + " detail)";
                else if (odls.Count > 1)
                    info.Message += " (" + odls.Count + " details)";
                else
                {
                    info.Message += " (has no details)";
                    // As for sales orders, zero detail rows turn an otherwise correct purchase
                    // order into DocumentIncomplete.
                    info.Status = MLDDocumentStatus.DocumentIncomplete;
                }
            }

            if (no_leading_zeros)
                info.Message += ", leading zeros were ignored";
        }
    }
}
