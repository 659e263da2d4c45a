/*
 * Business layer for lightweight purchase and sale invoices. Most methods fill an invoice or
 * finder object with the current login's company and culture and pass it to a new FacturasLiteDAL.
 * The class also builds invoice lines from order lines and generates PDF attachments for an
 * invoice. Adding a line follows a fixed chain: fill and validate it, write or merge it through
 * InsertInvoiceDetailPurchase or InsertInvoiceDetailSale, store order relations, taxes and serial
 * numbers under the returned id, then recalculate the line and the invoice. RunThread runs
 * ArchivosCompra or ArchivosVenta on a new thread carrying the request's HttpContext, and the
 * line-writing helpers share the li and mapper fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Properties;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using System.Data;
using IBatisNet.DataMapper;
using Brimelor.Shared.Enums;
using System.Threading;
using System.Globalization;
using System.Configuration;
using Settings = SupplyTrack.Objects.Settings;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Each public method creates its own DAL and helper BLL objects per call. Most of them read
    /// the company, culture and login from LoginInfo.CurrentLoginInfo at call time. The only state
    /// kept between calls is the li login object and the mapper that the line-writing helpers use
    /// for transactions and rollbacks.
    /// </summary>
    public class FacturasLiteBLL
    {
        #region Propiedades

        /// <summary>
        /// IBatis Mapper instance.
        /// </summary>
        protected ISqlMapper mapper;

        /// <summary>
        /// Connection string to the database.
        /// </summary>
        protected string Connection
        {
            get
            {

                // The connection string is read from application settings on every access. In this
                // class it is only handed to SupplyTrackUnhandledException when
                // InsertInvoiceDetailPurchase or InsertInvoiceDetailSale wraps an unexpected
                // error.
                return ApplicationSettings.ConnectionString;
            }
        }


        /// <summary>
        /// A login object per instance, separate from LoginInfo.CurrentLoginInfo. The line-writing
        /// helpers copy the current company id into it before SettingsBLL reads settings, build
        /// ParteBLL and PartsXSupplierBLL from it, and pass its Login into wrapped errors.
        /// InsertPartsDetails and InsertModelsDetails take a parameter of the same name, which
        /// hides this field only inside their own bodies.
        /// </summary>
        protected LoginInfo li = new LoginInfo();

        /// <summary>
        /// Starts attachment generation on a new thread and returns at once without joining it, so
        /// the caller gets neither a result nor an exception from the work. IsBackground is not
        /// set, so the new thread is a foreground thread and keeps the process alive until the
        /// attachments are done.
        /// </summary>
        public void RunThread( int idFactura , bool compra , HttpContext context , int idPrepedimento)
        {
            Thread myThread = new Thread ( delegate()
                {
                    // HttpContext.Current is bound to the thread, and a thread created this way
                    // starts without it. Assigning the captured request context first means code
                    // on this thread that reads HttpContext.Current sees the request that started
                    // it.
                    HttpContext.Current = context;
                    AdjuntarArchivos( idFactura , compra, idPrepedimento );
                }
            );
            myThread.Start();
        }


        /// <summary>
        /// Adjunta los archivos generados de la factura de compra o de venta.
        /// </summary>
        /// <param name="idFactura"></param>
        /// <param name="compra"></param>
        private bool AdjuntarArchivos( int idFactura, bool compra, int idPrepedimento )
        {
            bool bEstado = false;

            try
            {
                // An id of -1 stands for no invoice: nothing is generated and the method still
                // reports true.
                if ( idFactura != -1 )
                {
                    // compra picks the purchase path, which uses document code PIN and the Compra
                    // settings flags. Otherwise the sale path runs, with code SEI and the Venta
                    // flags.
                    if ( compra )
                        ArchivosCompra( idFactura , idPrepedimento );
                    else
                        ArchivosVenta( idFactura, idPrepedimento );
                }

                // bEstado becomes true whenever no exception escapes, and any failure is rethrown.
                // So false is never returned, and RunThread discards the value anyway.
                bEstado = true;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bEstado;
        }       

        /// <summary>
        /// Generates up to three purchase PDFs: the invoice, the packing list and the virtual
        /// invoice. Each is made only when its company setting is on and no attachment with that
        /// key exists yet for the invoice, so a second run adds nothing already attached. If
        /// SelectInvoiceByIdFacturaForGenerateRK yields null, the method does nothing. Only the
        /// invoice branch updates the FacturasLogRK entry, using idPrepedimento.
        /// </summary>
        public void ArchivosCompra( int idFactura , int idPrepedimento)
        {
            FacturaCompraBLL obj = new FacturaCompraBLL( LoginInfo.CurrentLoginInfo );

            SettingsBLL objSettingsBLL = new SettingsBLL( LoginInfo.CurrentLoginInfo );
            Settings objSettings = new Settings( );

            FacturasLite objFactura = new SupplyTrack.Objects.FacturasLite( );

            objFactura = SelectInvoiceByIdFacturaForGenerateRK( idFactura );
            if ( objFactura != null )            
            {
                // Settings are read for the invoice's own company, not the login's company. Its
                // GenerarFormatoMXCompra, GenerarListaEmpaqueCompra and
                // GenerarFormatoVirtualCompra flags gate the three branches below.
                objSettings = objSettingsBLL.SelectCompany( objFactura.IdCompania );
                

                AttachmentTypeBLL objAttachmentTypeBLL = new SupplyTrack.BLL.AttachmentTypeBLL( LoginInfo.CurrentLoginInfo );
                string pre = string.Empty;
                string documentDate = string.Empty;
                byte[] bytes = null;
                string FileName = string.Empty;

                // The file name prefix comes from the Invoice attachment type and is shared by all
                // three files, including the packing list and the virtual invoice.
                pre = objAttachmentTypeBLL.IsNUllorEmptyPrex( "Invoice" );

                AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL( LoginInfo.CurrentLoginInfo );

                // One query object is reused for all three existence lookups. DocumentID and Code
                // are set once below, and only EnumeratedKey changes between branches, so those
                // two must stay set before each lookup.
                AttachedFile objAttachedFile = new SupplyTrack.Objects.AttachedFile( );
                    objAttachedFile.DocumentType_String = "PIN";
                AttachedFile objAttachedFileResult = new SupplyTrack.Objects.AttachedFile( );
                    objAttachedFileResult.DocumentType_String = "PIN";

                AttachedFileBLL objAttachtBLL = new AttachedFileBLL( LoginInfo.CurrentLoginInfo );
                // doc is derived from the same PIN code. It is passed to AttachFiles, which uses
                // it for the can-attach check and for the stored attachment.
                DocumentGeneralType doc = SupplyTrack.Objects.Document.GetEnum( "PIN" );

                //Invoice
                objAttachedFile.DocumentID = objFactura.IdFactura;
                objAttachedFile.Code = "PIN";
                objAttachedFile.EnumeratedKey = "Invoice";
                objAttachedFileResult = null;
                objAttachedFileResult = objAttachedFileBLL.SelectAttachedFileByIdFacturaCodeEnumeratedKey( objAttachedFile );
                // A null result means no Invoice attachment with code PIN exists for this invoice.
                // An existing one is not regenerated here.
                if ( ( objAttachedFileResult == null ) && objSettings.GenerarFormatoMXCompra)
                {
                    bytes = objAttachtBLL.GetInvoiceMX( objFactura.IdFactura );

                    // This timestamp has no separator (14 digits), while the other two files use
                    // yyyyMMdd_HHmmss. For invoice number 1001 the name is pre, then
                    // 1001PurchaseInvoice, then the 14 digits, then .pdf.
                    documentDate = DateTime.Now.ToString( "yyyyMMddHHmmss" );
                    FileName = pre + objFactura.NumeroFactura + "PurchaseInvoice" + documentDate + ".pdf";
                    // AttachFiles can skip the file when it is too large or CanAttachFile refuses
                    // it. The log update below does not depend on whether the file was stored.
                    AttachFiles( doc , objFactura.IdFactura , "Invoice" , bytes , FileName );

                    FacturasLogRK objFacturasLogRK = new FacturasLogRK( );
                        objFacturasLogRK.IdFactura = idFactura;
                        objFacturasLogRK.IdPrepedimento = idPrepedimento;
                        // Updates the FacturasLogRK row for this invoice and prepedimento. This
                        // runs only when the invoice PDF branch ran in this call.
                        UpdateFacturasLogRKCreated( objFacturasLogRK );
                }

                //PackingList
                objAttachedFile.EnumeratedKey = "PackingList";
                objAttachedFileResult = null;
                objAttachedFileResult = objAttachedFileBLL.SelectAttachedFileByIdFacturaCodeEnumeratedKey( objAttachedFile );
                // The packing list is produced only when GenerarListaEmpaqueCompra is on and no
                // PackingList attachment exists. Its timestamp puts an underscore between date and
                // time.
                if ( ( objAttachedFileResult == null ) && objSettings.GenerarListaEmpaqueCompra)
                {
                    bytes = objAttachtBLL.GetListaEmpaque( objFactura.IdFactura );

                    documentDate = DateTime.Now.ToString( "yyyyMMdd_HHmmss" );
                    FileName = pre + objFactura.NumeroFactura + "PackingList" + documentDate + ".pdf";
                    AttachFiles( doc , objFactura.IdFactura , "PackingList" , bytes , FileName );
                }

                //Virtual Invoice
                objAttachedFile.EnumeratedKey = "VirtualInvoice";
                objAttachedFileResult = null;
                objAttachedFileResult = objAttachedFileBLL.SelectAttachedFileByIdFacturaCodeEnumeratedKey( objAttachedFile );
                // The virtual invoice follows the same rule with key VirtualInvoice and the
                // GenerarFormatoVirtualCompra flag. It gets no log entry, unlike the invoice
                // branch.
                if ( ( objAttachedFileResult == null ) && objSettings.GenerarFormatoVirtualCompra)
                {
                    bytes = objAttachtBLL.GetFacturaVirtual( objFactura.IdFactura );

                    documentDate = DateTime.Now.ToString( "yyyyMMdd_HHmmss" );
                    FileName = pre + objFactura.NumeroFactura + "VirtualInvoice" + documentDate + ".pdf";
                    AttachFiles( doc , objFactura.IdFactura , "VirtualInvoice" , bytes , FileName );
                }
            }
        }

        /// <summary>
        /// The same three-file sequence as ArchivosCompra, but for sales. It uses document code
        /// SEI, the GenerarFormatoMXVenta, GenerarListaEmpaqueVenta and GenerarFormatoVirtualVenta
        /// flags, and SaleInvoice in the invoice file name. A null invoice from
        /// SelectInvoiceByIdFacturaForGenerateRK again means nothing is generated.
        /// </summary>
        public void ArchivosVenta( int idFactura, int idPrepedimento )
        {
            FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL( LoginInfo.CurrentLoginInfo );

            SettingsBLL objSettingsBLL = new SettingsBLL( LoginInfo.CurrentLoginInfo );
            Settings objSettings = new Settings( );

            FacturasLite objFactura = new SupplyTrack.Objects.FacturasLite( );

            objFactura = SelectInvoiceByIdFacturaForGenerateRK( idFactura );
            if ( objFactura != null )
            {
                //obtengo la configuracion de attach
                objSettings = objSettingsBLL.SelectCompany( objFactura.IdCompania );

                {
                    // The bare braces around this section only scope the local variables. The
                    // steps match the purchase path one for one, including the single reused query
                    // object whose EnumeratedKey changes per branch.
                    AttachmentTypeBLL objAttachmentTypeBLL = new SupplyTrack.BLL.AttachmentTypeBLL( LoginInfo.CurrentLoginInfo );
                    string pre = string.Empty;
                    string documentDate = string.Empty;
                    byte[] bytes = null;
                    string FileName = string.Empty;

                    pre = objAttachmentTypeBLL.IsNUllorEmptyPrex( "Invoice" );

                    AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL( LoginInfo.CurrentLoginInfo );

                    AttachedFile objAttachedFile = new SupplyTrack.Objects.AttachedFile( );
                    objAttachedFile.DocumentType_String = "SEI";
                    AttachedFile objAttachedFileResult = new SupplyTrack.Objects.AttachedFile( );
                    objAttachedFileResult.DocumentType_String = "SEI";

                    AttachedFileBLL objAttachtBLL = new AttachedFileBLL( LoginInfo.CurrentLoginInfo );
                    DocumentGeneralType doc = SupplyTrack.Objects.Document.GetEnum( "SEI" );

                    //Invoice
                    objAttachedFile.DocumentID = objFactura.IdFactura;
                    objAttachedFile.Code = "SEI";
                    objAttachedFile.EnumeratedKey = "Invoice";
                    objAttachedFileResult = null;
                    objAttachedFileResult = objAttachedFileBLL.SelectAttachedFileByIdFacturaCodeEnumeratedKey( objAttachedFile );
                    // As on the purchase side, the invoice PDF is skipped when an Invoice
                    // attachment with code SEI already exists or GenerarFormatoMXVenta is off.
                    if ( ( objAttachedFileResult == null ) && objSettings.GenerarFormatoMXVenta)
                    {
                        bytes = objAttachtBLL.GetInvoiceMX( objFactura.IdFactura );

                        documentDate = DateTime.Now.ToString( "yyyyMMddHHmmss" );
                        FileName = pre + objFactura.NumeroFactura + "SaleInvoice" + documentDate + ".pdf";
                        AttachFiles( doc , objFactura.IdFactura , "Invoice" , bytes , FileName );

                        FacturasLogRK objFacturasLogRK = new FacturasLogRK( );
                        objFacturasLogRK.IdFactura = idFactura;
                        objFacturasLogRK.IdPrepedimento = idPrepedimento;
                        // The RK log row is updated only in this branch, after AttachFiles
                        // returns, whether or not that call stored the file.
                        UpdateFacturasLogRKCreated( objFacturasLogRK );
                    }

                    //PackingList
                    objAttachedFile.EnumeratedKey = "PackingList";
                    objAttachedFileResult = null;
                    objAttachedFileResult = objAttachedFileBLL.SelectAttachedFileByIdFacturaCodeEnumeratedKey( objAttachedFile );
                    if ( ( objAttachedFileResult == null ) && objSettings.GenerarListaEmpaqueVenta )
                    {
                        bytes = objAttachtBLL.GetListaEmpaque( objFactura.IdFactura );

                        documentDate = DateTime.Now.ToString( "yyyyMMdd_HHmmss" );
                        FileName = pre + objFactura.NumeroFactura + "PackingList" + documentDate + ".pdf";
                        AttachFiles( doc , objFactura.IdFactura , "PackingList" , bytes , FileName );
                    }

                    //Virtual Invoice
                    objAttachedFile.EnumeratedKey = "VirtualInvoice";
                    objAttachedFileResult = null;
                    objAttachedFileResult = objAttachedFileBLL.SelectAttachedFileByIdFacturaCodeEnumeratedKey( objAttachedFile );
                    if ( ( objAttachedFileResult == null ) && objSettings.GenerarFormatoVirtualVenta )
                    {
                        bytes = objAttachtBLL.GetFacturaVirtual( objFactura.IdFactura );

                        documentDate = DateTime.Now.ToString( "yyyyMMdd_HHmmss" );
                        FileName = pre + objFactura.NumeroFactura + "VirtualInvoice" + documentDate + ".pdf";
                        AttachFiles( doc , objFactura.IdFactura , "VirtualInvoice" , bytes , FileName );
                    }
                }
            }
        }


        /// <summary>
        /// Adjunta el archivo enviado en el objeto
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="idDoc"></param>
        /// <param name="fileType"></param>
        /// <param name="fileData"></param>
        /// <param name="fileName"></param>
        public void AttachFiles( DocumentGeneralType doc , int idDoc , string fileType , byte[] fileData , string fileName )
        {
            // Looks up the attachment type by the key in fileType (Invoice, PackingList or
            // VirtualInvoice from the callers here), asks CanAttachFile, then stores the bytes as
            // application/pdf. Nothing is reported back, so a refused or oversized file is simply
            // not stored.
            AttachedFileBLL bllFile = new AttachedFileBLL( LoginInfo.CurrentLoginInfo );
            AttachmentTypeBLL bllAttachmentType = new AttachmentTypeBLL( LoginInfo.CurrentLoginInfo );

            AttachmentTypeFinder objfinFile = new AttachmentTypeFinder( );
            objfinFile.Key = fileType;

            // Precondition: an attachment type with this key must exist, since its
            // IdAttachmentType is read without a null check. fileData must also not be null,
            // because its Length is read below.
            AttachmentType objAttachedFile = bllAttachmentType.SelectAttachmentTypeByKey( objfinFile );
            bool canAttach = true;
            //Se verifica que el documentco no este cerrado.
            canAttach = bllFile.CanAttachFile( doc , idDoc , objAttachedFile.IdAttachmentType , fileName );

            // Files over 2,097,152 bytes are dropped without an error. A 3,000,000-byte PDF is
            // skipped, while one of exactly 2,097,152 bytes is kept. CanAttachFile has already run
            // above even when this size test then fails.
            if ( fileData.Length <= 2097152 )
            {
                //Se verifica que s epueda adjuntar archivos.
                if ( canAttach )
                {
                    // An empty string is passed in the slot between the bytes and the file name.
                    // The content type is fixed to application/pdf for every file this class
                    // attaches.
                    bllFile.AttachFile( doc , idDoc , objAttachedFile , fileData ,
                        string.Empty , fileName , "application/pdf" );
                }
            }


        }




        /// <summary>
        /// Selecciona la suma de las cantidades de la partida para su devisaa colocada en el encabezado.
        /// </summary>
        /// <param name="IdFatura"> ID de la factura </param>
        /// <returns></returns>
        public decimal SelectSumAmount( int IdFatura )
        {
            // Each sum helper builds a fresh FacturasLiteDAL and returns its decimal unchanged. No
            // rounding, company scoping or culture handling happens in this layer.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.SelectSumAmount( IdFatura );
        }

        /// <summary>
        /// Selecciona la suma de los impuestos por partida de los IP.
        /// </summary>
        /// <param name="IdFatura"> ID de la factura </param>
        /// <returns>Impuestos.</returns>
        public decimal SelectSumTaxes( int IdFatura )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.SelectSumTaxes( IdFatura ); ;
        }

        /// <summary>
        /// Selecciona la suma del total de la factura.
        /// </summary>
        /// <param name="IdFatura"> Retorna el total de la factura </param> 
        /// <returns>Total de la factura.</returns>
        public decimal SelectSumTotal( int IdFatura )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.SelectSumTotal( IdFatura ); ;
        }

        /// <summary>
        /// The same pass-through pattern as the sums above, for SelectSumValorAgregadoUnitario of
        /// one invoice.
        /// </summary>
        public decimal SelectSumValorAgregadoUnitario( int IdFatura )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.SelectSumValorAgregadoUnitario( IdFatura );
        }

        #endregion

        #region SelectInvoice
        /// <summary>
        /// Obtiene las facturas que coinciden con el valor buscado
        /// </summary>
        /// <param name="value">Valor a buscar</param>
        /// <param name="compra">"1" si es compra</param>
        /// <returns>Lista de facturas</returns>
        public IList<FacturasLiteWS> SelectFacturasLiteWS( string value, string compra )
        {
            SupplyTrack.Objects.FacturasLite obj = new FacturasLite( );
            obj.Value = value;
            obj.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            // compra is compared to the text 1: 1 selects purchase, and any other text, including
            // null, selects sale. Company and culture always come from the current login, never
            // from the caller.
            obj.Compra = compra == "1" ? true : false;
            obj.Cultura = LoginInfo.CurrentLoginInfo.Culture;

            //Intento convertir a Fecha si es que la busqueda tiene el formato de la cadena de fecha
            if ( value.Length == 10 && value.Substring( 2 , 1 ).Equals( "/" ) && value.Substring( 5 , 1 ).Equals( "/" ) )
            {
                DateTime fechaBusqueda;
                CultureInfo ci = new CultureInfo( LoginInfo.CurrentLoginInfo.Culture );
                string format = LoginInfo.CurrentLoginInfo.Culture == "es-MX" ?
                    "dd/MM/yyyy" : "MM/dd/yyyy";
                // On success the search text is replaced by DateTime.ToString() with no format.
                // Its shape follows the thread's current culture and includes a time part, and it
                // is that string, not the typed text, that reaches the DAL.
                if ( DateTime.TryParseExact( value , format , ci , DateTimeStyles.None , out fechaBusqueda ) )
                    obj.Value = fechaBusqueda.ToString( );
            }

            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            IList<SupplyTrack.Objects.FacturasLiteWS> list = objFacturasLiteDAL.SelectFacturasLiteWS( obj );
            return list;
        }

        /// <summary>
        /// Unlike the location searches below, the finder is used exactly as the caller built it;
        /// no login data is added.
        /// </summary>
        public Ubicacion SelectDefaultLocation( EntidadFinder obj )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            Ubicacion list = objFacturasLiteDAL.SelectDefaultLocation( obj );
            return list;
        }

        public IList<Ubicacion> SelectCustomerSaleInvoice( string value )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();

            UbicacionFinder obj = new SupplyTrack.Objects.UbicacionFinder( );
            obj.NumeroUbicacion =  value;
            obj.Culture = LoginInfo.CurrentLoginInfo.Culture;
            obj.IdEntidadPadre = LoginInfo.CurrentLoginInfo.IdCompany;
            // The typed text is matched as NumeroUbicacion with the login company as parent
            // entity. Among the location searches in this class, only this one also passes the
            // login name.
            obj.Login = LoginInfo.CurrentLoginInfo.Login;

            IList<SupplyTrack.Objects.Ubicacion> list = objFacturasLiteDAL.SelectCustomerSaleInvoice( obj );
            return list;
        }

        public IList<Ubicacion> SelectSupplierPurchaseInvoice( string value )
        {
            // Same finder as SelectCustomerSaleInvoice without the login name. This search,
            // SelectSupplierSaleCustomerPurchase and SelectPuertoESWS differ only in the DAL
            // method they call.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();

            UbicacionFinder obj = new SupplyTrack.Objects.UbicacionFinder( );
            obj.NumeroUbicacion = value;
            obj.Culture = LoginInfo.CurrentLoginInfo.Culture;
            obj.IdEntidadPadre = LoginInfo.CurrentLoginInfo.IdCompany;

            IList<SupplyTrack.Objects.Ubicacion> list = objFacturasLiteDAL.SelectSupplierPurchaseInvoice( obj );
            return list;
        }

        public IList<Ubicacion> SelectSupplierSaleCustomerPurchase( string value )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();

            UbicacionFinder obj = new SupplyTrack.Objects.UbicacionFinder( );
            obj.NumeroUbicacion = value;
            obj.Culture = LoginInfo.CurrentLoginInfo.Culture;
            obj.IdEntidadPadre = LoginInfo.CurrentLoginInfo.IdCompany;

            IList<SupplyTrack.Objects.Ubicacion> list = objFacturasLiteDAL.SelectSupplierSaleCustomerPurchase( obj );
            return list;
        }




        #region Ubicaciones
        /// <summary>
        /// Consulta los puertos de entrada y salida.
        /// </summary>
        /// <param name="value"> Valor a buscar</param>
        /// <returns> Retorna la lista de ubicaciones </returns>
        public IList<Ubicacion> SelectPuertoESWS( string value )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();

            UbicacionFinder obj = new SupplyTrack.Objects.UbicacionFinder( );
            obj.NumeroUbicacion = value;
            obj.Culture = LoginInfo.CurrentLoginInfo.Culture;
            obj.IdEntidadPadre = LoginInfo.CurrentLoginInfo.IdCompany;

            IList<SupplyTrack.Objects.Ubicacion> list = objFacturasLiteDAL.SelectPuertoESWS( obj );
            return list;
        }
        #endregion

        /// <summary>
        /// The lookup is scoped by the login's company as well as the id and purchase flag. No
        /// culture is set here, unlike SelectInvoiceDetailsLite.
        /// </summary>
        public FacturasLite SelectInvoiceComplete( int IdFactura , bool Compra )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            SupplyTrack.Objects.FacturasLite obj = new FacturasLite( );
            obj.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            obj.Compra = Compra;
            obj.IdFactura = IdFactura;

            return objFacturasLiteDAL.SelectInvoiceComplete( obj );
        }
        #region Insert
        /// <summary>
        /// Guarda una factura de Lite
        /// </summary>
        /// <param name="obj">Objeto factura a guardar.</param>
        /// <returns>ID generado.</returns>
        public virtual int InsertFacturaLite( FacturasLite obj )
        {
            // Returns the id the DAL produced. A failure is rethrown rather than returning the
            // initial 0.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            int idInsert = 0;
            try
            {
                idInsert = objFacturasLiteDAL.InsertFacturaLite( obj );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
            return idInsert;
        }
        #endregion
        #region Update
        /// <summary>
        /// Guarda la referncia del lugar de recepcion,
        /// estado y ciudad del Emisor
        /// </summary>
        /// <param name="obj">Objeto factura a guardar.</param>
        public void UpdateFacturaLiteStateCityDeliverTo( FacturasLite obj )
        {
            // The update methods in this region pass the object straight to the matching DAL
            // update, rethrow every failure, and trigger no recalculation afterward.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL( );
            try
            {
                objFacturasLiteDAL.UpdateFacturaLiteStateCityDeliverTo( obj );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }
        /// <summary>
        /// Guarda la referncia estado del Emisor
        /// </summary>
        /// <param name="obj">Objeto factura a guardar.</param>
        public void UpdateFacturaLiteStateEmisor( FacturasLite obj )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            try
            {
                objFacturasLiteDAL.UpdateFacturaLiteStateEmisor( obj );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }
        /// <summary>
        /// Guarda la referncia de ciudad del Receptor.
        /// </summary>
        /// <param name="obj">Objeto factura a guardar.</param>
        public void UpdateFacturaLiteStateCityReseptor( FacturasLite obj )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL( );
            try
            {
                objFacturasLiteDAL.UpdateFacturaLiteStateCityReseptor( obj );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }

            /// <summary>
            /// Actualiza una factura.
            /// </summary> 
            /// <param name="obj">Objeto factura actualizado.</param>
            public void UpdateFacturaLite( FacturasLite obj )
            {
                FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
                try
                {
                    objFacturasLiteDAL.UpdateFacturaLite( obj );
                }
                catch ( Exception ex )
                {
                    throw ex;
                }
            }

        /// <summary>
        /// Valida que una factura se relacione con un formulario de importacion o exportacion
        /// </summary>
        /// <param name="IdFatura">Id de la factura a consultar</param>
        /// <returns>Devuelve bool</returns>
        public bool SelectInvoiceRelatedImpExpForm( int IdFatura )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.SelectInvoiceRelatedImpExpForm( IdFatura );
        }

        /// <summary>
        /// Valida que una factura se relacione con embarques parciales
        /// </summary>
        /// <param name="IdFatura">Id de la factura a consultar</param>
        /// <returns>Devuelve bool</returns>
        public bool SelectInvoiceRelatedToPartialShipment( int IdFatura )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.SelectInvoiceRelatedToPartialShipment( IdFatura );
        }

        /// <summary>
        /// Actualiza una factura, enviando a Cerrar y a Autorizar o a Cancelar.
        /// </summary>
        /// <param name="obj">Objeto factura actualizado.</param>
        public void UpdateStatusFacturasLite( FacturasLite obj )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            try
            {
                // IndicadorEstado F closes and authorizes the invoice. Any other value, including
                // null or a lowercase f, cancels it, because the string comparison is exact and
                // case-sensitive.
                if ( obj.IndicadorEstado == "F" )
                {
                    objFacturasLiteDAL.UpdateCloseAndAuthorizeFacturasLite( obj );

                    if ( obj.Compra )
                    {
                        // After closing, a purchase invoice gets a PurchaseInvoiceClosed object
                        // and a sale invoice a SalesInvoiceClosed object. Each receives the
                        // invoice id and is disposed when its using block ends, right after the id
                        // is set.
                        using ( SupplyTrack.Events.PurchaseInvoiceClosed obj2 = new SupplyTrack.Events.PurchaseInvoiceClosed( ) )
                        {
                            obj2.IdPurchaseInvoice = obj.IdFactura;
                        }

                        if ( this.IsHazmat( obj.IdFactura ) )
                        {
                        }
                    }
                    else
                    {
                        using ( SupplyTrack.Events.SalesInvoiceClosed obj2 = new SupplyTrack.Events.SalesInvoiceClosed( ) )
                        {
                            obj2.IdSalesInvoice = obj.IdFactura;
                        }

                        if ( this.IsHazmat( obj.IdFactura ) )
                        {
                        }
                    }

                }
                else
                {
                    objFacturasLiteDAL.UpdateCancelFacturasLite( obj );
                }

            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Obtiene true o false, si el precio unitario es cero para una factura seleccionada.
        /// </summary>
        /// <param name="IdFatura">ID de la factura</param> 
        /// <returns>Retorna un booleano dependiendo de la Select.</returns>
        public bool IsZeroUnitaryPriceFromDetail( int IdFatura )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.IsZeroUnitaryPriceFromDetail( IdFatura );
        }
        #region Busquedas
        /// <summary>
        /// Pass-through to the DAL for one invoice id. UpdateStatusFacturasLite calls it after
        /// closing an invoice.
        /// </summary>
        public bool IsHazmat( int IdFatura )
        {
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.IsHazmat( IdFatura );
        }

        /// <summary>
        /// Obtiene el detalle de la factura
        /// </summary>
        /// <param name="idFactura"> ID de factura </param>
        /// <returns>Regresa el detalle de la factura.</returns>
        public IList<DetallesFacturaLite> SelectInvoiceDetailsLite( int idFactura, bool compra )
        {
            // The detail query is scoped by the login's company and culture plus the id and
            // purchase flag given by the caller.
            FacturasLite objFacturasLite = new FacturasLite( );
            objFacturasLite.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            objFacturasLite.Cultura = LoginInfo.CurrentLoginInfo.Culture;
            objFacturasLite.Compra = compra;
            objFacturasLite.IdFactura = idFactura;

            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.SelectInvoiceDetailsLite( objFacturasLite );
        }
        /// <summary>
        /// Obtien una orden de compra o venta para ser facturada .
        /// </summary>
        /// <param name="value"> Clave de la orden</param>
        /// <param name="compra"> True si es compra false se es venta</param>
        /// <returns>Regresa una lista de OrderLiteWS. </returns>
        public IList<SupplyTrack.Objects.OrderLiteWS> SelectOrderLiteWS( string value, string compra, int IdProveedor )
        {
            SupplyTrack.Objects.OrderLiteWS obj = new OrderLiteWS( );
            obj.Value = value;
            obj.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            // compra follows the same text-1 rule as the invoice search. IdProveedor is passed on
            // as given, with no check for zero or negative ids here.
            obj.Compra = compra == "1" ? true : false;
            obj.Culture = LoginInfo.CurrentLoginInfo.Culture;
            obj.IdProveedor = IdProveedor;


            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            IList<SupplyTrack.Objects.OrderLiteWS> list = objFacturasLiteDAL.SelectOrderLiteWS( obj );

            return list;
        }

        /// <summary>
        /// Obtiene las partidas de la orden.
        /// </summary>
        /// <param name="idOrden"> ID de la orden</param>
        /// <param name="compra"> True si es compra</param>
        /// <param name="Origen"> Ubicacion de origen</param>
        /// <param name="Destino"> Ubicacion de destino</param>
        /// <returns>Regresa una lista de detalles de ordenes. </returns>
        public IList<DetailOrderLite> SelectOrderItems( int idOrden, bool compra , int Origen , int Destino)
        {
            OrdenDetalleFinder objOrdenDetalleFinder = new OrdenDetalleFinder( );
            objOrdenDetalleFinder.IdOrden = idOrden;
            objOrdenDetalleFinder.Compra = compra;
            objOrdenDetalleFinder.Culture = LoginInfo.CurrentLoginInfo.Culture;
            objOrdenDetalleFinder.IdReleaseOriginLocation = Origen;
            objOrdenDetalleFinder.IdReleaseDestinationLocation = Destino;
            // For purchases, SinFacturar follows the IsValidUMPLessInvoice app setting: 1 gives
            // true, any other value false, and a missing key throws NullReferenceException when
            // ToString is called. Sales lines always query with SinFacturar true.
            if ( compra == true )
                objOrdenDetalleFinder.SinFacturar = System.Configuration.ConfigurationSettings.AppSettings[ "IsValidUMPLessInvoice" ].ToString( )
                    .Equals( "1" ) ? true : false;
            else
                objOrdenDetalleFinder.SinFacturar = true;
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            IList<SupplyTrack.Objects.DetailOrderLite> ListdetailOrderLite = objFacturasLiteDAL.SelectOrderItems( objOrdenDetalleFinder );

            // The raw order lines are then rewritten by CantidadPendientebyAvailableQty. The
            // quantities returned therefore come from the available-quantity lookup, not from the
            // DAL query.
            ListdetailOrderLite = CantidadPendientebyAvailableQty( ListdetailOrderLite );

            return ListdetailOrderLite;
        }

        /// <summary>
        /// Si la orden tiene una fecha de entrega se guarda como cantidad pendiente la cantidad disponible
        /// </summary>
        /// <param name="lDetailOrderLite"> lDetailOrderLite</param> 
        /// <returns> Se regresa una lista de DetailOrderLite. </returns>
        private IList<DetailOrderLite> CantidadPendientebyAvailableQty( IList<DetailOrderLite> lDetailOrderLite )
        {
            // Changes the list in place and returns the same list. Each line costs one
            // SelectObjectOrdenWithAvailableQty call, made even for lines whose quantities are
            // then set to zero.
            OrdenDetalleBLL objOrdenDetalle = new OrdenDetalleBLL( LoginInfo.CurrentLoginInfo );
            OrdenDetalle objOrdenDetalleComplete;

            foreach ( DetailOrderLite objDetailOrderLite in lDetailOrderLite )
            {
                objOrdenDetalleComplete = objOrdenDetalle.SelectObjectOrdenWithAvailableQty( objDetailOrderLite.IdDetaileOrderLite );
                // The nested conditional is true only for Tipo C with a FechaEntrega. Such a line
                // with AvailableQty 40 gets 40 both pending and to invoice. A line of another
                // type, or a type C line without a date, gets 0 in both.
                if ( objDetailOrderLite.Tipo == "C" ? objDetailOrderLite.FechaEntrega != null ? true : false : false )
                {
                    objDetailOrderLite.CantidadPendiente = objOrdenDetalleComplete.AvailableQty ;
                    objDetailOrderLite.CantidadPorFacturar = objOrdenDetalleComplete.AvailableQty;
                }
                else
                {
                    objDetailOrderLite.CantidadPendiente = 0;
                    objDetailOrderLite.CantidadPorFacturar = 0;
                }
            }
            return lDetailOrderLite;
        }

        /// <summary>
        /// Writes one purchase line and returns its id. It looks for existing lines on the same
        /// invoice with the same part and unit price, fills in country of origin and weight when
        /// missing, then either merges into the first match or inserts a new row. Merging happens
        /// only when a match exists and the UpdatePurchaseInvoiceItem setting is false.
        /// </summary>
        private int InsertInvoiceDetailPurchase( FacturaDetalleCompra invoicePartDetail,
            FacturaDetalleOrdenDetalle relationsInvoiceDetailPurchaseOrderDetail )
        {
            IList<FacturaDetalleCompra> facturaDetallesCompra = null;
            int idDetalleFacturaCompra = -1;
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();

            try
            {
                FacturaDetalleFinder finder = new FacturaDetalleFinder( );
                finder.Culture = LoginInfo.CurrentLoginInfo.Culture;
                finder.IdFactura = invoicePartDetail.IdFactura;
                finder.IdPart = invoicePartDetail.IdParte;
                finder.UnitPrice = invoicePartDetail.PrecioUnitario;
                // The flag tells the lookup whether the line comes with an order relation. A null
                // relation, as passed by InsertPartsDetails, sets it true.
                finder.NoRelDetalleorden = relationsInvoiceDetailPurchaseOrderDetail == null ? true : false;
                // The select goes through SelectInvoiceDetailDAL and so uses whatever mapper this
                // instance holds at this point.
                facturaDetallesCompra = SelectInvoiceDetailDAL( finder );

                //Calcular el peso total en base al pais
                if ( invoicePartDetail.IdCountryOfOrigin == null &&
                    invoicePartDetail.IdProveedor != 0 )
                {
                    // Country and weight are filled only when no country of origin is set and a
                    // supplier id is given. A line that already has a country keeps the
                    // TotalWeight the caller put on it.
                    PartsXSupplierFinder finderPartsXSupp = new PartsXSupplierFinder( );
                    finderPartsXSupp.IdParte = finder.IdPart;
                    finderPartsXSupp.IdProveedor = invoicePartDetail.IdProveedor;

                    PartsXSupplier partXSupp = new PartsXSupplierBLL( LoginInfo.CurrentLoginInfo ).SelectPaisUMCFromParteXProveedor( finderPartsXSupp );

                    if ( partXSupp != null )
                    {
                        // The supplier record's Pais is taken first. When it is -1, the part's own
                        // IdPais replaces it, provided the part was found.
                        invoicePartDetail.IdCountryOfOrigin = partXSupp.Pais;

                        // Indexing [0] requires SelectPartById to return at least one element,
                        // since an empty list throws here. The null check below covers only a null
                        // first element.
                        Parte parte = new ParteBLL( this.li ).SelectPartById( new Parte( ) { IdParte = invoicePartDetail.IdParte } )[0];

                        if ( parte != null )
                            if ( invoicePartDetail.IdCountryOfOrigin == -1 )
                            {
                                invoicePartDetail.IdCountryOfOrigin = parte.IdPais;
                            }

                        //Si existe en PartesXProveedor realizar el calculo.
                        if ( partXSupp.Peso != 0 && partXSupp.Peso != null )
                        {
                            // Weight is quantity times unit weight: 10 units in UMC with a
                            // supplier weight of 2.5 give TotalWeight 25. A supplier weight of
                            // zero or null falls back to the part's Peso, so 10 units of a part
                            // weighing 1.2 give 12.
                            invoicePartDetail.TotalWeight = invoicePartDetail.CantidadUMC * partXSupp.Peso.Value;
                        }
                        else
                        {
                            if ( parte != null )
                            {
                                invoicePartDetail.TotalWeight = invoicePartDetail.CantidadUMC * parte.Peso;
                            }
                        }

                    }
                }


                // SettingsBLL receives the field li, not the current login, so the company id is
                // copied into it just before the settings lookup.
                li.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;

                // With a match and UpdatePurchaseInvoiceItem false, quantities are added onto the
                // first match: an existing 5 plus a new 3 in UMC becomes 8, and UMP likewise. Its
                // comment block is replaced by the new line's, and the returned id is the existing
                // line's. With the setting true, or no match, a separate line is inserted.
                if ( facturaDetallesCompra != null && facturaDetallesCompra.Count > 0 &&
                    !new SettingsBLL( li ).SelectColumnValueFromSettinsByColumnNameBool( "UpdatePurchaseInvoiceItem" ).BoolResult )
                {
                    FacturaDetalleCompra factuFound = facturaDetallesCompra[ 0 ];
                    factuFound.CantidadUMC = factuFound.CantidadUMC + invoicePartDetail.CantidadUMC;
                    factuFound.CantidadUMP = factuFound.CantidadUMP + invoicePartDetail.CantidadUMP;
                    factuFound.IdCommentBlock = invoicePartDetail.IdCommentBlock;
                    objFacturasLiteDAL.UpdatePurchaseInvoiceDetail( factuFound );
                    idDetalleFacturaCompra = factuFound.IdDetalleFactura;
                }
                else
                {
                    idDetalleFacturaCompra = objFacturasLiteDAL.InsertPurchaseInvoiceDetail( invoicePartDetail );
                }
            }
            catch ( SupplyTrackException ex )
            {
                // A rollback is attempted only when the mapper reports an open session.
                // SupplyTrackException errors are then rethrown as business errors without
                // wrapping.
                if ( mapper.IsSessionStarted )
                {
                    mapper.RollBackTransaction( );
                }
                throw ex;

            }
            catch ( Exception ex )
            {
                if ( mapper.IsSessionStarted )
                {
                    mapper.RollBackTransaction( );
                }
                // Any other error is wrapped with the connection string, li.Login and the current
                // request URL. The URL is read from HttpContext.Current.Request, so that context
                // must be present on the running thread.
                throw new SupplyTrackUnhandledException( ex , Connection , li.Login ,
                    HttpContext.Current.Request.Url.AbsoluteUri );
            }

            return idDetalleFacturaCompra;
        }

        /// <summary>
        /// Gives this instance's mapper to a new FacturaDetalleCompraDAL before selecting, so the
        /// select shares the mapper that the rollbacks above act on. A failure is rethrown as a
        /// plain Exception whose message lists tier, class and method and appends the original
        /// message text.
        /// </summary>
        private IList<FacturaDetalleCompra> SelectInvoiceDetailDAL( FacturaDetalleFinder invoiceDetailFinder )
        {
            try
            {
                FacturaDetalleCompraDAL objFacturaDetalleCompraDAL = new FacturaDetalleCompraDAL( );
                objFacturaDetalleCompraDAL.Map = this.mapper;
                return objFacturaDetalleCompraDAL.Select( invoiceDetailFinder );
            }

            catch ( Exception ex )
            {
                throw new Exception( "Error - Tier:DAL; Location: FacturaCompraBLL; Method: SelectInvoiceDetailDAL; Class: FacturaDetalleCompraDAL; Method: Select; " + ex.Message );
            }
        }

        /// <summary>
        /// Loads the ParteModelo rows whose IdParteModelo equals the part id of a sale line.
        /// InsertInvoiceDetailSale calls it only after inserting a new line, not after a merge.
        /// </summary>
        private void DetailInvoiceHazmat( int IdFactura , int idParte )
        {
            ParteModeloFinder finder = new ParteModeloFinder( );
            finder.IdParteModelo = idParte;
            ParteModeloBLL objparteModeloBLL = new ParteModeloBLL( LoginInfo.CurrentLoginInfo );

            IList<ParteModelo> modeloIsHazmat = objparteModeloBLL.Select( finder );
        }

        /// <summary>
        /// Inserta detalles de factura de compra. Llamar a este metodo
        /// cuando esten llenos los datos de 
        /// Parte
        /// </summary>
        /// <param name="IdFactura">ID de la factura.</param>
        /// <param name="detailOrderLite">Partida de la orden de la que fue tomado.</param>
        /// <param name="SupplierUMC">UMC del proveedor.</param>
        /// <param name="ConversionFactor">Factor de conversion.</param>
        /// <returns>ID Generado.</returns>
        public int InsertPurchaseInvoiceDetail( int IdFactura, DetailOrderLite detailOrderLite, string SupplierUMC, string ConversionFactor )
        {
            // Turns one order line into a purchase invoice line. The order of steps matters: the
            // line is filled and validated, the conversion factor is applied, and the line is
            // written or merged. Only then are relations, taxes and serial numbers stored under
            // the returned id and the line and invoice totals recalculated, since each of these
            // later steps needs that id.
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL( LoginInfo.CurrentLoginInfo );

            //Tabla de relacion Factura Detalle con Orden detalle
            IList<FacturaDetalleOrdenDetalle> Relation = new List<FacturaDetalleOrdenDetalle>( );
            FacturaDetalleOrdenDetalle relationOrder = new FacturaDetalleOrdenDetalle( );
            // The relation ties the new line to the order detail id and carries
            // CantidadPorFacturar exactly as received in detailOrderLite.
            relationOrder.IdPartesXOrdenCompra = detailOrderLite.IdDetaileOrderLite;
            relationOrder.Cantidad = detailOrderLite.CantidadPorFacturar;

            FacturaDetalleCompra facturaDetalleCompra = new FacturaDetalleCompra( );
            facturaDetalleCompra.PrecioUnitario = detailOrderLite.PrecioUnitario;
            facturaDetalleCompra.TotalWeight = detailOrderLite.Peso;
            facturaDetalleCompra.IdProveedor = detailOrderLite.IdProveedor;
            facturaDetalleCompra.NetWeight = detailOrderLite.Neto;
            ParteUMTBLL objParteUMTBLL = new SupplyTrack.BLL.ParteUMTBLL( LoginInfo.CurrentLoginInfo );
            IList<ParteUMT> listUMT = objParteUMTBLL.SelectUMTGeneric( new SupplyTrack.Objects.ParteUMT( ) { IdParte = detailOrderLite.IdParte } );
            // The first ParteUMT row for the part supplies IdUMT. With none, the field is set to
            // null explicitly.
            if ( listUMT.Count > 0 )
                facturaDetalleCompra.IdUMT = listUMT[ 0 ].IdUMT;
            else
                facturaDetalleCompra.IdUMT = null;
            Relation.Add( relationOrder );


            // FillPartsDetailFields gets the relation, invoice id and SupplierUMC, and runs before
            // both validations, so those validations check the filled line.
            objFacturaCompraBLL.FillPartsDetailFields( facturaDetalleCompra, relationOrder, IdFactura, SupplierUMC );
            objFacturaCompraBLL.ValidateQuantitys( facturaDetalleCompra , Relation );

            objFacturaCompraBLL.ValidatePartDetailFields( facturaDetalleCompra );

            //Calcular el factor de conversion
            if ( facturaDetalleCompra.IdUMC != facturaDetalleCompra.IdUMP )
            {
                // This runs only when UMC and UMP differ. ConversionFactor is parsed with the
                // current culture, so text that is not a number throws. A positive factor divides
                // the UMP quantity, so 100 with factor 12 gives about 8.33, while a factor of 0 or
                // less leaves it unchanged. When the units match, the factor is not parsed at all.
                decimal fc = decimal.Parse( ConversionFactor );
                if ( fc > 0 )
                    facturaDetalleCompra.CantidadUMP = facturaDetalleCompra.CantidadUMP / fc;
            }

            // The quantity written here is the converted one. ConversionFactor is also passed, as
            // text, to InsertRelationPurchaseOrdersDetails below.
            facturaDetalleCompra.IdDetalleFactura = InsertInvoiceDetailPurchase( facturaDetalleCompra , relationOrder );

            // These two fields are set after the line was written, so they are not part of that
            // write. The sale path sets them before its write.
            facturaDetalleCompra.CantidadUMT = 0;
            facturaDetalleCompra.SendUMTtoCOVE = false;

            objFacturaCompraBLL.InsertRelationPurchaseOrdersDetails(
                facturaDetalleCompra.IdDetalleFactura , Relation , ConversionFactor );

            objFacturaCompraBLL.InsertRelationTaxs(
                facturaDetalleCompra.Impuestos , facturaDetalleCompra.IdDetalleFactura , false );

            objFacturaCompraBLL.InsertUpdateSerialNumber(
                facturaDetalleCompra.NumerosSerie , facturaDetalleCompra.IdDetalleFactura );

            // Recalculation runs on the line first and then on the whole invoice, so the invoice
            // totals include the line just added or merged.
            objFacturaCompraBLL.CalculatePartsDetail( facturaDetalleCompra.IdDetalleFactura );

            objFacturaCompraBLL.CalculateInvoice( facturaDetalleCompra.IdFactura );

            // When the relation carries a positive max-min event id, that event is loaded and
            // saved with status C. Zero or below leaves events alone.
            if (relationOrder.IdMaxMinEvent > 0 )
            {
                MaxMinEvent obj = objFacturaCompraBLL.SelectMaxMinEvent( relationOrder.IdMaxMinEvent );
                obj.Status = 'C';
                objFacturaCompraBLL.UpdateMaxMinEvent( obj );
            }



            return facturaDetalleCompra.IdDetalleFactura;
        }


        /// <summary>
        /// Inserta detalles de factura de venta. Llamar a este metodo
        /// cuando esten llenos los datos de 
        /// Parte
        /// </summary>
        /// <param name="detailOrderLite">Partida de la orden de la que fue tomado.</param>
        /// <param name="idInvoice">ID de la factura.</param>
        /// <param name="SupplierUMC">UMC del proveedor.</param>
        /// <returns>ID Generado.</returns>
        public int InsertSaleInvoiceDetail( DetailOrderLite detailOrderLite , int idInvoice, string SupplierUMC )
        {
            //Tabla de relacion Factura Detalle con Orden detalle
            IList<FacturaDetalleOrdenDetalle> Relation = new List<FacturaDetalleOrdenDetalle>( );
            // Sale counterpart of InsertPurchaseInvoiceDetail with the same fill, validate, write,
            // relate, tax, serial and recalculate order. It has no UMT lookup, no conversion
            // factor and no max-min event step, and it sets CantidadUMT and SendUMTtoCOVE before
            // the line is written rather than after.
            FacturaDetalleOrdenDetalle relationOrder = new FacturaDetalleOrdenDetalle( );
            relationOrder.IdPartesXOrdenCompra = detailOrderLite.IdDetaileOrderLite;
            relationOrder.Cantidad = detailOrderLite.CantidadPorFacturar;

            FacturaDetalleVenta facturaDetalleVenta = new FacturaDetalleVenta( );
            facturaDetalleVenta.PrecioUnitario = detailOrderLite.PrecioUnitario;
            facturaDetalleVenta.TotalWeight = detailOrderLite.Peso;
            facturaDetalleVenta.IdProveedor = detailOrderLite.IdProveedor;
            facturaDetalleVenta.NetWeight = detailOrderLite.Neto;

            FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL( LoginInfo.CurrentLoginInfo );

            Relation.Add( relationOrder );


            objFacturaVentaBLL.FillModelsDetailFields( facturaDetalleVenta , relationOrder , idInvoice , SupplierUMC );
            objFacturaVentaBLL.ValidateQuantitys( facturaDetalleVenta , Relation );

            objFacturaVentaBLL.ValidateModelDetailFields( facturaDetalleVenta );

            facturaDetalleVenta.SendUMTtoCOVE = false;
            facturaDetalleVenta.CantidadUMT = 0;
            facturaDetalleVenta.IdDetalleFactura = InsertInvoiceDetailSale( facturaDetalleVenta , relationOrder );

            objFacturaVentaBLL.InsertRelationSaleOrdersDetails(
                facturaDetalleVenta.IdDetalleFactura , Relation );

            objFacturaVentaBLL.InsertRelationTaxs(
                facturaDetalleVenta.Impuestos , facturaDetalleVenta.IdDetalleFactura , false);

            objFacturaVentaBLL.InsertUpdateSerialNumber(
                facturaDetalleVenta.NumerosSerie , facturaDetalleVenta.IdDetalleFactura );

            objFacturaVentaBLL.CalculateModelDetail( facturaDetalleVenta.IdDetalleFactura );

            objFacturaVentaBLL.CalculateInvoice( facturaDetalleVenta.IdFactura );

            return facturaDetalleVenta.IdDetalleFactura;
        }

        /// <summary>
        /// Inserta detalles de factura de venta.
        /// </summary>
        /// <param name="invoiceModelDetail">Detalle de venta que contiene el SO detail del que fue tomado.</param>
        /// <returns>ID Generado.</returns>
        private int InsertInvoiceDetailSale( FacturaDetalleVenta invoiceModelDetail ,
            FacturaDetalleOrdenDetalle relationsInvoiceDetailSaleOrderDetail )
        {
            // mapper is null until this point and is taken from Mapper.Instance() on first use.
            // After that, the purchase-side helpers of the same instance use it too.
            if ( mapper == null )
            {
                mapper = Mapper.Instance();
            }

            IList<FacturaDetalleVenta> facturaDetallesVenta = null;
            int idDetalleFacturaVenta = -1;
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();

            try
            {
                FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL( LoginInfo.CurrentLoginInfo );

                FacturaDetalleFinder finder = new FacturaDetalleFinder( );
                finder.Culture = LoginInfo.CurrentLoginInfo.Culture;
                finder.IdFactura = invoiceModelDetail.IdFactura;
                finder.IdPart = invoiceModelDetail.IdParte;
                finder.UnitPrice = invoiceModelDetail.PrecioUnitario;
                // Same rule as the purchase path: a null relation, as from InsertModelsDetails,
                // makes the lookup run with NoRelDetalleorden true.
                finder.NoRelDetalleorden = relationsInvoiceDetailSaleOrderDetail == null ? true : false;

                //Calcular el peso total en base al pais
                if ( invoiceModelDetail.IdCountryOfOrigin == null &&
                    invoiceModelDetail.IdProveedor != 0 )
                {
                    PartsXSupplierFinder finderPartsXSupp = new PartsXSupplierFinder( );
                    finderPartsXSupp.IdParte = finder.IdPart;
                    finderPartsXSupp.IdProveedor = invoiceModelDetail.IdProveedor;

                    // Same country and weight rule as the purchase path: supplier Pais first, the
                    // part's IdPais when it is -1, supplier weight or else part weight times
                    // CantidadUMC. Here the part-supplier lookup is built from the field li rather
                    // than the current login.
                    PartsXSupplierBLL objPartsXSupplierBLL = new PartsXSupplierBLL( this.li );
                    PartsXSupplier partXSupp = objPartsXSupplierBLL.SelectPaisUMCFromParteXProveedor( finderPartsXSupp );
                    int idParteSuplier = -1;

                    if ( partXSupp != null )
                    {
                        idParteSuplier = partXSupp.IdParteProveedor;
                        invoiceModelDetail.IdCountryOfOrigin = partXSupp.Pais;

                        Parte parte = new ParteBLL( this.li ).SelectPartById( new Parte( ) { IdParte = invoiceModelDetail.IdParte } )[0];

                        if ( parte != null )
                            if ( invoiceModelDetail.IdCountryOfOrigin == -1 )
                            {
                                invoiceModelDetail.IdCountryOfOrigin = parte.IdPais;
                            }

                        //Si existe en PartesXProveedor realizar el calculo.
                        if ( partXSupp.Peso != 0 && partXSupp.Peso != null )
                        {
                            invoiceModelDetail.TotalWeight = invoiceModelDetail.CantidadUMC * partXSupp.Peso.Value;
                        }
                        else
                        {
                            if ( parte != null )
                            {
                                invoiceModelDetail.TotalWeight = invoiceModelDetail.CantidadUMC * parte.Peso;
                            }
                        }

                    }

                }

                // Only the lookup of existing lines runs inside this explicit transaction, and it
                // is committed right after. The update or insert below runs outside it, and the
                // rollbacks further down act only if a session is still open.
                mapper.BeginTransaction( );
                facturaDetallesVenta = objFacturaVentaBLL.SelectInvoiceDetailDAL( finder );
                mapper.CommitTransaction( );


                li.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;
                // Merging on the sale path depends on UpdateSaleInvoiceItem and adds UMC and UMP
                // onto the first match, so 5 plus 3 gives 8. Unlike purchases, it leaves the
                // matched line's comment block as it was.
                if ( facturaDetallesVenta != null && facturaDetallesVenta.Count > 0 &&
                    !new SettingsBLL( li ).SelectColumnValueFromSettinsByColumnNameBool( "UpdateSaleInvoiceItem" ).BoolResult )
                {
                    FacturaDetalleVenta factuFound = facturaDetallesVenta[ 0 ];
                    factuFound.CantidadUMC = factuFound.CantidadUMC + invoiceModelDetail.CantidadUMC;
                    factuFound.CantidadUMP = factuFound.CantidadUMP + invoiceModelDetail.CantidadUMP;

                    objFacturasLiteDAL.UpdateSaleInvoiceDetail( factuFound );

                    idDetalleFacturaVenta = factuFound.IdDetalleFactura;
                }
                else
                {
                    idDetalleFacturaVenta = objFacturasLiteDAL.InsertSaleInvoiceDetail( invoiceModelDetail );

                    DetailInvoiceHazmat( invoiceModelDetail.IdFactura , invoiceModelDetail.IdParte );
                }

            }
            catch ( SupplyTrack.Exceptions.SupplyTrackException ex )
            {
                if ( mapper.IsSessionStarted )
                {
                    mapper.RollBackTransaction( );
                }
                throw ex;

            }
            catch ( Exception ex )
            {
                if ( mapper.IsSessionStarted )
                {
                    mapper.RollBackTransaction( );
                }
                throw new SupplyTrackUnhandledException( ex , Connection , li.Login ,
                    HttpContext.Current.Request.Url.AbsoluteUri );
            }

            return idDetalleFacturaVenta;
        }


        #endregion
        #region ParteModelo
        /// <summary>
        /// Consulta las partes y modelos que coinciden con el valor buscado.
        /// </summary>
        /// <param name="value"> Valor a buscar</param>
        /// <param name="idProveedor"> ID del proveedor</param>
        /// <param name="compra"> Indica si es compra</param>
        /// <returns> Retorna la PartModeloWS</returns>
        public IList<SupplyTrack.Objects.ParteModeloWS> SelectPartModelWS( string value,
            int idProveedor, string compra )
        {
            SupplyTrack.Objects.ParteModeloWS obj = new ParteModeloWS( );
            obj.Value = value;
            obj.IdProveedor = idProveedor;
            // compra is passed on as text here, not turned into a bool as in the invoice and order
            // searches. The company comes from the login.
            obj.Compra = compra;
            obj.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;

            SupplyTrack.DAL.FacturasLiteDAL LogInDAL = new FacturasLiteDAL();
            return LogInDAL.SelectPartModelWS( obj );
        }
        #endregion
        #region Proveedor
        /// <summary>
        /// Consulta las partes y modelos del proveedor que coinciden con el valor buscado.
        /// </summary>
        /// <param name="value"> Valor a buscar</param>
        /// <param name="idProveedor"> ID del proveedor</param>
        /// <param name="compra"> Indica si es compra</param>
        /// <returns> Retorna la PartModeloWS</returns>
        public IList<SupplyTrack.Objects.ParteModeloWS> SelectPartModelSupplierWS( string value,           
            int idProveedor, string compra )
        {
            SupplyTrack.Objects.ParteModeloWS obj = new ParteModeloWS( );
            obj.Value = value;
            obj.IdProveedor = idProveedor;
            // Same search object as SelectPartModelWS; only the DAL method called differs.
            obj.Compra = compra;
            obj.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;

            SupplyTrack.DAL.FacturasLiteDAL LogInDAL = new FacturasLiteDAL();
            return LogInDAL.SelectPartModelSupplierWS( obj );
        }
        #endregion
        #endregion

        #region Details
        /// <summary>
        /// Inserta un detalle de factura de compra. No olvidar llenarlo con
        /// el objeto de OrdenDetalle correspondiente y con proveedor
        /// </summary>
        /// <param name="facturaDetalleCompra">Datos de la Factura Detalle de compra a insertar.</param>
        /// <param name="li">Datos de la sesion.</param>
        /// <returns>Regresa el #ID generado.</returns>
        public int InsertPartsDetails( FacturaDetalleCompra facturaDetalleCompra, LoginInfo li )
        {
            // Adds a purchase line with no order behind it. Field validation comes before the
            // quantity check, the reverse of InsertPurchaseInvoiceDetail, and the relation list
            // passed to every step is null. No fill step and no conversion factor run, so the
            // caller must supply a complete line with invoice, part and supplier data.
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL( li );

            objFacturaCompraBLL.ValidatePartDetailFields( facturaDetalleCompra );

            objFacturaCompraBLL.ValidateQuantitys( facturaDetalleCompra , null );

            // Passing null as the relation makes InsertInvoiceDetailPurchase search for matches
            // with NoRelDetalleorden true.
            facturaDetalleCompra.IdDetalleFactura = InsertInvoiceDetailPurchase( facturaDetalleCompra , null );

            objFacturaCompraBLL.InsertRelationPurchaseOrdersDetails(
                facturaDetalleCompra.IdDetalleFactura , null , string.Empty);

            objFacturaCompraBLL.InsertRelationTaxs(
                facturaDetalleCompra.Impuestos , facturaDetalleCompra.IdDetalleFactura , false );

            objFacturaCompraBLL.InsertUpdateSerialNumber(
                facturaDetalleCompra.NumerosSerie , facturaDetalleCompra.IdDetalleFactura );

            objFacturaCompraBLL.CalculatePartsDetail( facturaDetalleCompra.IdDetalleFactura );

            objFacturaCompraBLL.CalculateInvoice( facturaDetalleCompra.IdFactura );


            return facturaDetalleCompra.IdDetalleFactura;
        }


        /// <summary>
        /// Inserta un detalle de factura de venta. No olvidar llenarlo con
        /// el objeto de OrdenDetalle correspondiente y con proveedor
        /// </summary>
        /// <param name="facturaDetalleVenta">Datos de la Factura Detalle de venta a insertar.</param>
        /// <param name="li">Datos de la sesion.</param>
        /// <returns>Regresa el #ID generado.</returns>
        public int InsertModelsDetails( FacturaDetalleVenta facturaDetalleVenta, LoginInfo li )
        {
            // Sale counterpart of InsertPartsDetails: validation, then the null-relation write
            // through InsertInvoiceDetailSale, relations, taxes and serial numbers, and finally
            // line and invoice recalculation, in that order.
            FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL( li );

            objFacturaVentaBLL.ValidateModelDetailFields( facturaDetalleVenta );

            objFacturaVentaBLL.ValidateQuantitys( facturaDetalleVenta , null );

            facturaDetalleVenta.IdDetalleFactura = InsertInvoiceDetailSale( facturaDetalleVenta , null );

            objFacturaVentaBLL.InsertRelationSaleOrdersDetails(
                facturaDetalleVenta.IdDetalleFactura , null );

            objFacturaVentaBLL.InsertRelationTaxs(
                facturaDetalleVenta.Impuestos , facturaDetalleVenta.IdDetalleFactura , false);

            objFacturaVentaBLL.InsertUpdateSerialNumber(
                facturaDetalleVenta.NumerosSerie , facturaDetalleVenta.IdDetalleFactura );

            objFacturaVentaBLL.CalculateModelDetail( facturaDetalleVenta.IdDetalleFactura );

            objFacturaVentaBLL.CalculateInvoice( facturaDetalleVenta.IdFactura );


            return facturaDetalleVenta.IdDetalleFactura;
        }

        /// <summary>
        /// Actualiza el balance de la orden de compra relacionada
        /// al detalle de factura indicado.
        /// </summary>
        /// <param name="idDetalleFactura">ID de factura detalle a actualizar.</param>
        /// <param name="idFactura">ID de la factura.</param>
        /// <param name="li">Datos de la sesion.</param>
        public void UpdateFacturaXOrdenCompra( int idDetalleFactura , int idFactura , LoginInfo li )
        {
            // Rebalances the purchase order behind one invoice line. It takes the first order
            // found for the invoice and the first order-detail relation of the line, then calls
            // ST_UpdatePOBalance with CantidadEmbarcadaUMP 0. When several orders or relations
            // exist, only the first of each is used.
            FacturaDetalleOrdenDetalleDAL objInvoiceOrderDetailDAL = new FacturaDetalleOrdenDetalleDAL( );
            FacturaDetalleOrdenDetalle objInvoiceOrderDetail = new FacturaDetalleOrdenDetalle( ) { IdDetalleFactura = idDetalleFactura , CantidadEmbarcadaUMP = 0 };

            IList<OrdenCompra> lstObjOrdenCompra = new List<OrdenCompra>( );
            OrdenFinder objOrdenFinder = new OrdenFinder( );
            objOrdenFinder.IdFactura = idFactura;
            OrdenCompraBLL objOrdenCompraBLL = new OrdenCompraBLL( li );
            lstObjOrdenCompra = objOrdenCompraBLL.Select( objOrdenFinder );

            if ( lstObjOrdenCompra.Count > 0 )
            {
                objInvoiceOrderDetail.IdOrdenCompra = lstObjOrdenCompra[ 0 ].IdOrden;
            }

            FacturaDetalleOrdenDetalleFinder objfinder = new FacturaDetalleOrdenDetalleFinder( );
            FacturaDetalleOrdenDetalleDAL objInvoiceOrderDetailDAL2 = new FacturaDetalleOrdenDetalleDAL( );
            IList<FacturaDetalleOrdenDetalle> lstObjInvoiceOrderDetail = new List<FacturaDetalleOrdenDetalle>( );

            objfinder.IdDetalleFactura = idDetalleFactura;
            lstObjInvoiceOrderDetail = objInvoiceOrderDetailDAL2.Select( objfinder );

            if ( lstObjInvoiceOrderDetail.Count > 0 )
            {
                objInvoiceOrderDetail.IdPartesXOrdenCompra = lstObjInvoiceOrderDetail[ 0 ].IdPartesXOrdenCompra;
            }


            // The balance update runs only when IdPartesXOrdenCompra is positive; otherwise the
            // method ends without touching the order.
            if ( objInvoiceOrderDetail.IdPartesXOrdenCompra > 0 )
            {
                try
                {
                    objInvoiceOrderDetailDAL.ST_UpdatePOBalance( objInvoiceOrderDetail );
                }
                catch ( SupplyTrackValidationException ex )
                {
                    // Validation errors are raised again with their message passed through
                    // SupplyTrackPage.getSupplyTrackErrorMessageWebMethod. Other exceptions pass
                    // up unchanged.
                    throw new SupplyTrackValidationException( SupplyTrackPage.getSupplyTrackErrorMessageWebMethod( ex.Message ) );
                }
            }

        }

        /// <summary>
        /// Actualiza desde la pagina de detalle el picking ticket
        /// la cantidad y numeros de serie.
        /// </summary>
        /// <param name="facturaDetalleCompra">Cuenta de cantidad y numeros de serie.</param>
        public void UpdatePartsDetails( FacturaDetalleCompra facturaDetalleCompra , LoginInfo li )
        {
            // Updates a purchase line, its serial numbers and its order balance, then recalculates
            // the line and the invoice, in that order so the totals reflect the new quantity. Any
            // exception is written to the error log and not rethrown: the caller sees success, and
            // the steps after the failing one are skipped.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL( li );
            try
            {
                objFacturasLiteDAL.UpdatePartsDetails( facturaDetalleCompra );

                objFacturaCompraBLL.InsertUpdateSerialNumber(
                    facturaDetalleCompra.NumerosSerie , facturaDetalleCompra.IdDetalleFactura );

                UpdateFacturaXOrdenCompra( facturaDetalleCompra.IdDetalleFactura , facturaDetalleCompra.IdFactura , li );

                objFacturaCompraBLL.CalculatePartsDetail( facturaDetalleCompra.IdDetalleFactura );

                objFacturaCompraBLL.CalculateInvoice( facturaDetalleCompra.IdFactura );


            }
            catch ( Exception ex )
            {
                ErrorLogBLL.InsertErrorLog( ex , li );
            }
        }

        /// <summary>
        /// Actualiza desde la pagina de detalle el picking ticket
        /// la cantidad y numeros de serie.
        /// </summary>
        /// <param name="facturaDetalleVenta">Cuenta de cantidad y numeros de serie.</param>
        public void UpdateModelsDetails( FacturaDetalleVenta facturaDetalleVenta , LoginInfo li )
        {
            // Sale counterpart of UpdatePartsDetails with the same log-and-continue handling. The
            // balance step goes through UpdateFacturaXOrdenCompra, which looks up orders through
            // OrdenCompraBLL by invoice id.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL( li );
            try
            {
                objFacturasLiteDAL.UpdateModelsDetails( facturaDetalleVenta );

                objFacturaVentaBLL.InsertUpdateSerialNumber(
                    facturaDetalleVenta.NumerosSerie , facturaDetalleVenta.IdDetalleFactura );

                UpdateFacturaXOrdenCompra( facturaDetalleVenta.IdDetalleFactura , facturaDetalleVenta.IdFactura , li );

                objFacturaVentaBLL.CalculateModelDetail( facturaDetalleVenta.IdDetalleFactura );

                objFacturaVentaBLL.CalculateInvoice( facturaDetalleVenta.IdFactura );

            }
            catch ( Exception ex )
            {
                ErrorLogBLL.InsertErrorLog( ex , li );
            }
        }

        /// <summary>
        /// Selecciona la lista de los detalles de la factura de compra.
        /// </summary>
        /// <param name="idFactura">ID de la factura de compra.</param>
        /// <returns>Regresa la lista de detalles de la factura</returns>
        public IList<FacturaDetalleCompra> GetPurchaseInvoiceDetails( int idFactura )
        {
            // The finder carries only the login culture and the invoice id; no company id is set
            // here, and the same holds for the sale version below.
            FacturaFinder objFacturaFinder = new FacturaFinder();
            objFacturaFinder.Culture = LoginInfo.CurrentLoginInfo.Culture;
            objFacturaFinder.IdFactura = idFactura;

            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.GetPurchaseInvoiceDetails( objFacturaFinder );
        }


        /// <summary>
        /// Selecciona la lista de los detalles de la factura de venta.
        /// </summary>
        /// <param name="idFactura">ID de la factura de venta.</param>
        /// <returns>Regresa la lista de detalles de la factura</returns>
        public IList<FacturaDetalleVenta> GetSaleInvoiceDetails( int idFactura )
        {
            FacturaFinder objFacturaFinder = new FacturaFinder();
            objFacturaFinder.Culture = LoginInfo.CurrentLoginInfo.Culture;
            objFacturaFinder.IdFactura = idFactura;

            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            return objFacturasLiteDAL.GetSaleInvoiceDetails( objFacturaFinder );
        }

        public int getIdOrdenCompraDetalle( int IdDetalleFactura )
        {
                // Returns the DAL's order detail id for the given invoice line id; failures are
                // rethrown.
                FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
                try
                {
                    return objFacturasLiteDAL.getIdOrdenCompraDetalle( IdDetalleFactura );
                }
                catch ( Exception ex )
                {
                    throw ex;
                }
        }

        private void UpdateFacturasLogRKCreated( FacturasLogRK objFacturasLogRK )
        {
            // Called only from the invoice branches of ArchivosCompra and ArchivosVenta, after
            // they call AttachFiles for the invoice PDF.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL( );
            objFacturasLiteDAL.UpdateFacturasLogRKCreated( objFacturasLogRK );
        }

        public FacturasLite SelectInvoiceByIdFacturaForGenerateRK( int IdFactura )
        {
            // Both attachment methods treat a null result from this lookup as nothing to generate.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL( );
            return objFacturasLiteDAL.SelectInvoiceByIdFacturaForGenerateRK( IdFactura );
        }
        #endregion

        public FacturasLite SelectByIdFactura( int IdFactura )
        {
            // Looks up by id alone, with no company or culture added, unlike
            // SelectInvoiceComplete.
            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL( );
            return objFacturasLiteDAL.SelectByIdFactura( IdFactura );
        }


        public IList<FacturasLiteWS> SelectFacturasForTraficoWS( string value, string IdShipmentTrafico, string compra )
        {
            SupplyTrack.Objects.FacturasLite obj = new FacturasLite( );
            obj.Value = value;
            obj.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            obj.Compra = compra == "1" ? true : false;
            obj.Cultura = LoginInfo.CurrentLoginInfo.Culture;

            //Intento convertir a Fecha si es que la busqueda tiene el formato de la cadena de fecha
            if ( value.Length == 10 && value.Substring( 2 , 1 ).Equals( "/" ) && value.Substring( 5 , 1 ).Equals( "/" ) )
            {
                DateTime fechaBusqueda;
                CultureInfo ci = new CultureInfo( LoginInfo.CurrentLoginInfo.Culture );
                string format = LoginInfo.CurrentLoginInfo.Culture == "es-MX" ?
                    "dd/MM/yyyy" : "MM/dd/yyyy";
                if ( DateTime.TryParseExact( value , format , ci , DateTimeStyles.None , out fechaBusqueda ) )
                    obj.Value = fechaBusqueda.ToString( );
            }

            // IdShipmentTrafico arrives as text and is parsed with int.Parse after the date
            // handling, so a null or non-numeric value throws and stops the search.
            obj.IdShipmentTrafico = int.Parse( IdShipmentTrafico );

            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            IList<SupplyTrack.Objects.FacturasLiteWS> list = objFacturasLiteDAL.SelectFacturasForTraficoWS( obj );
            return list;
        }


        public IList<FacturasLiteWS> SelectFacturasFullForTraficoWS( string value )
        {
            // Same company, culture and date handling as the other invoice searches, but Compra is
            // not set here, so the purchase flag keeps the new object's default.
            SupplyTrack.Objects.FacturasLite obj = new FacturasLite( );
            obj.Value = value;
            obj.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            obj.Cultura = LoginInfo.CurrentLoginInfo.Culture;

            //Intento convertir a Fecha si es que la busqueda tiene el formato de la cadena de fecha
            if ( value.Length == 10 && value.Substring( 2 , 1 ).Equals( "/" ) && value.Substring( 5 , 1 ).Equals( "/" ) )
            {
                DateTime fechaBusqueda;
                CultureInfo ci = new CultureInfo( LoginInfo.CurrentLoginInfo.Culture );
                string format = LoginInfo.CurrentLoginInfo.Culture == "es-MX" ?
                    "dd/MM/yyyy" : "MM/dd/yyyy";
                if ( DateTime.TryParseExact( value , format , ci , DateTimeStyles.None , out fechaBusqueda ) )
                    obj.Value = fechaBusqueda.ToString( );
            }


            FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
            IList<SupplyTrack.Objects.FacturasLiteWS> list = objFacturasLiteDAL.SelectFacturasFullForTraficoWS( obj );
            return list;
        }


        public IList<FacturasLite> InvoiceAlreadyExistsLite( FacturaFinder obj )
        {
            try
            {
                // Returns the DAL's matches for the caller's finder unchanged; any failure is
                // rethrown.
                FacturasLiteDAL objFacturasLiteDAL = new FacturasLiteDAL();
                return objFacturasLiteDAL.InvoiceAlreadyExistsLite( obj );
            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }

    }
}
