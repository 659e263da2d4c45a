/*
 * Builds absolute URLs for the site's pages, images, services and barcode generator, and links
 * that open a record through Login.aspx with a ReturnUrl. Local links go through abs, which
 * prefixes ApplicationSettings.SiteAddress. Query values are escaped only where param or encode is
 * used; elsewhere ids are concatenated as their ToString text. The Brimelor_View* family starts
 * from _Brimelor_ViewPrefix, which is read from app settings. Most of these add the company id and
 * the current session user id, each encrypted with Encryption64. Brimelor_ViewDocument picks one
 * of these builders from a DocumentGeneralType and may first query a BLL to find a parent record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;

namespace SupplyTrack.Tools
{
	/// <summary>
	/// Holds no fields, so each call rebuilds its URL from the current settings and session, and
	/// calls do not depend on each other's order.
	/// </summary>
	public static class Urls
    {
        /// <summary>
        /// Appends url verbatim after the site address, then joins queryItems with '&amp;' after a
        /// single '?'; for example, abs("/a.aspx", "x=1", "y=2") gives SiteAddress +
        /// "/a.aspx?x=1&amp;y=2". A null or empty queryItems adds no '?'. Items are appended as
        /// given, so they must already be escaped, as param does. Every caller that puts its own
        /// query in url passes no items, so only one '?' ever appears.
        /// </summary>
        private static string abs(string url, params string[] queryItems)
        {
            StringBuilder sb = new StringBuilder(ApplicationSettings.SiteAddress);
            sb.Append(url);
            // The null check is needed because callers such as StyleFolderSessionTimeOut pass null
            // explicitly, which binds queryItems to null rather than to an empty array.
            if (queryItems != null && queryItems.Length > 0)
            {
                sb.Append('?');
                for (int i = 0; i < queryItems.Length; i++)
                {
                    // The separator goes before every item except the first, so there is never a
                    // leading or trailing '&'.
                    if (i > 0) sb.Append('&');
                    sb.Append(queryItems[i]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Produces "name=value" with the value's ToString text run through Uri.EscapeDataString;
        /// the name itself is not escaped. A null value yields the bare name with no '='. For
        /// example, param("IdInvoice", 42) gives "IdInvoice=42". A Guid's hyphens are unreserved
        /// characters, so they pass through unchanged.
        /// </summary>
        private static string param(string name, object value)
        {
            StringBuilder sb = new StringBuilder(name);
            if (value != null)
            {
                sb.Append('=');
                sb.Append(Uri.EscapeDataString(value.ToString()));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Escapes a value for use after an '=' that the caller writes itself, and maps null to an
        /// empty string rather than throwing. For example, "a b&amp;c" becomes "a%20b%26c", so the
        /// '&amp;' cannot start a new parameter.
        /// </summary>
        private static string encode(object value)
        {
            return Uri.EscapeDataString(value != null ? value.ToString() : string.Empty);
        }

		/// <summary>
		/// Obtener la carpeta de estilos para las ventanas de expiración de sesión
		/// </summary>
		/// <returns>Path de la carpeta de los estilos</returns>
		public static string StyleFolderSessionTimeOut
		{
			// The explicit null skips the query part, so this is just the site address followed by
			// the folder path.
			get { return abs("/web/Resources/WindowStyle/dogma", null); }
		}

		/// <summary>
		/// Url para los estilos CSS de brimelor (Pagina web de brimelor)
		/// </summary>
		/// <returns>Url con la ruta de los estilos</returns>
		public static string Brimelor_Style()
		{
			// Built on ApplicationSettings.BrimelorSite rather than SiteAddress, so it does not go
			// through abs.
			return ApplicationSettings.BrimelorSite + "/CMSPages/GetCSS.aspx?stylesheetname=CorporateOriginal";
		}

		/// <summary>
		/// Url para los estilos CSS de brimelor (Logistica)
		/// </summary>
		/// <returns>Url con la ruta de los estilos para la página</returns>
		public static string BrimelorD_Style()
		{
			// The path is placed under SiteAddress with no query.
			return abs("/WEB/Resources/Estilo.css");
		}

        /// <summary>
        /// Url para los estilos CSS de brimelor (Logistica)
        /// </summary>
        /// <returns>Url con la ruta de los estilos para la página</returns>
        public static string BrimelorD_GenericStyle()
        {
            return abs("/WEB/Resources/EstiloGenerico.css");
        }
		#region URLs

		/// <summary>
		/// The id is concatenated through its ToString text without escaping; a null id leaves
		/// "IdOrden=" with an empty value.
		/// </summary>
		public static string PurchaseOrder_Form(object id)
		{
			return abs("/Formas/OrdenesCompra.aspx?TipoOrden=C&IdOrden=" + id);
		}
		public static string PurchaseOrder_Popup(object id)
		{
			// Same page as PurchaseOrder_Form but with Menu=0 put before the other parameters.
			return abs("/Formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=" + id);
		}
		public static string PurchaseOrder_Create()
		{
			// TypeMenu is a fixed literal value passed through to the page.
			return abs("/Formas/OrdenesCompra.aspx?TipoOrden=C&TypeMenu=1252");
		}
		public static string PurchaseOrder_Search()
		{
			// Fixed search URL; TypeMenu here is a different literal from the one in
			// PurchaseOrder_Create.
			return abs("/Formas/ConsultaOrdenesCompra.aspx?TipoOrden=C&TypeMenu=774");
		}
		public static string PurchaseInvoice_AddDetailsFromOrder(object idInvoice, object idSupplier)
		{
			// Both ids are appended raw in the order IdInvoice then IdSupplier; neither is
			// escaped.
			return abs("/WEB/Forms/Out_AddPurchaseInvoiceDetails.aspx?IdInvoice=" + idInvoice + "&IdSupplier=" + idSupplier);
		}
		public static string PrePackingList_ConfigurationFixDiff(object idInvoice)
		{
			// Same page as PrePackingList_Configuration with fixdiff=true added after the invoice
			// id.
			return abs("/WEB/Forms/Pop_PackagesConfiguration.aspx?IdInvoice=" + idInvoice + "&fixdiff=true");
		}
		public static string PrePackingList_Configuration(object idInvoice)
		{
			return abs("/WEB/Forms/Pop_PackagesConfiguration.aspx?IdInvoice=" + idInvoice);
		}

		/// <summary>
		/// Each element of Params must already be a full "name=value" pair with any escaping done
		/// by the caller; abs only joins them with '&amp;'.
		/// </summary>
		public static string PrintDoc(string[] Params)
		{
			return Urls.abs("/formas/ImpresionDocumentos.aspx", Params);
		}

		/// <summary>
		/// Follows the same rule as PrintDoc: pre-built pairs that abs joins after '?'.
		/// </summary>
		public static string AddSubstitutes(string[] Params)
		{
			return Urls.abs("/WEB/Forms/Pop_AddMaterialSubstitute.aspx", Params);
		}

		/// <summary>
		/// Maps 'G', 'Y' and 'O' to their 10x10 images. Any other character, including lowercase
		/// letters, falls through to the red image.
		/// </summary>
		public static string StatusSemaphoreResource(char Status)
		{
			//Mostrar semaforo
			if (Status == 'G') return Urls.abs("/WEB/Images/semaphore/verde_10x10.png");
			else if (Status == 'Y') return Urls.abs("/WEB/Images/semaphore/amarillo_10x10.png");
			else if (Status == 'O') return Urls.abs("/WEB/Images/semaphore/grey_10x10.png");
			else return Urls.abs("/WEB/Images/semaphore/rojo_10x10.png");
		}

		/// <summary>
		/// Only 'G' and 'Y' have their own 20x20 images; every other character, 'O' included,
		/// returns the red one.
		/// </summary>
		public static string StatusSemaphoreResourceBigger(char Status)
		{
			//Mostrar semaforo
			if (Status == 'G') return Urls.abs("/WEB/Images/semaphore/verde_20x20.png");
			else if (Status == 'Y') return Urls.abs("/WEB/Images/semaphore/amarillo_20x20.png");
			else return Urls.abs("/WEB/Images/semaphore/rojo_20x20.png");
		}

		public static string RollbackDischarge()
		{
            // Fixed page URL with no parameters.
            return Urls.abs("/WEB/Forms/Pag_DischargesRollback.aspx");
		}

		/// <summary>
		/// Url for the image of a loading symbol.
		/// </summary>
		/// <returns>The image of a loading symbol.</returns>
		public static string Image_Loading()
		{
			// The paths are case-sensitive only as far as the web server is; they are returned
			// exactly as written.
			return Urls.abs("/WEB/Images/ui-anim_basic_16x16.gif");
		}
		/// <summary>
		/// Url for the image of a section showing its closed.
		/// </summary>
		/// <returns>The image of a section showing its closed.</returns>
		public static string Image_SectionClosed()
		{
			// This image lives under /recursos/imagenes rather than /WEB/Images, so moving the
			// image folders needs changes here too.
			return Urls.abs("/recursos/imagenes/scrollup_active.gif");
		}

		/// <summary>
		/// Url for the image of a section showing its open.
		/// </summary>
		/// <returns>The image of a section showing its open.</returns>
		public static string Image_SectionOpen()
		{
			return Urls.abs("/recursos/imagenes/scrolldown_active.gif");
		}

		/// <summary>
		/// Url for the image of a (!).
		/// </summary>
		/// <returns>The image of a (!).</returns>
		public static string Image_Warning()
		{
			// The extension is uppercase .PNG in this path.
			return Urls.abs("/WEB/Images/icons/Warning.PNG");
		}

		/// <summary>
		/// Url for the image of a (✔).
		/// </summary>
		/// <returns>The image of a (✔).</returns>
		public static string Image_Apply()
		{
			return Urls.abs("/WEB/Images/icons/ST-icon-apply.png");
		}
		

		/// <summary>
		/// Picks the builder that matches type and returns its URL for idDocument. Release and
		/// invoice detail types first look up the detail row to find its parent id, so those cases
		/// hit the data layer. Any type with no case here returns only _Brimelor_ViewPrefix.
		/// </summary>
		public static string Brimelor_ViewDocument(object idDocument, DocumentGeneralType type, object idCompany)
		{
            // The current LoginInfo is handed to each BLL constructor for the detail lookups
            // below.
            SupplyTrack.Objects.LoginInfo LoginInfoAux = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
			switch (type)
			{
				case DocumentGeneralType.Order:
					return Brimelor_ViewOrder(idDocument, idCompany);
				// Partial and complete releases fall through to the same release view.
				case DocumentGeneralType.PartialRelease:
				case DocumentGeneralType.CompleteRelease:
					return Brimelor_ViewRelease(idDocument, idCompany);
				case DocumentGeneralType.PartialReleaseDetail:
				case DocumentGeneralType.CompleteReleaseDetail:
                    // The empty list is replaced by the result of Select on the next lines.
                    System.Collections.Generic.IList<ReleaseDetail> detailsRelease = new System.Collections.Generic.List<ReleaseDetail>();
                    SupplyTrack.BLL.ReleaseDetailBLL releaseDetailBLL = new SupplyTrack.BLL.ReleaseDetailBLL(LoginInfoAux);
                    SupplyTrack.Objects.ReleaseDetailFinder finderRelease = new ReleaseDetailFinder();
                    // Int32.Parse requires idDocument's text to be an integer; a non-numeric value
                    // throws FormatException, and a null value throws on ToString.
                    finderRelease.IdReleaseDetail = Int32.Parse(idDocument.ToString());
                    detailsRelease = releaseDetailBLL.Select(finderRelease);
                    // When the detail row is found, its parent IdRelease is used (detail 17 of
                    // release 5 opens release 5). Otherwise the detail id itself is passed on as a
                    // release id.
                    if (detailsRelease.Count > 0) return Brimelor_ViewRelease(detailsRelease[0].IdRelease, idCompany);
                    else return Brimelor_ViewRelease(idDocument, idCompany);
					
				// Normal and rectification invoices share one view.
				case DocumentGeneralType.Invoice:
				case DocumentGeneralType.RectificationInvoice:
					return Brimelor_ViewInvoice(idDocument, idCompany);
				case DocumentGeneralType.InvoiceDetail:
				case DocumentGeneralType.RectificationInvoiceDetail:
                    // Invoice details resolve to their parent invoice the same way release details
                    // resolve to their release.
                    SupplyTrack.BLL.FacturaDetalleBLL oFacturaDetalleBLL = new SupplyTrack.BLL.FacturaDetalleBLL(LoginInfoAux);
                    SupplyTrack.Objects.FacturaDetalleFinder oFacturaDetalleFinder = new SupplyTrack.Objects.FacturaDetalleFinder();
                    System.Collections.Generic.IList<SupplyTrack.Objects.FacturaDetalle> invoiceDetails = new System.Collections.Generic.List<SupplyTrack.Objects.FacturaDetalle>();
                    oFacturaDetalleFinder.IdDetalle = Int32.Parse(idDocument.ToString());
                    invoiceDetails = oFacturaDetalleBLL.Select(oFacturaDetalleFinder);
                    // Only the first returned row's IdFactura is used; with no rows, the detail id
                    // is passed on as the invoice id.
                    if (invoiceDetails.Count > 0) return Brimelor_ViewInvoice(invoiceDetails[0].IdFactura, idCompany);
                    else return Brimelor_ViewInvoice(idDocument, idCompany);
                // Service details are looked up through FacturaDetalleServicioBLL, but with a
                // FacturaDetalleFinder keyed by IdDetalle.
                case DocumentGeneralType.InvoiceDetailService:
                    SupplyTrack.Objects.FacturaDetalleFinder oFacturaDetalleServicioFinder = new SupplyTrack.Objects.FacturaDetalleFinder();
                    SupplyTrack.BLL.FacturaDetalleServicioBLL oFacturaDetalleServicioBLL = new SupplyTrack.BLL.FacturaDetalleServicioBLL(LoginInfoAux);
                    System.Collections.Generic.IList<SupplyTrack.Objects.FacturaDetalleServicio> invoiceDetailServices = new System.Collections.Generic.List<SupplyTrack.Objects.FacturaDetalleServicio>();
                    oFacturaDetalleServicioFinder.IdDetalle = Int32.Parse(idDocument.ToString());
                    invoiceDetailServices = oFacturaDetalleServicioBLL.Select(oFacturaDetalleServicioFinder);
                    // The fallback matches the other detail cases: the first row's IdFactura, or
                    // else the raw id.
                    if (invoiceDetailServices.Count > 0) return Brimelor_ViewInvoice(invoiceDetailServices[0].IdFactura, idCompany);
                    else return Brimelor_ViewInvoice(idDocument, idCompany);
                case DocumentGeneralType.TransportDocument:
                    // Uses the two-id overload, so no transport type is sent.
                    return Brimelor_ViewTransportDocument(idDocument, idCompany);
				case DocumentGeneralType.YMSReception:
					return Brimelor_ViewYMSReception(idDocument, idCompany);
				case DocumentGeneralType.WMSReception:
					return Brimelor_ViewWMSReception(idDocument, idCompany);
				case DocumentGeneralType.MoveControl:
					return Brimelor_ViewMaxMinEvent(idDocument, idCompany);
				case DocumentGeneralType.ImportExport:
					return Brimelor_ViewImportExportForm(idDocument, idCompany);
                case DocumentGeneralType.ShippingNotice:
                    // This calls the method spelled with a double underscore.
                    return Brimelor__ViewShippingNotice(idDocument, idCompany);
                case DocumentGeneralType.CargoRelease:
					return Brimelor_ViewCargoRelease(idDocument, idCompany);

                case DocumentGeneralType.AffidavidOrigin:
                    return Brimelor_ViewAffidavitOrigin(idDocument, idCompany);
			}
			// Reached only for types without a case; the result is the bare login site prefix with
			// no page or record.
			return _Brimelor_ViewPrefix();
		}

		private static string _Brimelor_ViewPrefix()
		{
			// Concatenates the BRIMELORSite, ValidationPageBRIMELOR and DirSitio app settings with
			// no separators, so any slashes must be inside the setting values. A missing key reads
			// as null and adds nothing to the string.
			return System.Configuration.ConfigurationSettings.AppSettings["BRIMELORSite"] + System.Configuration.ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"] + System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
		}
		public static string Brimelor_ViewInvoice(object idInvoice, object idCompany)
		{
            // Every Brimelor_View* builder follows this pattern: the prefix, then Login.aspx with
            // a ReturnUrl whose nested query is percent-encoded (%2f is '/', %3f '?', %3d '=', %26
            // '&'). That way the whole target stays one ReturnUrl value; here it decodes to
            // Formas/Facturas.aspx?IdFactura=<id>&Company=<enc>&CompanyD=<enc>. Company carries
            // idCompany encrypted with the PublicKeyEncrypt setting, and CompanyD carries the
            // current session user's IdEntityUser. A null idCompany throws on ToString.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2fFacturas.aspx%3fIdFactura%3d" + idInvoice + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
        public static string Brimelor_ViewOrder(object idOrder, object idCompany)
		{
            // Same target page as Brimelor__ViewLogisticPurchaseOrder; only the parameter name
            // differs.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2fOrdenesCompra.aspx%3fIdOrden%3d" + idOrder + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
        public static string Brimelor_ViewAffidavitOrigin(object idAffidavit, object idCompany)
        {
            // The record id goes into the ReturnUrl unencoded, so it must not contain '&' or '%'
            // characters.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2fAffidavitOrigen.aspx%3fIdAffidavitOrigen%3d" + idAffidavit + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
        }
		public static string Brimelor_ViewRelease(object idRelease, object idCompany)
		{
            // The target page is under WEB/Forms, unlike the invoice and order pages under Formas.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_AddRelease.aspx%3fIdRelease%3d" + idRelease + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewMaxMinEvent(object idMaxMinEvent, object idCompany)
		{
            // The nested id parameter here is named just Id.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=WEB%2FForms%2FPag_MaxMinConfirmation.aspx%3FId%3D" + idMaxMinEvent + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
        public static string Brimelor_ViewTransportDocument(object idTransportDocument, object idCompany)
        {
            // Sends only the transport document id and the two encrypted values.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2FDocumentoTransporte.aspx%3FIdDocumentoTransporte%3D" + idTransportDocument + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
        }
        [Obsolete("The TransportType must be obtained from Transport Document")]
		public static string Brimelor_ViewTransportDocument(object idTransportDocument,object idTransportType, object idCompany)
		{
            // Adds IdTipoTransporte between the document id and Company; callers are warned at
            // compile time through the Obsolete attribute.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2FDocumentoTransporte.aspx%3FIdDocumentoTransporte%3D" + idTransportDocument + "%26IdTipoTransporte%3d"+idTransportType+"%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewYMSReception(object idYMSReception, object idCompany)
		{
            // The nested parameter name is lowercase idreception, while Brimelor_ViewWMSReception
            // uses IdReception.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_AddYMSReception.aspx%3fidreception%3d" + idYMSReception + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewWMSReception(object idWMSReception, object idCompany)
		{
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Web%2fForms%2fPag_WMSReception.aspx%3fIdReception%3d" + idWMSReception + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewImportExportForm(object idImportExportForm, object idCompany)
		{
            // Opens the Prepedimento form by IdPrepedimento; ImpoExpoForm builds a direct link to
            // the same page with an operation type.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=formas%2fPrepedimento.aspx%3fIdPrepedimento%3d" + idImportExportForm + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewImpoExpoFormDocumentaryAuditReport(object idReport,object idImportExportForm, object idCompany)
		{
			// The nested query carries IdPrepedimento first and IdReporte second, then the usual
			// encrypted pair.
			return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=formas%2fReportes.aspx%3fIdPrepedimento%3d" + idImportExportForm + "%26IdReporte%3D" + idReport + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewGLOSAFilesLoaded(object idFile, object idCompany)
		{
            // The ReturnUrl ends with Audit=true and carries no Company or CompanyD values, so
            // this call does not need a session.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Web%2fForms%2fPag_AuditGLOSA.aspx%3fIdFile%3d" + idFile + "%26Audit%3dtrue";
		}
		public static string Brimelor__ViewShippingNotice(object idShippingNotice, object idCompany)
		{
            // Called by Brimelor_ViewDocument for ShippingNotice documents.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Web%2fForms%2fPag_AddShippingNotice.aspx%3fIdShippingNotice%3d" + idShippingNotice + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor__ViewPurchaseQuotation(object idQuotation, object idCompany)
		{
            // The nested id parameter is named IdQuote.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Web%2fForms%2fPag_Quote.aspx%3fIdQuote%3d" + idQuotation + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor__ViewLogisticPurchaseOrder(object idLogisticPurchaseOrder, object idCompany)
		{
            // Produces the same URL as Brimelor_ViewOrder for the same arguments.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2fOrdenesCompra.aspx%3fIdOrden%3d" + idLogisticPurchaseOrder + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewPartialShipment(object idPartialShipment, object idCompany)
		{
            // Targets a Pop_ page, while most of the others target Pag_ pages.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Web%2fForms%2fPop_PartialShipments.aspx%3fIdPartialShipment%3d" + idPartialShipment + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewAvisoTraslado(object idPartialShipment, object idCompany)
		{
            // The argument named idPartialShipment is sent as IdMovementNotice.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Web%2fForms%2fPag_MovementNotice.aspx%3fIdMovementNotice%3d" + idPartialShipment + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewRelacionDocumentos(object idListDocument, object idCompany)
		{
            // The id is sent as idListDoc.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Web%2fForms%2fPag_RelacionDocumentos.aspx%3fidListDoc%3d" + idListDocument + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string TransferProof_Edit(int idTransferProof)
		{
			// The parameter is int, so the concatenated value is always numeric text and needs no
			// escaping.
			return abs("/WEB/Forms/Pag_TransferProof.aspx?IdTransferProof=" + idTransferProof);
		}
		public static string TransferProofDetail_Edit(int idTransferProof)
		{
			// The argument is sent as IdTransferProofDetail despite its parameter name.
			return abs("/WEB/Forms/Pag_TransferProofDetail.aspx?IdTransferProofDetail=" + idTransferProof);
		}
		public static string Part_Edit(int idPart)
		{
			// Direct link under SiteAddress; Brimelor_ViewPart opens the same page through the
			// login prefix.
			return abs("/Formas/Partes.aspx?IdParte=" + idPart);
		}
		public static string Brimelor_ViewPart(object idPart, object idCompany)
		{
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2fPartes.aspx%3fIdParte%3d" + idPart + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		/// <summary>
		/// The nested query puts Tipo before IdEntidad; argument order is (idEntity, type,
		/// idCompany).
		/// </summary>
		public static string Brimelor_ViewEntity(object idEntity,object type, object idCompany)
		{
			return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2fEntidades.aspx%3fTipo%3d" + type + "%26IdEntidad%3d" + idEntity + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string Brimelor_ViewCargoRelease(object idCargoRelease, object idCompany)
		{
            // Called by Brimelor_ViewDocument for CargoRelease documents.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_AddCargoRelease.aspx%3fidCargoRelease%3d" + idCargoRelease + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
		}
		public static string SATPedimento_Audit(object reference)
		{
			// The reference is appended raw as ReferenceGLOSADataStage.
			return abs("/WEB/Forms/Pag_SATPedimentoAudit.aspx?ReferenceGLOSADataStage=" + reference);
		}
		public static string ImpoExpoForm(object idPedimento, object tipoOperacion)
		{
			// Two raw values in the order IdPrepedimento then IdTipoOperacion.
			return abs("/formas/Prepedimento.aspx?IdPrepedimento=" + idPedimento + "&IdTipoOperacion=" + tipoOperacion);
		}
		public static string Deposito_RetiroMovimiento(int idMovimiento)
		{
            // Goes through the login prefix, but the ReturnUrl carries only idmovimiento with no
            // Company or CompanyD values.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2fDepositos.aspx%3fidmovimiento%3d" + idMovimiento;
		}
		#region Customer Inventory
		public static string CustomerInventory_Search()
		{
			// Search and new-record pages take no parameters.
			return abs("/WEB/Forms/Pag_CustomerInventorySearch.aspx");
		}

		public static string CustomerInventory_New()
		{
			return abs("/WEB/Forms/Pag_CustomerInventory.aspx");
		}

		public static string CustomerInventory_Edit(Guid inventory)
		{
			// param escapes the Guid's text, which for the default format leaves it unchanged.
			return abs("/WEB/Forms/Pag_CustomerInventory.aspx", param("inventory", inventory));
		}

		public static string CustomerInventoryDetail_Edit(Guid detail)
		{
			return abs("/WEB/Forms/Pag_CustomerInventoryDetail.aspx", param("detail", detail));
		}

		public static string CustomerInventoryDetail_New(Guid inventory)
		{
			// Same page as CustomerInventoryDetail_Edit; passing inventory instead of detail gives
			// a new detail for that inventory.
			return abs("/WEB/Forms/Pag_CustomerInventoryDetail.aspx", param("inventory", inventory));
		}
		#endregion

		/// <summary>
		/// Url para ver una factura de venta
		/// </summary>
		public static string SalesInvoice_View(Int32 IdInvoice)
		{
			// Built through param, so IdInvoice is escaped, unlike the raw concatenation in the
			// older builders.
			return Urls.abs("/WEB/Forms/Pag_AddSaleInvoice.aspx", param("IdInvoice", IdInvoice));
		}

		public static string Image_Required()
		{
			return Urls.abs("/Recursos/Imagenes/Campore2.gif");
		}

		public static string ConsumerPriceIndex_Edit(object IdConsumerPriceIndex)
		{
			// Same page as ConsumerPriceIndex_Search; a null id yields "?IdConsumerPriceIndex"
			// with no '=' because of how param treats null.
			return Urls.abs("/WEB/Forms/Pag_ConsumerPriceIndex.aspx", param("IdConsumerPriceIndex", IdConsumerPriceIndex));
		}

		public static string ConsumerPriceIndex_Search()
		{
			return Urls.abs("/WEB/Forms/Pag_ConsumerPriceIndex.aspx");
		}

		public static string SATFielSearch()
		{
			return Urls.abs("/WEB/Forms/Pag_SATFielSearch.aspx");
		}

		public static string SATFielAdd()
		{
			return Urls.abs("/WEB/Forms/Pag_SATFielAdd.aspx");
		}

		public static string Brimelor_UserValidations_Service()
		{
			// Service address built from BrimelorSite rather than SiteAddress.
			return ApplicationSettings.BrimelorSite + "/WebService/UserValidations.asmx";
		}

		public static string DownloadReport(object type, object data)
		{
			// The query is added after abs returns, which works because abs was given no items and
			// so added no '?'. Both values go through encode, so null becomes an empty value.
			return Urls.abs("/Servicios/DownloadReport.ashx") + "?type=" + encode(type) + "&data=" + encode(data);
		}

		public static string Tick()
		{
			// Fixed handler URL with no parameters.
			return Urls.abs("/Servicios/Tick.ashx");
		}

		public static string TaskSearch()
		{
			return Urls.abs("/WEB/Forms/Pag_TaskSearch.aspx");
		}

		public static string TaskNew()
		{
			return Urls.abs("/WEB/Forms/Pag_TaskEdit.aspx");
		}

		public static string TaskEdit(object IdTask)
		{
			// The id is added outside abs and escaped with encode; a null id gives "IdTask=" with
			// an empty value.
			return Urls.abs("/WEB/Forms/Pag_TaskEdit.aspx") + "?IdTask=" + encode(IdTask);
		}

		public static string TaskExecute(object IdTask)
		{
			return Urls.abs("/WEB/Forms/Pag_TaskExecute.aspx") + "?IdTask=" + encode(IdTask);
		}

		public static string BarcodePDF417(string content)
		{
			// All four barcode builders share the URLBarCodeService base with the escaped content
			// in c; they differ only in the fixed f value that names the symbology.
			return ApplicationSettings.URLBarCodeService + "?c=" + encode(content) + "&f=PDF_417";
		}

		public static string Brimelor_WSBrimelorD_Service()
		{
			return ApplicationSettings.BrimelorSite + "/WebService/WebService/WSBrimelorD.asmx";
		}

        public static string PedimentoFacturasReportPath
        {
            // Read-only property that builds the report path fresh on each get.
            get { return abs("/WEB/Reports/PedimentoFacturas.aspx"); }
        }

        public static string BarcodeQR(string content)
        {
            return ApplicationSettings.URLBarCodeService + "?c=" + encode(content) + "&f=QR_CODE";
        }

        public static string BarcodeLineaCaptura(string content)
        {
            return ApplicationSettings.URLBarCodeService + "?c=" + encode(content) + "&f=CODE_128";
        }

        public static string Barcode39(string content)
        {
            return ApplicationSettings.URLBarCodeService + "?c=" + encode(content) + "&f=CODE_39";
        }

        public static string Brimelor_PortEntryReport(object idPortEntry, object idCompany)
        {
            // Tipo and Format are fixed literals inside the ReturnUrl; only the id and the two
            // encrypted values vary.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=Formas%2fImpresionDocumentos.aspx%3fId%3d" + idPortEntry + "%26Tipo%3DPOE%26Format%3D1%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
        }

        public static string Brimelor_PortEntry(object idPortEntry, object operationType, object idCompany, object IdTrafico)
        {
            // Argument order is (idPortEntry, operationType, idCompany, IdTrafico), and the nested
            // query sends Id, OperationType and IdTrafico before the encrypted pair.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_PortEntry.aspx%3fId%3d" + idPortEntry + "%26OperationType%3D" + operationType + "%26IdTrafico%3D" + IdTrafico + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
        }

        public static string Brimelor_CargoOrder(object idCargoOrder, object idCompany, object operationType)
        {
            // Unlike Brimelor_PortEntry, operationType is the last argument here, after idCompany,
            // though it is still sent before Company.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_CargoOrder.aspx%3fId%3d" + idCargoOrder + "%26OperationType%3D" + operationType + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
        }

        public static string Brimelor_ShipmentTrafico(object idShipmentTrafico, object idCompany)
        {
            // The shipment id is sent under the generic name Id.
            return _Brimelor_ViewPrefix() + "/Login.aspx?ReturnUrl=WEB%2fForms%2fPag_Shipment.aspx%3fId%3d" + idShipmentTrafico + "%26Company%3D" + new Encryption64().Encrypt(idCompany.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]) + "%26CompanyD%3D" + new Encryption64().Encrypt(SessionInfo.Current.IdEntityUser.ToString(), System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
        }
        #endregion

    }
}
