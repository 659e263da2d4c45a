/*
 * Purchase-order business logic sits between web callers and the order data layer. Most methods
 * build a fresh OrdenCompraDAL, point it at the inherited mapper and wrap the call in a
 * begin/commit transaction. On failure they roll back only when a session is open, then rethrow or
 * wrap the error. The notification path gathers recipients by actor code and groups them by
 * language. For each language group EnviarMail renders a localized PDF and mail body, sends it and
 * then deletes the PDF. IsSpotBuy reuses Select, SelectOpenOder and UpdateOrderAsSpotBuy to flag a
 * closed order as a spot buy.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Xml;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.IBATIS;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Web.Infraestructure.DataAccessLayer.SupplementalColumnCode;
using SupplyTrack.Resources;
using IBatisNet.DataMapper;

using Brimelor.Shared.Enums;

#endregion

namespace SupplyTrack.BLL
{
    public partial class OrdenCompraBLL : GenericBLL<OrdenCompra, OrdenCompraDAL, int, OrdenFinder>
    {

        #region Properties

        /// <summary>
        /// Resource manager for localized subjects and order-type labels. It is only assigned
        /// inside the public EnviarNotificacion, so EnviarMail depends on that method having run
        /// first on this instance.
        /// </summary>
        protected ResourceManager LocRM;

        #endregion

        /// <summary>
        /// Hands the caller's login info to the base class, which supplies the mapper, company,
        /// culture and login used throughout.
        /// </summary>
        public OrdenCompraBLL( LoginInfo info )
            : base( info )
        {

        }

        /// <summary>
        /// Reads one order by id without opening a transaction. A SupplyTrackException is rethrown
        /// as is. Any other error is wrapped with the connection, user login and current request
        /// URL, so this path needs a live HttpContext.
        /// </summary>
        public override OrdenCompra Select( int id )
        {
            // Assigning Map makes the DAL run its statements through this BLL's mapper session
            // instead of its own.
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;

            OrdenCompra returnValue = null;
            try
            {
                returnValue = d.Select( id );
            }
            catch( SupplyTrackException exp )
            {
                // Rolling back is attempted only when a session is open, so the rollback call
                // cannot itself fail and hide the original error.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }
            catch( Exception exp )
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException( exp, Connection,
                    li.Login, HttpContext.Current.Request.Url.AbsoluteUri );
            }
            return returnValue;

        }

        /// <summary>
        /// Runs the order search. When either WMS-pending flag is set, it first rewrites the finder
        /// into a WMS-reception query. The finder passed in is changed in place, so the caller sees
        /// the new flag, company and culture values afterwards.
        /// </summary>
        public override IList<OrdenCompra> Select( OrdenFinder ordenFinder )
        {
            IList<OrdenCompra> lista = new List<OrdenCompra>();
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;

            // Only the WMS-pending case gets the company and culture injected below. The plain
            // search sends the finder exactly as the caller built it.
            if ( ordenFinder.PendingForWMS.Equals( true ) || ordenFinder.YMSPendingForWMS.Equals( true ) )
            {
                
                try
                {
                    // YMSPendingForWMS is recomputed only when PendingForWMS was requested. If the
                    // caller set only YMSPendingForWMS, that value is kept as given.
                    if ( ordenFinder.PendingForWMS.Equals( true ) )
                    {
                        UbicacionDAL daoLocation = new UbicacionDAL();
                        daoLocation.Map = mapper;

                        Ubicacion ubicacion = new Ubicacion();
                        ubicacion = daoLocation.Select( ordenFinder.IdDestinationLocation );
                        

                        // A destination location that is missing or has YMS off gives false. For
                        // example, PendingForWMS true with a location whose YMS is false yields
                        // YMSPendingForWMS false and WMSReception true.
                        if ( ubicacion != null && ubicacion.YMS.Equals( true ) )
                            ordenFinder.YMSPendingForWMS = true;
                        else ordenFinder.YMSPendingForWMS = false;
                    }
                }
                catch ( Exception exp )
                {
                    mapper.RollBackTransaction();
                    throw new Exception( "Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exp.Message );
                }
                


                // PendingForWMS is cleared once it has been turned into the YMS flag, so the DAL
                // sees only WMSReception plus YMSPendingForWMS.
                ordenFinder.PendingForWMS = false;
                ordenFinder.IdCompania = idCompany;
                ordenFinder.Culture = culture;
                ordenFinder.IdDestinationLocation = ordenFinder.IdDestinationLocation;
                ordenFinder.WMSReception = true;
                try
                {
                    mapper.BeginTransaction();
                    lista = d.Select( ordenFinder );
                    mapper.CommitTransaction();
                }
                catch ( Exception exp )
                {
                    mapper.RollBackTransaction();
                    throw new Exception( "Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exp.Message );
                }
            }
            else
            {
                try
                {
                    mapper.BeginTransaction();
                    lista = d.Select( ordenFinder );
                    mapper.CommitTransaction();
                }
                catch ( Exception exp )
                {
                    mapper.RollBackTransaction();
                    throw new Exception( "Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exp.Message );
                }
            }

            return lista;
        }

        /// <summary>
        /// Returns the first active location owned by the current company, in the current culture,
        /// or null when there is none. Which one comes first depends on the order the location
        /// query returns.
        /// </summary>
        public Ubicacion SelectCustomerDefault()
        {
            UbicacionFinder objUbicacionFinder = new UbicacionFinder();
            objUbicacionFinder.IdEntidadUbicacion = idCompany;
            IList<Ubicacion> locations = null;
            // The current company id is used as the location's owning entity, so only that
            // company's own locations are candidates.
            locations = SelectLocations( objUbicacionFinder );

            return ( !locations.Equals(null) && locations.Count > 0) ? locations[0] : null;
        }

        /// <summary>
        /// Location search that always overrides Culture with the BLL culture and Activo with true.
        /// Inactive locations are never returned, whatever the finder held.
        /// </summary>
        private IList<Ubicacion> SelectLocations( UbicacionFinder ubicacionFinder )
        {
            UbicacionDAL d = new UbicacionDAL();
            d.Map = mapper;
            ubicacionFinder.Culture = culture;
            ubicacionFinder.Activo = true;
            IList<Ubicacion> lista = null;
            try
            {
                mapper.BeginTransaction();
                lista = d.Select(ubicacionFinder);
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exp.Message);
            }

            return lista;

        }

        /// <summary>
        /// The DataObjectMethod attribute lets design-time data sources such as ObjectDataSource
        /// list this as a select method. The body follows the same transaction and error-wrapping
        /// pattern as Select(int).
        /// </summary>
        [DataObjectMethod( DataObjectMethodType.Select )]
        public virtual IList<OrdenCompra> SelectByNumber( OrdenCompraFinder param )
        {
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;

            IList<OrdenCompra> returnValues = null;
            try
            {
                mapper.BeginTransaction();
                returnValues = d.SelectByNumber( param );
                mapper.CommitTransaction();
            }
            catch( SupplyTrackException exp )
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }
            catch( Exception exp )
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException( exp, Connection,
                    li.Login, HttpContext.Current.Request.Url.AbsoluteUri );
            }

            return returnValues;
        }

        /// <summary>
        /// Passes the finder straight to a new DAL without assigning the shared mapper and without
        /// opening a transaction.
        /// </summary>
        public IList<OrdenCompra> SelectOrdenCompraByCompany(OrdenCompraFinder param)
        {
            OrdenCompraDAL d = new OrdenCompraDAL();
            return d.SelectOrdencompraByCompany(param);
        }


        /// <summary>
        /// Same transaction and error handling as SelectByNumber, but it calls the DAL's
        /// service-order lookup.
        /// </summary>
        public virtual IList<OrdenCompra> SelectServiceByNumber( OrdenCompraFinder param )
        {
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;

            IList<OrdenCompra> returnValues = null;
            try
            {
                mapper.BeginTransaction();
                returnValues = d.SelectServiceByNumber( param );
                mapper.CommitTransaction();
            }
            catch( SupplyTrackException exp )
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }
            catch( Exception exp )
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException( exp, Connection,
                    li.Login, HttpContext.Current.Request.Url.AbsoluteUri );
            }

            return returnValues;
        }

        /// <summary>
        /// Saves a new order and returns the DAL's insert result. Any non-empty comment text is
        /// first moved into a separate comment block. The order object is changed: IdCommentBlock
        /// is set and Comments is emptied.
        /// </summary>
        [DataObjectMethod( DataObjectMethodType.Insert, true )]
        public virtual int InsertPurchaseOrder( OrdenCompra order )
        {
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;

            int returnValue = 0;
            CommentBlockBLL commentBlockBLL = new CommentBlockBLL(li);
            CommentBlock commentBlock = new CommentBlock();
            try
            {
                mapper.BeginTransaction();
                int idCommentBlock = -1;
                // Comments must not be null here, because its Length is read. An empty string
                // skips the comment block and leaves IdCommentBlock untouched.
                if (order.Comments.Length > 0)
                {
                    commentBlock.CommentText = order.Comments;
                    idCommentBlock = commentBlockBLL.InsertCommentBlock(commentBlock);
                    // A non-positive id from the comment insert is normalized to -1, the same
                    // value used before any block exists.
                    order.IdCommentBlock = idCommentBlock > 0 ? idCommentBlock : -1;
                    // Clearing the text means it is stored only in the comment block and not again
                    // with the order row.
                    order.Comments = string.Empty;
                }
                returnValue = d.InsertPurchaseOrder( order );
                mapper.CommitTransaction();
            }
            catch( Exception exp)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Both SupplyTrack and other exceptions are rethrown unwrapped here, unlike the
                // select methods.
                throw exp;
            }

            return returnValue;
        }

        /// <summary>
        /// Updates an order inside its own transaction and rethrows any failure after rolling back.
        /// </summary>
        [DataObjectMethod( DataObjectMethodType.Update, true )]
        public virtual void UpdatePurchaseOrder( OrdenCompra gen )
        {
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                d.UpdatePurchaseOrder( gen );
                mapper.CommitTransaction();
            }
            catch( Exception exp )
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }
        }

        /// <summary>
        /// Persists the spot-buy fields that IsSpotBuy sets on the order.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateOrderAsSpotBuy(OrdenCompra gen)
        {
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                d.UpdateOrderAsSpotBuy(gen);
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }
        }

        #region Notificaciones
        /// <summary>
        /// Resolves the server paths for the purchase and sales mail templates, the temp PDF and
        /// the Spanish and English report files. It then delegates to the public overload on a new
        /// BLL built from the same login. The PDF name is the module code plus the order number,
        /// with slashes turned into underscores so the number cannot add folders to the path.
        /// </summary>
        private bool EnviarNotificacion( string modulo, string accion, int idOrden, int _idCompany)
        {
            OrdenCompraBLL daoOrden = new OrdenCompraBLL(li);

            // Index 0 is the purchase-order template and index 1 the sales-order one. The public
            // overload picks between them by module.
            string[] plantilla = new string[] { 
                HttpContext.Current.Server.MapPath( "~/Recursos/Plantillas/NotificacionOrdenCompra.xslt" ), 
                HttpContext.Current.Server.MapPath( "~/Recursos/Plantillas/NotificacionOrdenVenta.xslt" )
            };

            string strConexion = ApplicationSettings.ConnectionString;
            System.Data.DataSet ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionOrdenes( strConexion, idOrden, login, culture );
            System.Data.DataRow dr = ds.Tables[0].Rows[0];

            string[] arrArchivos = new string[] {
                HttpContext.Current.Server.MapPath( "~/Reportes/Temp/" + modulo + ds.Tables[0].Rows[0]["Numero"].ToString().Replace( '\\', '_' ).Replace( '/', '_' ) + ".pdf") };

            // Index 0 is used for the "es" language and index 1 for every other language, as
            // decided in EnviarMail.
            string[] strReporte = new string[] { 
                HttpContext.Current.Server.MapPath( "~/Reportes/Orden_es.rpt" ), 
                HttpContext.Current.Server.MapPath( "~/Reportes/Orden_en.rpt" )
            };

            return daoOrden.EnviarNotificacion(modulo, accion, idOrden, plantilla, arrArchivos, strReporte, _idCompany);
        }

        /// <summary>
        /// Sends the notification for one order event. It returns false when no rule exists for
        /// this module and action, or when no recipient with an email was found; otherwise it
        /// returns true after logging. Every error is wrapped in SupplyTrackUnhandledException.
        /// </summary>
        public bool EnviarNotificacion(string modulo, string accion, int idOrden, string[] plantilla, string[] arrArchivos, string[] strReporte, int _idCompany)
        {
            try
            {
                string strConexion = ApplicationSettings.ConnectionString;

                // The resource base name comes from the AppStrings setting and is resolved against
                // this assembly. EnviarMail reads LocRM later, so this must run before any mail is
                // built.
                LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // The rules are read for the BLL's own company. The _idCompany argument is only
                // passed on to EnviarMail.
                System.Data.DataTable dtNotificaciones = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(strConexion,
                    modulo, accion, this.idCompany).Tables[0];

                if (dtNotificaciones.Rows.Count == 0)
                    return false;

                // The first row of the order data feeds both the recipient columns and the XML
                // mail body. An order with no row makes the indexer throw, and that error is
                // wrapped by the catch below.
                System.Data.DataSet ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionOrdenes(strConexion, idOrden, login, culture);
                System.Data.DataRow dr = ds.Tables[0].Rows[0];

                System.Data.DataTable dtUsuarios = new System.Data.DataTable();
                dtUsuarios.Columns.Add( new System.Data.DataColumn( "Login", typeof( string ) ) );
                dtUsuarios.Columns.Add( new System.Data.DataColumn( "Email", typeof( string ) ) );
                dtUsuarios.Columns.Add( new System.Data.DataColumn( "IdiomaNotificacion", typeof( string ) ) );

                // Email is the primary key, so Rows.Contains(email) is the duplicate check. An
                // address reached through several rules or actors is added once, keeping the first
                // login and language seen.
                dtUsuarios.PrimaryKey = new System.Data.DataColumn[] { dtUsuarios.Columns["Email"] };

                System.Data.DataRow nuevoUsuario;
                bool booEnviarTodos = false;

                foreach ( System.Data.DataRow dr_ in dtNotificaciones.Rows )
                {
                    // Each rule is either a standard actor code resolved from the order's people,
                    // or a custom rule whose Actor field holds an email address directly.
                    if ( !bool.Parse( dr_["Personalizada"].ToString() ) )
                    {
                        System.Data.DataTable usuariosPorUbicacion;

                        switch ( dr_["Actor"].ToString() )
                        {
                            case "P":   // Proveedor
                            case "CL":  // Cliente
                                // PC, CV and UD recipients need a non-empty email and an Activo
                                // value whose text equals "True". COM and URG below only need an
                                // email.
                                if ( dr["PC_Email"].ToString() != string.Empty && dr["PC_Activo"].ToString() == bool.TrueString && dtUsuarios.Rows.Contains( dr["PC_Email"].ToString() ) == false )
                                {
                                    nuevoUsuario = dtUsuarios.NewRow();
                                    nuevoUsuario["Login"] = dr["PC_Login"];
                                    nuevoUsuario["Email"] = dr["PC_Email"];
                                    nuevoUsuario["IdiomaNotificacion"] = dr["PC_IdiomaNotificacion"];
                                    dtUsuarios.Rows.Add( nuevoUsuario );
                                }
                                break;
                            case "C":   // Cliente
                            case "V":   // Proveedor
                                if ( dr["CV_Email"].ToString() != string.Empty && dr["CV_Activo"].ToString() == bool.TrueString && dtUsuarios.Rows.Contains( dr["CV_Email"].ToString() ) == false )
                                {
                                    nuevoUsuario = dtUsuarios.NewRow();
                                    nuevoUsuario["Login"] = dr["CV_Login"];
                                    nuevoUsuario["Email"] = dr["CV_Email"];
                                    nuevoUsuario["IdiomaNotificacion"] = dr["CV_IdiomaNotificacion"];
                                    dtUsuarios.Rows.Add( nuevoUsuario );
                                }
                                break;
                            case "UD":  // Usuario de destino
                                if ( dr["UD_Email"].ToString() != string.Empty && dr["UD_Activo"].ToString() == bool.TrueString && dtUsuarios.Rows.Contains( dr["UD_Email"].ToString() ) == false )
                                {
                                    nuevoUsuario = dtUsuarios.NewRow();
                                    nuevoUsuario["Login"] = dr["UD_Login"];
                                    nuevoUsuario["Email"] = dr["UD_Email"];
                                    nuevoUsuario["IdiomaNotificacion"] = dr["UD_IdiomaNotificacion"];
                                    dtUsuarios.Rows.Add( nuevoUsuario );
                                }
                                break;

                            case "AUD":  // Administradores de destino
                                 // AUD adds every administrator with an email at the order's
                                 // destination location. No active check is made here.
                                 usuariosPorUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarAdministradores(strConexion, int.Parse( dr["IdUbicacionDestino"].ToString() )).Tables[0];

                                foreach ( System.Data.DataRow drAdministradores in usuariosPorUbicacion.Rows )
                                {
                                    if ( drAdministradores["Email"].ToString() != string.Empty && dtUsuarios.Rows.Contains( drAdministradores["Email"].ToString() ) == false )
                                    {
                                        nuevoUsuario = dtUsuarios.NewRow();
                                        nuevoUsuario["Login"] = drAdministradores["Login"];
                                        nuevoUsuario["Email"] = drAdministradores["Email"];
                                        nuevoUsuario["IdiomaNotificacion"] = drAdministradores["IdiomaNotificacion"];
                                        dtUsuarios.Rows.Add( nuevoUsuario );
                                    }
                                }
                                break;
                            case "COM":   // Comprador
                                if ( dr["COM_Email"].ToString() != string.Empty && dtUsuarios.Rows.Contains( dr["COM_Email"].ToString() ) == false )
                                {
                                    nuevoUsuario = dtUsuarios.NewRow();
                                    nuevoUsuario["Login"] = dr["COM_Login"];
                                    nuevoUsuario["Email"] = dr["COM_Email"];
                                    nuevoUsuario["IdiomaNotificacion"] = dr["COM_IdiomaNotificacion"];
                                    dtUsuarios.Rows.Add( nuevoUsuario );
                                }
                                break;
                            case "URG":   // El que realizo la orden
                                if ( dr["URG_Email"].ToString() != string.Empty && dtUsuarios.Rows.Contains( dr["URG_Email"].ToString() ) == false )
                                {
                                    nuevoUsuario = dtUsuarios.NewRow();
                                    nuevoUsuario["Login"] = dr["URG_Login"];
                                    nuevoUsuario["Email"] = dr["URG_Email"];
                                    nuevoUsuario["IdiomaNotificacion"] = dr["URG_IdiomaNotificacion"];
                                    dtUsuarios.Rows.Add( nuevoUsuario );
                                }
                                break;
                            case "SCL":
                                // SCL adds no recipient. It sets the flag that is passed to
                                // EnviarMail as its confirmacionLectura argument for every batch.
                                booEnviarTodos = true;
                                break;

                            case "PLN":
                                UserXGroupNotificationBLL userXGroupNotificationBLL = new UserXGroupNotificationBLL();

                                // PLN adds every user in the company's ADMINK group who has an
                                // email, with the same duplicate check.
                                IList<UserXGroup> adminsList = userXGroupNotificationBLL.GetUsersXGroup(new UserXGroup() { IdCompany = li.IdCompany, GroupCode = UserProfile.ADMINK.ToString() });
                                foreach (UserXGroup adminItem in adminsList)
                                {
                                    if (!string.IsNullOrEmpty(adminItem.Email) && !dtUsuarios.Rows.Contains(adminItem.Email))
                                    {
                                        nuevoUsuario = dtUsuarios.NewRow();
                                        nuevoUsuario["Login"] = adminItem.Login;
                                        nuevoUsuario["Email"] = adminItem.Email;
                                        nuevoUsuario["IdiomaNotificacion"] = adminItem.IdiomaNotificacion;
                                        dtUsuarios.Rows.Add(nuevoUsuario);
                                    }
                                }
                                break;

                            // Unknown actor codes are ignored.
                            default:
                                
                                break;
                        }
                    }
                    else
                    {
                        // In a custom rule the address and language come from the rule row itself,
                        // and Login is left empty.
                        if ( dr_["Actor"].ToString() != string.Empty && dtUsuarios.Rows.Contains( dr_["Actor"].ToString() ) == false )
                        {
                            nuevoUsuario = dtUsuarios.NewRow();
                            nuevoUsuario["Login"] = string.Empty;
                            nuevoUsuario["Email"] = dr_["Actor"].ToString();
                            nuevoUsuario["IdiomaNotificacion"] = dr_["IdiomaNotificacion"].ToString();
                            dtUsuarios.Rows.Add( nuevoUsuario );
                        }
                    }
                }

                
                // The data set is synchronized with the XML document built next, so constraint
                // checking is switched off before nodes are added to it.
                ds.EnforceConstraints = false;

                XmlDataDocument xmlDoc = new XmlDataDocument( ds );
                // The extra elements go under the first Table node, next to the order fields,
                // where the mail template can read them. URLSitio and URLSitioEstilo both get the
                // DirSitio setting.
                XmlNode nodoTable = xmlDoc.SelectSingleNode("//Table");
                XmlElement nuevoElemento = xmlDoc.CreateElement("URLSitio");
                nuevoElemento.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                nodoTable.AppendChild(nuevoElemento);

                nuevoElemento = xmlDoc.CreateElement("URLSitioEstilo");
                nuevoElemento.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                nodoTable.AppendChild(nuevoElemento);
              

                nuevoElemento = xmlDoc.CreateElement("AccionRealizada");
                nuevoElemento.InnerText = accion;
                nodoTable.AppendChild(nuevoElemento);

                System.Data.DataView dtView = dtUsuarios.DefaultView; 
                // Sorting by language puts recipients who share a language next to each other,
                // which the batching loop below depends on.
                dtView.Sort = "IdiomaNotificacion";

                string asunto = LocRM.GetString("NotificacionOrdenCompra") + " " + dr["Numero"].ToString();

                // Purchase orders use template 0 and the purchase subject; module "OV" switches to
                // template 1 and the sales subject.
                string strPlant = plantilla[0];
                if (modulo == "OV")
                {
                    asunto = LocRM.GetString("NotificacionOrdenVenta") + " " + dr["Numero"].ToString();
                    strPlant = plantilla[1];
                }

                string destinatarios = string.Empty;
                string resultadoEnvio = string.Empty;
                string idiomaActual = string.Empty;

                // Builds one comma-separated list per language and sends it when the language
                // changes. For example, sorted rows (en,a), (es,b), (es,c) send "a," in en and
                // then "b,c," in es. Rows with an empty language match the starting empty value
                // and go out as their own batch.
                foreach ( System.Data.DataRowView dr_ in dtView )
                {
                    if ( dr_["IdiomaNotificacion"].ToString() == idiomaActual )
                        destinatarios += dr_["Email"].ToString() + ",";
                    else
                    {
                        if ( destinatarios != string.Empty )
                        {
                            // The order's URG email is the sender for every batch.
                            resultadoEnvio = EnviarMail( idOrden, dr["URG_Email"].ToString(), destinatarios, asunto, xmlDoc, strPlant, idiomaActual, booEnviarTodos, arrArchivos, strReporte, _idCompany);
                            destinatarios = string.Empty;
                        }
                        
                        idiomaActual = dr_["IdiomaNotificacion"].ToString();
                        destinatarios += dr_["Email"].ToString() + ",";
                    }
                }

                // The last language group is still pending when the loop ends and is sent here. If
                // nothing was ever collected, the method returns false and writes no log entry.
                if ( destinatarios != string.Empty )
                {
                    resultadoEnvio = EnviarMail( idOrden, dr["URG_Email"].ToString(), destinatarios, asunto, xmlDoc, strPlant, idiomaActual, booEnviarTodos, arrArchivos, strReporte, _idCompany);
                    destinatarios = string.Empty;
                }
                 else
                    return false;

                // Grabar bitácora
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones( strConexion, modulo, 
                    idOrden, login, dr["URG_Email"].ToString(), asunto, resultadoEnvio, dtUsuarios );
            }
            catch( Exception ex )
            {
                // Any failure, including a missing order row or a send error, becomes a
                // SupplyTrackUnhandledException that carries the request URL.
                throw new SupplyTrackUnhandledException( ex, Connection,
                    li.Login, HttpContext.Current.Request.Url.AbsoluteUri );
            }

            // The log above stores only resultadoEnvio from the last batch, together with the
            // whole recipient table.
            return true;
        }

        /// <summary>
        /// Renders and sends one language batch. It loads print data in the batch's language,
        /// exports the PDF to the temp path, formats the dates on a copy of the XML body and
        /// prefixes the company subject text. It then sends the mail and deletes the PDF, returning
        /// the send result text.
        /// </summary>
        private string EnviarMail(int idOrden, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc,
            string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos, string[] strReporte, int _idCompany)
        {
            System.Data.DataSet ds = MELTEMEX.SupplyTrack.Clases.clsOrdenesCompra.ConsultarDatosImpresion(ApplicationSettings.ConnectionString,
                idOrden, idiomaNotificacion);

            if (ds.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow dr = ds.Tables[0].Rows[0];

                // The order type code is replaced in the print data by its localized label: "A"
                // and "C" get resource strings, and any other code becomes an empty string.
                switch (dr["Tipo"].ToString())
                {
                    case "A":
                        dr["Tipo"] = LocRM.GetString("Abierta");
                        break;
                    case "C":
                        dr["Tipo"] = LocRM.GetString("Cerrada");
                        break;
                    default:
                        dr["Tipo"] = string.Empty;
                        break;
                }
            }

          
            // Only the exact code "es" uses the first report; every other language, including an
            // empty one, uses the second.
            if ( idiomaNotificacion == "es" )
                MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[0], ds, 
                    CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);
            else
                MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[1], ds,
                    CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);

            // Working on a clone keeps this batch's date formatting and language out of the shared
            // document that later batches reuse.
            XmlDataDocument doc = xmlDoc.Clone() as XmlDataDocument;
            XmlNode fechaNuevaNodo = doc.SelectSingleNode( "//Table/Fecha" );
            // Both dates are rewritten as a long date ("D") in the batch's culture. The Fecha and
            // FechaEntrega nodes must exist and parse as dates, or this throws.
            fechaNuevaNodo.InnerText = Convert.ToDateTime( fechaNuevaNodo.InnerText ).ToString("D", System.Globalization.CultureInfo.CreateSpecificCulture( idiomaNotificacion ) );

            fechaNuevaNodo = doc.SelectSingleNode("//Table/FechaEntrega");
            fechaNuevaNodo.InnerText = Convert.ToDateTime(fechaNuevaNodo.InnerText).ToString("D", System.Globalization.CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            Objects.Settings settingsObj = getSettingsObject();
            // When company settings exist, their PreSubjectText and a space are put before the
            // subject; otherwise the subject is unchanged.
            asunto = asunto.Insert( 0, settingsObj != null ? settingsObj.PreSubjectText + " " : string.Empty );

            string resultadoEnvio = EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatarios), asunto, doc, plantilla, idiomaNotificacion,
            System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, archivosAdjuntos, Culture,login, _idCompany,
            System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);

            // The same temp path is reused for every batch, so it is deleted after each send and
            // rebuilt by the next one.
            File.Delete(archivosAdjuntos[0]);

            return resultadoEnvio;
        }
        #endregion

        /// <summary>
        /// Loads the settings for the user's company and returns the first match, or null when none
        /// exist. SettingsBLL is built with an empty LoginInfo, and only the IdCompany filter is
        /// set.
        /// </summary>
        Objects.Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL( new LoginInfo() );
            Objects.Settings settingsObj = new Settings();
            IList<Objects.Settings> settingsList = new List<Objects.Settings>();

            settingsObj.IdCompany = li.IdCompany;
            settingsList = settingsBLL.Select( settingsObj );

            return settingsList.Count > 0 ? settingsList[0] : null;
        }

        /// <summary>
        /// Mark a purchase order like spot buy
        /// </summary>
        /// <param name="orderDetail">OrdenDetalle object</param>
        public bool IsSpotBuy(OrdenDetalle orderDetail)
        {
            // Flags a closed order as a spot buy when an open order exists for the same part,
            // supplier and company. It returns true only when the "OpenOrder" cause is also found.
            OrdenCompra orderPurchase = new OrdenCompra();
            OrdenCompraFinder orderCompraFinder = new OrdenCompraFinder();
            IList<OrdenCompra> lstOrderPurchase = new List<OrdenCompra>();
            bool isSpotBuy = false;
            CauseFinder causeFinder = new CauseFinder();
            CauseBLL causeBLL = new CauseBLL(li);

            orderPurchase = Select(orderDetail.IdOrden);
            if (orderPurchase != null)
            {
                // Only orders whose type starts with 'C' are checked, and Tipo must be non-empty
                // for this index.
                if (orderPurchase.Tipo[0] == 'C')
                {
                    orderCompraFinder.IdParte = orderDetail.IdParte;
                    orderCompraFinder.IdProveedor = orderPurchase.IdProveedor;
                    orderCompraFinder.IdCompania = orderPurchase.IdCompania;
                    lstOrderPurchase = SelectOpenOder(orderCompraFinder);
                    if (lstOrderPurchase.Count > 0)
                    {
                        orderPurchase.SpotBuy = true;
                        orderPurchase.SpotBuyCause = "OpenOrder";
                        causeFinder.Description = orderPurchase.SpotBuyCause;
                        causeFinder.Culture = li.Culture;
                        // The cause is looked up by its description in the user's culture, and the
                        // first match supplies IdCauseSpotBuy.
                        IList<Cause> lstCause = causeBLL.SelectByName(causeFinder);
                        if (lstCause.Count > 0)
                        {
                            orderPurchase.IdCauseSpotBuy = lstCause[0].IdCause;
                            isSpotBuy = true;
                        }
                        // The spot-buy flag and cause text are saved even when no cause id was
                        // found. In that case the method still returns false.
                        UpdateOrderAsSpotBuy(orderPurchase);
                    }
                }
            }

            return isSpotBuy;
        }

        /// <summary>
        /// Select open order
        /// </summary>
        /// <param name="ordenFinder">OrdenCompraFinder object</param>
        /// <returns>List of OrdenCompra</returns>
        public IList<OrdenCompra> SelectOpenOder(OrdenCompraFinder ordenFinder)
        {
            // Wraps the DAL's open-order query in a transaction. IsSpotBuy uses it to find
            // competing open orders.
            IList<OrdenCompra> lista = new List<OrdenCompra>();
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                lista = d.SelectOpenOrder(ordenFinder);
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exp.Message);
            }

            return lista;
        }

        /// <summary>
        /// Runs the transaction-year query through the shared mapper without opening a transaction,
        /// so no rollback is attempted on failure.
        /// </summary>
        public IList<OrdenCompra> SelectPurchaseOrderXTransactionYear(OrdenCompraFinder objOrdenCompraFinder)
        {
            IList<OrdenCompra> lista = new List<OrdenCompra>();
            OrdenCompraDAL objOrdenCompraDAL = new OrdenCompraDAL();
            objOrdenCompraDAL.Map = mapper;
            try
            {
                lista = objOrdenCompraDAL.SelectPurchaseOrderXTransactionYear(objOrdenCompraFinder);
            }
            catch (Exception exp)
            {
                throw new Exception("Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:UbicacionDAL; Method:Select;\n" + exp.Message);
            }

            return lista;
        }

        /// <summary>
        /// Stores the quote link on an order inside its own transaction.
        /// </summary>
        public void InsertIdQuoteOnPurchase(OrdenCompra gen)
        {
            OrdenCompraDAL objOrden = new OrdenCompraDAL();
            objOrden.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                objOrden.InsertIdQuoteOnPurchase(gen);
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }
        }

        /// <summary>
        /// Returns whatever order the DAL's last-id query yields, read inside a transaction. Errors
        /// are rewrapped with the DAL message.
        /// </summary>
        public OrdenCompra SelectLastId()
        {
            OrdenCompraDAL objOrden = new OrdenCompraDAL();
            objOrden.Map = mapper;
            OrdenCompra obj = new OrdenCompra();
            try
            {
                mapper.BeginTransaction();
                obj = objOrden.SelectLastId();
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:OrdenCompraBLL.cs; Class:OrdenCompraDAL; Method:Select;\n" + exp.Message);
            }

            return obj;
        }

        /// <summary>
        /// Updates the print count for one order id inside its own transaction.
        /// </summary>
        public void UpdateNumberOfPrints(int id)
        {
            OrdenCompraDAL d = new OrdenCompraDAL();
            d.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                d.UpdateNumberOfPrints(id);
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }
        }

        /// <summary>
        /// Inserts the closed-order record through the DAL inside a transaction, rolling back and
        /// rethrowing on error.
        /// </summary>
        public void InsertPurchaseClosed(OrdenCompra gen)
        {
            OrdenCompraDAL objOrden = new OrdenCompraDAL();
            objOrden.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                objOrden.InsertPurchaseClosed(gen);
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }
        }

        /// <summary>
        /// Validate if a IdPartesXOrdenCompra(one detail from an order) is service
        /// </summary>
        /// <param name="IdPartesXOrdenCompra"></param>
        /// <returns>True if the IdPartesXOrdenCompra is a service</returns>
        public bool IsServicePurchaseOrder(int IdPartesXOrdenCompra)
        {
            // The parameter is the id of one order detail line, not of an order. The DAL decides
            // whether that line is a service.
            bool booIsService;
            OrdenCompraDAL objOrden = new OrdenCompraDAL();
            objOrden.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                booIsService = objOrden.IsServiceByIdPartesXOrdenCompra(IdPartesXOrdenCompra);
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }

            return booIsService;
        }

        /// <summary>
        /// Lists the purchase orders that the DAL links to the quote criteria in the finder, inside
        /// a transaction.
        /// </summary>
        public IList<OrdenCompra> SelectOrdenComprabyQuote(OrdenFinder objFinder)
        {
            OrdenCompraDAL objOrdenCompradDAL = new OrdenCompraDAL();
            objOrdenCompradDAL.Map = mapper;
            IList<OrdenCompra> lista = new List<OrdenCompra>();
            try
            {
                mapper.BeginTransaction();
                lista = objOrdenCompradDAL.SelectOrdenComprabyQuote(objFinder);
                mapper.CommitTransaction();
            }
            catch (Exception exp)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw exp;
            }

            return lista;
        }
    }
}
