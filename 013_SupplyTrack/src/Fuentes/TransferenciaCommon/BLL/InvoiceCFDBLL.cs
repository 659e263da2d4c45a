/*
 * Handles CFD invoice records: it validates an invoice XML against a stored purchase invoice and
 * saves the XML's header and concept lines. The Update methods run one DAL call inside a
 * transaction on the inherited mapper and roll back on failure; the other wrappers call a new
 * InvoiceCFDDAL directly. ValidateCFDI checks the XML against an XSD, then compares the folio,
 * both RFCs and the concept sum with the purchase invoice, adding each difference to the caller's
 * message list. InsertCFDITemp builds a header from the XML and updates a matching record or
 * inserts a new one. For a new header, InsertDetailsCFD writes the concept lines, and the header
 * is flagged as a service when every concept matched a service part.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for InvoiceCFDBLL
    /// </summary>
    public class InvoiceCFDBLL : GenericBLL<InvoiceCFD, InvoiceCFDDAL, int, InvoiceCFDFinder>
    {
        public InvoiceCFDBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {

        }

        #region Metodos Personalizados

        /// <summary>
        /// Sets Map to the same mapper whose transaction is opened here. On any exception it rolls
        /// back and rethrows a SupplyTrackUnhandledException that names this method and carries the
        /// original message, so the -1 default is never returned to a caller.
        /// </summary>
        public int UpdateInvoiceCFDLog(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            DAL.Map = mapper;
            int Result = -1;
            try
            {
                mapper.BeginTransaction();
                Result = DAL.UpdateInvoiceCFDLog(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exceptions.SupplyTrackUnhandledException("Exception in BLL: InvoiceCFDBLL Method: UpdateInvoiceCFDLog, Message: " + ex.Message, ex.InnerException);
            }
            return Result;
        }

        /// <summary>
        /// Uses the same transactional pattern as UpdateInvoiceCFDLog, here for the DAL's
        /// UpdatePDFandXML call.
        /// </summary>
        public int UpdatePDFandXML(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            DAL.Map = mapper;
            int Result = -1;
            try
            {
                mapper.BeginTransaction();
                Result = DAL.UpdatePDFandXML(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exceptions.SupplyTrackUnhandledException("Exception in BLL: InvoiceCFDBLL Method: UpdatePDFandXML, Message: " + ex.Message, ex.InnerException);
            }
            return Result;
        }

        /// <summary>
        /// Uses the same transactional pattern; InsertCFDITemp calls it with only IdInvoiceCFD and
        /// Service set.
        /// </summary>
        public int UpdateInvoiceCFDService(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            DAL.Map = mapper;
            int Result = -1;
            try
            {
                mapper.BeginTransaction();
                Result = DAL.UpdateInvoiceCFDService(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exceptions.SupplyTrackUnhandledException("Exception in BLL: InvoiceCFDBLL Method: UpdateInvoiceCFDService, Message: " + ex.Message, ex.InnerException);
            }
            return Result;
        }

        /// <summary>
        /// Packs the two ids into an InvoiceCFD, with IdFactura going to IdInvoice, and runs the
        /// linked-invoice update in a transaction. Result needs no default because it is only read
        /// after the call succeeds.
        /// </summary>
        public int UpdateInvoiceCFDDEtailLinkedInvoice(int IdInvoiceCFD, int IdFactura)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            DAL.Map = mapper;
            int Result;
            InvoiceCFD Param = new InvoiceCFD();
            Param.IdInvoice = IdFactura;
            Param.IdInvoiceCFD = IdInvoiceCFD;
            try
            {
                mapper.BeginTransaction();
                Result = DAL.UpdateInvoiceCFDLinkedInvoice(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exceptions.SupplyTrackUnhandledException("Exception in BLL: InvoiceCFDBLL Methdo: UpdateInvoiceCFDDEtailLinkedInvoice, Message: " + ex.Message, ex.InnerException);
            }
            return Result;
        }

        /// <summary>
        /// The wrappers from here through ValidateAttachmentDocumentPDF each create a fresh
        /// InvoiceCFDDAL per call, set no Map, open no transaction and return whatever the DAL
        /// returns.
        /// </summary>
        public IList<InvoiceCFD> SelectNull(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.SelectNull(param);
        }

        public IList<InvoiceCFD> SelectCustomNull(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.SelectCustomNull(param);
        }

        public int InsertPDF(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.InsertPDF(param);
        }

        public int SelectLastInvoice(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.SelectLastInvoice(param);
        }

        public InvoiceCFD SelectObjectInvoicePDF(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.SelectObjectInvoicePDF(param);
        }

        public InvoiceCFD SelectObjInvoicePDF(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.SelectObjInvoicePDF(param);
        }

        /// <summary>
        /// InsertCFDITemp uses this to look for an existing header by serie, folio, supplier and
        /// company.
        /// </summary>
        public IList<InvoiceCFD> SelectCFD(InvoiceCFDFinder param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.SelectCFD(param);
        }

        public InvoiceCFD SelectInvoicePDFbyIdInvoiceCFD(InvoiceCFD param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.SelectInvoicePDFbyIdInvoiceCFD(param);
        }

        public void DeleteCFDI(int param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            DAL.DeleteCFDI(param);
        }

        public void AddPDFandXMLinPurcharseInvoice(InvoiceCFDFinder param)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            DAL.AddPDFandXMLinPurcharseInvoice(param);
        }

        public bool ValidateAttachmentDocumentXML(int IdLogisticInvoice)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.ValidateAttachmentDocumentXML(IdLogisticInvoice);
        }

        public bool ValidateAttachmentDocumentPDF(int IdLogisticInvoice)
        {
            InvoiceCFDDAL DAL = new InvoiceCFDDAL();
            return DAL.ValidateAttachmentDocumentPDF(IdLogisticInvoice);
        }

        /// <summary>
        /// This namespace is tried first when ValidateCFDI reads the XML, written in the braced
        /// form that XName conversion expects; InsertCFDITemp and InsertDetailsCFD write the same
        /// namespace literally.
        /// </summary>
        private const string Namespace = "{http://www.sat.gob.mx/cfd/2}";

        /// <summary>
        /// Returns true only when the XML passes the XSD and matches purchase invoice IdInvoice.
        /// The result is decided by _Mensajes.Count, so a list that already holds messages on entry
        /// makes it return false. Any exception, such as a missing attribute or no current HTTP
        /// request, is caught and reported as xmlNotvalid.
        /// </summary>
        public bool ValidateCFDI(int IdInvoice, System.Xml.XmlDocument objXMLDoc, IList<string> _Mensajes)
        {
            try
            {
                // Kept as a local copy because the namespace may switch to cfd/3 below.
                string namespacee = Namespace;
                FacturaCompraBLL BLLFactura = new FacturaCompraBLL(this.li);
                SupplyTrack.Objects.FacturaCompra oFacturaCompra = BLLFactura.Select(IdInvoice);
                bool exito = false;

                // The XSD path is resolved from the application root through the current HTTP
                // request.
                string XSD = System.Web.HttpContext.Current.Server.MapPath("~/Servicios/XSD/PurchaseInvoice.xsd");

                // The structural check comes first; the business comparisons below run only if it
                // passes.
                exito = XMLUtilities.ValidateXML(XSD, objXMLDoc);
                if (exito)
                {

                    //Valida el proveedor y cliente .
                    EntidadBLL BLLProveedor = new EntidadBLL(this.li);
                    SupplyTrack.Objects.Entidad oSupplierProveedor = BLLProveedor.Select(oFacturaCompra.IdProveedor); //--Proveedor 
                    EntidadBLL BLLCompania = new EntidadBLL(this.li);
                    SupplyTrack.Objects.Entidad entCompania = BLLCompania.Select(oFacturaCompra.IdCompania);   //---Compania cliente

                    // Get the root element in order to specify that we are
                    // about to read from the beginning of the XML document           
                    XDocument objXDocument = XDocument.Load(new System.Xml.XmlNodeReader(objXMLDoc));
                    XElement root = objXDocument.Root;

                    // If no Emisor is found under the first namespace, the cfd/3 namespace is used
                    // for every later lookup, so the document must use one namespace throughout.
                    XElement Emisor = root.Element(namespacee + "Emisor");
                    if (Emisor == null)
                    {
                        namespacee = "{http://www.sat.gob.mx/cfd/3}";
                        Emisor = root.Element(namespacee + "Emisor");
                    }



                    XElement Receptor = root.Element(namespacee + "Receptor"); //<---- Datos del cliente




                    XElement Impuestos = root.Element(namespacee + "Impuestos");



                    string EmisorRFC = Emisor.Attribute("rfc").Value; //<--Codigo del proveedor
                    string ReceptorRFC = Receptor.Attribute("rfc").Value;  //<---Codigo de companya cliente

                    string Serie;



                    // serie is optional and becomes empty when absent; folio, total, subTotal and
                    // the tax total are required, and a missing one throws into the catch below.
                    Serie = root.Attribute("serie") == null ? "" : root.Attribute("serie").Value;
                    string Folio = root.Attribute("folio").Value;
                    decimal Total = decimal.Parse(root.Attribute("total").Value);
                    decimal SubTotal = decimal.Parse(root.Attribute("subTotal").Value);
                    decimal TotalImpuestos = decimal.Parse(Impuestos.Attribute("totalImpuestosTrasladados").Value);

                    XElement Conceptos = root.Element(namespacee + "Conceptos");

                    IEnumerable<XElement> Concepto = from per in Conceptos.Elements(namespacee + "Concepto") select per;

                    // SubTotal is checked against the sum of cantidad times valorUnitario over all
                    // concepts. For example, 2 × 10.50 plus 1 × 5 gives 26.00, which equals a
                    // subTotal of "26" because decimal equality ignores trailing zeros; any
                    // rounding difference fails.
                    decimal totalDetails = 0;
                    decimal quantityDetail = 0;
                    decimal importe = 0;

                    foreach (XElement per in Concepto)
                    {
                        quantityDetail = decimal.Parse(per.Attribute("cantidad").Value);
                        importe = decimal.Parse(per.Attribute("valorUnitario").Value);
                        totalDetails = totalDetails + (quantityDetail * importe);
                    }



                    // Each comparison is exact, case-sensitive string equality, and every failure
                    // adds its own message, so all differences are reported together.
                    if (Folio != oFacturaCompra.NumeroFactura)
                        _Mensajes.Add(Resources.SupplyTrack.DifferenceInvoiceNumberCFDI);
                    if (oSupplierProveedor.RFC != EmisorRFC)
                        _Mensajes.Add(Resources.SupplyTrack.DifferenceSupplierRFCCFDI);

                    if (entCompania.RFC != ReceptorRFC)
                        _Mensajes.Add(Resources.SupplyTrack.DifferenceCustomerRFCCFDI);

                    if (SubTotal != totalDetails)
                        _Mensajes.Add(Resources.SupplyTrack.DifferenceDetailsCFDI);

                    if (_Mensajes.Count > 0)
                        return false;

                    else
                        return true;
                }
                else
                {
                    // An XSD failure and a caught exception add the same message, so a caller
                    // cannot tell them apart.
                    _Mensajes.Add(Resources.SupplyTrack.xmlNotvalid);
                    return false;
                }
            }
            catch (Exception)
            {
                _Mensajes.Add(Resources.SupplyTrack.xmlNotvalid);
                return false;
            }
        }

        /// <summary>
        /// Insert The XML in the Table InvoicesCFD
        /// </summary>
        public int InsertCFDITemp(System.Xml.XmlDocument objXMLDoc, int IdCompany)
        {
            // Get the root element in order to specify that we are
            // about to read from the beginning of the XML document           
            XDocument objXDocument = XDocument.Load(new System.Xml.XmlNodeReader(objXMLDoc));
            XElement root = objXDocument.Root;

            // Delegates to the XElement overload, with the document root as the Comprobante.
            return InsertCFDITemp(root, IdCompany);
        }
        /// <summary>
        /// Insert The XML in the Table InvoicesCFD
        /// </summary>
        public int InsertCFDITemp(XElement Comprobante, int IdCompany)
        {
            // Elements are looked up only in the namespace written literally here; a document in
            // another namespace leaves Emisor null, and the rfc read below throws.
            InvoiceCFD Param = new InvoiceCFD();
            InvoiceCFDBLL BLL = new InvoiceCFDBLL(this.li);
            XElement Emisor = Comprobante.Element("{http://www.sat.gob.mx/cfd/2}Emisor");



            XElement Receptor = Comprobante.Element("{http://www.sat.gob.mx/cfd/2}Receptor");


            XElement Impuestos = Comprobante.Element("{http://www.sat.gob.mx/cfd/2}Impuestos");

            // Required items are the Emisor and Receptor rfc, folio, fecha, Receptor's Domicilio
            // with pais, total, subTotal and the Impuestos totalImpuestosTrasladados; each missing
            // one throws. fecha and the amounts are parsed with the current culture.
            Param.Login = this.li.Login;
            Param.Supplier = Emisor.Attribute("rfc").Value;

            Param.Company = Receptor.Attribute("rfc").Value;

            Param.Serie = Comprobante.Attribute("serie") == null ? "" : Comprobante.Attribute("serie").Value;
            Param.InvoiceNumber = Comprobante.Attribute("folio").Value;
            Param.Date = DateTime.Parse(Comprobante.Attribute("fecha").Value);
            // The currency is fixed here, not read from the XML.
            Param.Currency = "MXN";

            XElement Domicilio = Receptor.Element("{http://www.sat.gob.mx/cfd/2}Domicilio");
            // Address joins the optional calle, noExterior, noInterior, colonia and municipio,
            // each followed by a space except municipio. For example, calle Juarez, noExterior 10,
            // colonia Centro and municipio Monterrey give "Juarez 10 Centro Monterrey". A missing
            // piece is skipped, but if municipio is absent the text keeps a trailing space.
            Param.Address = (Domicilio.Attribute("calle") == null) ? string.Empty : Domicilio.Attribute("calle").Value + " ";
            Param.Address = Param.Address + ((Domicilio.Attribute("noExterior") == null) ? string.Empty : Domicilio.Attribute("noExterior").Value + " ");
            Param.Address = Param.Address + ((Domicilio.Attribute("noInterior") == null) ? string.Empty : Domicilio.Attribute("noInterior").Value + " ");
            Param.Address = Param.Address + ((Domicilio.Attribute("colonia") == null) ? string.Empty : Domicilio.Attribute("colonia").Value + " ");
            Param.Address = Param.Address + ((Domicilio.Attribute("municipio") == null) ? string.Empty : Domicilio.Attribute("municipio").Value);
            Param.Country = Domicilio.Attribute("pais").Value;
            Param.State = (Domicilio.Attribute("estado") == null) ? string.Empty : Domicilio.Attribute("estado").Value;
            // municipio fills both City and the end of Address.
            Param.City = (Domicilio.Attribute("municipio") == null) ? string.Empty : Domicilio.Attribute("municipio").Value;
            Param.ZipCode = (Domicilio.Attribute("codigoPostal") == null) ? string.Empty : Domicilio.Attribute("codigoPostal").Value;
            Param.Total = decimal.Parse(Comprobante.Attribute("total").Value);
            Param.SubTotal = decimal.Parse(Comprobante.Attribute("subTotal").Value);
            Param.Impuestos = decimal.Parse(Impuestos.Attribute("totalImpuestosTrasladados").Value);
            // OK and DateTransfer are set by this method, not read from the XML; DateTransfer is
            // the server's local time.
            Param.OK = true;
            Param.DateTransfer = DateTime.Now;

            InvoiceCFDBLL BLLInvoiceCFD = new InvoiceCFDBLL(this.li);
            // The lookup key is serie plus folio plus supplier RFC plus company RFC, so sending
            // the same invoice again finds the earlier header.
            InvoiceCFDFinder BFinder = new InvoiceCFDFinder();
            BFinder.Serie = Param.Serie;
            BFinder.InvoiceNumber = Param.InvoiceNumber;
            BFinder.Supplier = Param.Supplier;
            BFinder.Company = Param.Company;
            IList<InvoiceCFD> objListInvoice = BLLInvoiceCFD.SelectCFD(BFinder);
            int LastInvoiceCFD = -1;
            // On a match, the header is updated using the first match's id; InsertDetailsCFD is
            // not called, so concept lines are neither added nor replaced.
            if (objListInvoice.Count > 0)
            {
                LastInvoiceCFD = objListInvoice[0].IdInvoiceCFD;
                Param.IdInvoiceCFD = LastInvoiceCFD;

                BLL.Update(Param);
            }
            else
            {
                // For a new header, Insert returns its id, which becomes the parent id of every
                // concept line. If all lines matched service parts, the Service flag is set in a
                // separate transactional update.
                LastInvoiceCFD = BLL.Insert(Param);
                if (InsertDetailsCFD(Comprobante, LastInvoiceCFD, IdCompany))
                {
                    InvoiceCFD ParamCFD = new InvoiceCFD();
                    ParamCFD.IdInvoiceCFD = LastInvoiceCFD;
                    ParamCFD.Service = true;
                    BLL.UpdateInvoiceCFDService(ParamCFD);
                };
            }

            return LastInvoiceCFD;



        }

        /// <summary>
        /// Inserts one InvoiceDetailCFD per Concepto and returns true only when every concept
        /// matched a service part. With no concepts, both counts are zero, so it returns true.
        /// </summary>
        private bool InsertDetailsCFD(XElement Comprobante, int IdInvoiceCFDHeader, int IdCompany)
        {
            InvoiceDetailCFDBLL BLLInvoiceDCFD = new InvoiceDetailCFDBLL(li);
            ParteModeloBLL BLLPart = new ParteModeloBLL(li);
            XElement Conceptos = Comprobante.Element("{http://www.sat.gob.mx/cfd/2}Conceptos");

            IEnumerable<XElement> Elements = from per in Conceptos.Elements("{http://www.sat.gob.mx/cfd/2}Concepto") select per;
            // Item numbers the lines from 1 in document order; NumSerive counts the service
            // matches.
            Int16 Item = 1;
            int NumSerive = 0;
            foreach (XElement per in Elements)
            {
                InvoiceDetailCFD Param = new InvoiceDetailCFD();
                Param.IdInvoiceCFD = IdInvoiceCFDHeader;
                Param.Item = Item;
                Param.Description = per.Attribute("descripcion").Value;

                ParteModelo ParamPart = new ParteModelo();
                ParamPart.IdCompania = IdCompany;
                ParamPart.FullDescription = Param.Description;
                // Parts are looked up by the concept's descripcion within IdCompany, and only the
                // first result's Tipo is used: 'S' marks a service, 'P' marks a related part, and
                // any other type or no match leaves both flags unset.
                IList<ParteModelo> LoParte = BLLPart.SelectPartByDescription(ParamPart);
                if (LoParte.Count > 0)
                {
                    if (LoParte[0].Tipo == 'S')
                    {
                        NumSerive = NumSerive + 1;
                        Param.Service = true;
                    }
                    else if (LoParte[0].Tipo == 'P')
                    {
                        Param.RelatedToPart = true;
                    }
                }
                Param.Quantity = decimal.Parse(per.Attribute("cantidad").Value);
                // unidad is optional and defaults to the literal text Without UMC; cantidad and
                // valorUnitario are required.
                Param.UMC = (per.Attribute("unidad") == null) ? "Without UMC" : per.Attribute("unidad").Value;
                Param.UnitValue = decimal.Parse(per.Attribute("valorUnitario").Value);

                // No transaction is opened in this method, so if a later concept throws, the lines
                // and header already inserted are not undone here.
                BLLInvoiceDCFD.Insert(Param);
                Item++;
            }
            // For example, three concepts of which two match service parts compare 3 against 2, so
            // it returns false and the header is not flagged.
            if (Elements.Count() == NumSerive)
            {
                return true;
            }
            else
                return false;
        }
        #endregion


    }
}
