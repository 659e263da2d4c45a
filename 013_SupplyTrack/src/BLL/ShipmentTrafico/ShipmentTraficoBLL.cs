/*
 * Serves ShipmentTrafico data to callers, mostly by forwarding to ShipmentTraficoDAL or by running
 * stored procedures and SQL text through DataSetHelper against
 * ApplicationSettings.ConnectionString. Beyond lookups, it generates folio numbers from an
 * office's active number pattern. It recalculates a shipment's status and creates the event object
 * for a changed status. It also builds a nine-slot icon list from the shipment's stage records,
 * using two private helpers that map a transport type code to an image path. The base class's
 * login info goes to the other BLL objects it creates and into wrapped exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using SupplyTrack.Tools;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class ShipmentTraficoBLL : GenericBLL<ShipmentTrafico, ShipmentTraficoDAL, int, ShipmentTrafico>
    {

        /// <summary>
        /// Shared data-access instance for the pass-through methods; several other methods create
        /// their own ShipmentTraficoDAL per call, and the static AsignarEstatusTrafico has to,
        /// since it cannot reach this field.
        /// </summary>
        private ShipmentTraficoDAL objShipmentDAL = new ShipmentTraficoDAL();

        public ShipmentTraficoBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Forwards to the shared DAL; the key that is checked comes from whatever fields the
        /// caller filled in objParam.
        /// </summary>
        public bool ExistsTrackingNumberByUniqueKey(ShipmentTrafico objParam)
        {
            return objShipmentDAL.ExistsTrackingNumberByUniqueKey(objParam);
        }
        /// <summary>
        /// Runs dbo.ST_SearchTrafico with the caller's parameter array as given, so the caller must
        /// build names and types correctly; any failure is rethrown.
        /// </summary>
        public DataSet GetInformationSearchTrafico(SqlParameter[] parameters)
        {
            try { return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_SearchTrafico", parameters); }
            catch (Exception ex) { throw ex; }
        }

        public ShipmentTrafico SelectShipmentByID(int Id) {
            return objShipmentDAL.SelectShipmentTraficoByID(Id);
        }

        public IList<ShipmentTrafico> SelectAllShipments() {
            return objShipmentDAL.SelectAllShipmentsTrafico();        
        }

        public IList<ShipmentTrafico> SelectTraficoByIdOfficeLocation(ShipmentTrafico obj)
        {
            return objShipmentDAL.SelectTraficoByIdOfficeLocation(obj);
        }
        /// <summary>
        /// Builds the next folio for an office and operation type. The filter object asks for an
        /// active pattern. Only if one exists is it loaded, its next sequence value taken, and that
        /// value formatted by the pattern's GenerateNumber. With no pattern configured it throws;
        /// if the pattern exists but loading returns null, the result is null.
        /// </summary>
        public string GetTraficoNumberPattern(int IdUbicacion, char TipoOp)
        {
            string Folio = null;
            TraficoNumberPatternBLL objBLL = new TraficoNumberPatternBLL(li);
            Objects.TraficoNumberPattern obj = new Objects.TraficoNumberPattern();
            obj.Active = true;
            obj.OperationType = TipoOp;
            obj.IdOfficeTrafico = IdUbicacion;

            if (objBLL.ExistTraficoNumberPattern(obj))
            {
                obj = objBLL.SelectObjTraficoNumberPattern(obj);
                if (obj != null)
                {
                    // Receives the loaded pattern, which the assignment above put in place of the
                    // filter object.
                    long val = objBLL.NextTraficoNumberPattern(obj);
                    Folio = obj.GenerateNumber(val);
                }
            }
            else {
                throw new Exception("No existe una configuración para autogenerar el folio");
            }
            return Folio;
        }


        /// <summary>
        /// Metodo para obtener los BL que tienen relacionado el RPE
        /// </summary>
        /// <param name="value">Id del BL a buscar</param>
        /// <param name="OperationType">Tipo de Operacion</param>
        /// <param name="IdOffice">Office</param>
        /// <param name="idCompany">Company</param>
        /// <returns></returns>
        public IList<ObjectWS> GetListShipmentRPortEntry(string value, char OperationType, int IdOffice, int idCompany)
        {
            // The search text, operation type, office and company reach the DAL packed in a
            // ShipmentTrafico that serves only as a parameter carrier.
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            ShipmentTrafico objparam = new ShipmentTrafico();

            objparam.IdCompany = idCompany;
            objparam.OperationType = OperationType;
            objparam.IdOfficeLocation = IdOffice;
            objparam.strSearch = value;

            try
            {
                return objDAL.GetListShipmentRPortEntry(objparam);
            }
            catch (Exception ex)
            {
                // Failures are wrapped with the connection, the login and the current request URL;
                // building that wrapper reads HttpContext.Current, so this path assumes it runs
                // within a web request.
                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Metodo para obtener los BL que no tienen relacionado el RPE
        /// </summary>
        /// <param name="value">Id del BL a buscar</param>
        /// <param name="OperationType">Tipo de Operacion</param>
        /// <param name="idCompany">Company</param>
        /// <returns></returns>
        public IList<ObjectWS> GetListShipmentWithoutPortEntry(string value, char OperationType, int idCompany)
        {
            // Same as the method above, but no office is set on the parameter object.
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            ShipmentTrafico objparam = new ShipmentTrafico();

            objparam.IdCompany = idCompany;
            objparam.OperationType = OperationType;
            objparam.strSearch = value;

            try
            {
                return objDAL.GetListShipmentWithoutPortEntry(objparam);
            }
            catch (Exception ex)
            {

                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Derives the search scope from the pedimento whose IdPrepedimento matches. The first row
        /// supplies the company, the customs broker and the operation type, and the current login
        /// is recorded as ReceivedBy. At least one pedimento must match, because indexing an empty
        /// list throws before the try block, so that error is not wrapped.
        /// </summary>
        public IList<ObjectWS> GetListShipmentByNumber(string value, int idPedimento)
        {
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            ShipmentTrafico objparam = new ShipmentTrafico();

            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            PedimentoFinder objFinderPedimento = new PedimentoFinder();
            objFinderPedimento.IdPrepedimento = idPedimento;
            IList<Pedimento> objListPedimento = objPedimentoDAL.Select(objFinderPedimento);

            objparam.IdCompany = objListPedimento[0].IdEntidadOperacion;
            // Only the exact text "Import" gives 'I'; any other value, including a different case
            // or null, gives 'O'.
            objparam.OperationType = objListPedimento[0].OperationType == "Import" ? 'I' : 'O';
            objparam.strSearch = value;
            objparam.IdCustomsBroker = objListPedimento[0].IdEntidadDespacho;
            objparam.ReceivedBy = li.Login;
            try
            {
                return objDAL.GetListShipmentByNumber(objparam);
            }
            catch (Exception ex)
            {

                throw new Exceptions.SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public DataSet GetInformationMerchandiseAuxiliar(SqlParameter[] parameters)
        {
            try { return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.GetInformationMerchandiseAuxiliar", parameters); }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Recalculates a shipment's status in the database and reacts only to a change. The status
        /// is read before and after dbo.ActualizaEstatusShipmentTrafico runs. The first read must
        /// come first, otherwise no change could be detected. Being static, the method cannot use
        /// the instance DAL field or the login.
        /// </summary>
        public static void AsignarEstatusTrafico(int IdShipmentTrafico)
        {
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            string EStatusBefore = objDAL.SelectStatusByIdShipmentTrafico(IdShipmentTrafico);

            // Actualizar Status
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int); parameters[0].Value = IdShipmentTrafico;
            // The procedure receives only the shipment id, so the new status is decided there;
            // this method never supplies one.
            DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ActualizaEstatusShipmentTrafico", parameters);

            //Comparar Status
            string EStatusAfter = objDAL.SelectStatusByIdShipmentTrafico(IdShipmentTrafico);
            // An unchanged status, or a new status without a matching case, creates no event
            // object.
            if (EStatusBefore != EStatusAfter)
            {
                // Each case constructs the event type for the new status, sets the shipment id and
                // disposes the object when the using block ends. Nothing else is called on it, so
                // any work it does must happen in its constructor, its property setter or Dispose.
                switch (EStatusAfter)
                {

                    case "1":
                        using (Events.ShipmentStatusPending objTraficoEvent = new Events.ShipmentStatusPending())
                        { 
                            objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        }
                        break;
                     case "2":

                        using(Events.ShipmentStatusInTransitPO objTraficoEvent = new Events.ShipmentStatusInTransitPO())
                        { 
                            objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        }
                        break;
                    case "3":

                        using (Events.ShipmentStatusInPOS objTraficoEvent = new Events.ShipmentStatusInPOS())
                        { 
                            objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        }
                        break;
                    case "4":

                        using(Events.ShipmentStatusInTransitPDA objTraficoEvent = new Events.ShipmentStatusInTransitPDA()) 
                        { 
                        objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        }
                        break;
                    case "5":
                        using (Events.ShipmentStatusInPDA objTraficoEvent = new Events.ShipmentStatusInPDA()) 
                        { 
                        objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        }
                        break;
                    case "6":

                        using (Events.ShipmentStatusInDispatchProcess objTraficoEvent = new Events.ShipmentStatusInDispatchProcess())
                        { 
                            objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        }
                        break;
                    // Status codes are compared as strings, and the two states after "6" are "7.a"
                    // and "7.b".
                    case "7.a":

                        using (Events.ShipmentStatusPartiallyDispatched objTraficoEvent = new Events.ShipmentStatusPartiallyDispatched())
                        { 
                            objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        }
                        break;
                    case "7.b":

                        // Without braces, the using statement governs only the single assignment
                        // below, which behaves like the braced cases.
                        using (Events.ShipmentStatusCompletelyDispatched objTraficoEvent = new Events.ShipmentStatusCompletelyDispatched())
                        
                            objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        
                        break;
                    case "8":

                        using (Events.ShipmentStatusShipmentsDelivered objTraficoEvent = new Events.ShipmentStatusShipmentsDelivered())
                        { 
                            objTraficoEvent.IdShipmentTrafico = IdShipmentTrafico;
                        }
                        break;
                    default:
                        break;
                }
                
            }

        }

        /// <summary>
        /// Selecciona La ultima fecha de pago de pedimento por detalle del trafico
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        /// <returns>Fecha de pago de pedimento de la hora de codigo </returns>
        public DateTime SelectFechaPagoPedimentoDetalleXTrafico(int IdShipmentTrafico)
        {
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            return objDAL.SelectFechaPagoPedimentoDetalleXTrafico(IdShipmentTrafico);
        }
        /// <summary>
        /// Selecciona La ultima fecha de pago de pedimento por remesa del trafico
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        /// <returns>Fecha de pago de pedimento de la hora de codigo </returns>
        public DateTime SelectFechaPagoPedimentoRemesaXTrafico(int IdShipmentTrafico)
        {
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            return objDAL.SelectFechaPagoPedimentoRemesaXTrafico(IdShipmentTrafico);
        }
        /// <summary>
        /// Selecciona La ultima fecha de modulacion por remesa del trafico
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        /// <returns>Fecha de modulacion de la remesa</returns>
        public DateTime? SelectFechaModulacionRemesaXTrafico(int IdShipmentTrafico)
        {
            // Unlike the two payment-date lookups above, this return type is nullable, so callers
            // must handle a null result.
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            return objDAL.SelectFechaModulacionRemesaXTrafico(IdShipmentTrafico);
        }
        /// <summary>
        /// Selecciona La ultima fecha del eDocument de factura del trafico
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        /// <returns>Fecha del eDocument de la factura</returns>
        public DateTime? SelectFechaeDocumentInvoiceXTrafico(int IdShipmentTrafico)
        {
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            return objDAL.SelectFechaeDocumentInvoiceXTrafico(IdShipmentTrafico);
        }
        /// <summary>
        /// Dashboard Filtro
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public DataSet SetFilterDashboard(SqlParameter[] arr)
        {
            // Runs SetFilterDashboard with the caller's parameters and rethrows any failure.
            try { return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "SetFilterDashboard", arr); }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Forwards the whole object; which of its fields get updated is decided by the DAL's
        /// ActualizarTraficoUrgente.
        /// </summary>
        public void ActualizarTraficoUrgente(ShipmentTrafico objShipmentTrafico)
        {
            ShipmentTraficoDAL objDAL = new ShipmentTraficoDAL();
            objDAL.ActualizarTraficoUrgente(objShipmentTrafico);
        }


        public DataSet BusquedaTramosTrafico(int IdShipmentTrafico)
        {
            // The shipment id is the only parameter sent to BusquedaTramosTrafico.
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int);
            parameters[0].Value = IdShipmentTrafico;
            try { return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "BusquedaTramosTrafico", parameters); }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns a list of nine image paths, one slot per stage, for a shipment at the given
        /// status; stages reached get an icon and the rest are empty strings.
        /// </summary>
        public List<string> StatusIconsTrafico( int IdShipmentTrafico,  string Status)
        {
            int i = 1;
            int param;
            // A numeric status is used as the number of stages to walk. "7.a" maps to 7 and "7.b"
            // to 9. Any other non-numeric text leaves param at 0, because TryParse sets it to 0 on
            // failure, and the result is nine empty strings.
            bool res = int.TryParse(Status,out param);
            if (!res)
            {
                if (Status.Equals("7.a"))
                {
                    param = 7;
                }
                else if (Status.Equals("7.b"))
                {
                    param = 9;
                }
            }

         

            List<string> IconsStatus = new List<string>();

         

            // Walks stages 1 to param in order. For example, status "3" gives the pending-pickup
            // icon, the transport icon from the PEPO record and its port-of-origin icon, then six
            // blanks from padding. Status "7.b" walks all nine stages, ending with the
            // final-destination image.
            while (i <= param)
            
            {

                if (i == 1)
                {
                    IconsStatus.Add("~/WEB/Images/SVG_Dashboard/icono_trafico_Pendiente_Recoleccion.svg");
                    i= i+1;
                }
                else if (i == 2)
                {                    
                    ShipmentTraficoPEPO objPEPO = new ShipmentTraficoPEPOBLL(li).SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);
                    // When no PEPO record exists nothing is added, not even a blank. Later icons
                    // then sit one slot earlier and padding fills the end.
                    if (objPEPO != null)
                        IconsStatus.Add( IconoTransporte(objPEPO.IdShipmentTransportType,param==i));
                    i = i + 1;
                }
                else if (i == 3)
                {
                    ShipmentTraficoPEPO objPEPO = new ShipmentTraficoPEPOBLL(li).SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);
                    if (objPEPO != null)
                        IconsStatus.Add(IconoTransportePOS(objPEPO.IdShipmentTransportType));
                    i = i + 1;
                }
                else if (i == 4)
                {
                    // Stage 4 uses the POPD record's transport type and, like stages 2 and 3, adds
                    // nothing when that record is missing.
                    ShipmentTraficoPOPD objPOPD = new ShipmentTraficoPOPDBLL(li).SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico);
                    if (objPOPD != null)
                        IconsStatus.Add(IconoTransporte(objPOPD.IdShipmentTransportType, param == i));
                    i = i + 1;
                }
                else if (i == 5)
                {
                    // Stages 5 and 6 show the same image.
                    IconsStatus.Add("~/WEB/Images/SVG_Dashboard/icono_trafico_Proceso_Aduana.svg");
                    i = i + 1;
                }
                else if (i == 6)
                {
                    IconsStatus.Add("~/WEB/Images/SVG_Dashboard/icono_trafico_Proceso_Aduana.svg");
                    i = i + 1;
                }
                else if (i == 7)
                {
                    // Stages 7 and 8 show a transport icon only when the PDADF lookup returns
                    // exactly one transport type. An empty list, several types or a null list
                    // leave an empty placeholder, so the slot still counts.
                    IList<int> IdShipmentTransportTypeList = new List<int>();
                    IdShipmentTransportTypeList = new ShipmentTraficoPDADFBLL(li).SelectTransportTypePDADFByIdShipment(IdShipmentTrafico);
                    if (IdShipmentTransportTypeList != null)
                    {
                        if (IdShipmentTransportTypeList.Count == 1)
                        {
                            IconsStatus.Add(IconoTransporte(IdShipmentTransportTypeList.First(),param == i));
                        }
                        else
                        {
                            IconsStatus.Add("");
                        }
                    }
                    else { IconsStatus.Add(""); } 
                    i = i + 1;
                }
                else if (i == 8)
                {
                    IList<int> IdShipmentTransportTypeList = new List<int>();
                    IdShipmentTransportTypeList = new ShipmentTraficoPDADFBLL(li).SelectTransportTypePDADFByIdShipment(IdShipmentTrafico);
                    if (IdShipmentTransportTypeList != null)
                    {
                        if (IdShipmentTransportTypeList.Count == 1)
                        {
                            IconsStatus.Add(IconoTransporte(IdShipmentTransportTypeList.First(), param == i));
                        }
                        else
                        {
                            IconsStatus.Add("");
                        }
                    }
                    else { IconsStatus.Add(""); }
                    i = i + 1;
                }
                else if (i == 9)
                {
                    IconsStatus.Add("~/WEB/Images/SVG_Dashboard/icono_trafico_Destino_Final.svg");
                    i = i + 1;
                }
            }
            // Estatus 8: se agrega el icono de destino final
            if (param == 8)
            {
                // Only eight stages were walked for status 8, so this makes the final-destination
                // image the ninth entry. "7.b" (param 9) got it from stage 9 instead, and "7.a"
                // (param 7) leaves slots 8 and 9 blank.
                IconsStatus.Add("~/WEB/Images/SVG_Dashboard/icono_trafico_Destino_Final.svg");
                i = i + 1;
            }
            //Llenar Resto de iconos faltantes vacios
            while (IconsStatus.Count < 9)
            {
                IconsStatus.Add("");
            }
            return IconsStatus;


        }

        /// <summary>
        /// Maps a transport type id to its image by reading the type's CODE with a parameterized
        /// query. A null or non-positive id skips the query, and an unrecognized code also yields
        /// an empty string, which StatusIconsTrafico adds as a blank slot.
        /// </summary>
        private string IconoTransporte(int? idShipmentTransportType, bool statusactivo)
        {
            if ((idShipmentTransportType != null) && (idShipmentTransportType > 0))
            {
                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter("@IdShipmentTransportType", SqlDbType.Int);
                parameters[0].Value = idShipmentTransportType;

                // ToString is applied directly to the scalar result, so the id must exist in
                // ST_ShipmentTransportType.
                string code = DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "select CODE from ST_ShipmentTransportType where IdShipmentTransportType = @IdShipmentTransportType", parameters).ToString();

                // Codes are compared exactly, so a code in another case or with trailing spaces
                // falls through to the empty result.
                if (code == "TER")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Terrestre.svg";
                }
                else if (code == "FER")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Ferroviario.svg";
                }
               else if (code == "MAR")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Maritimo.svg";
                }
                else if (code == "AER")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg";
                }
                else if (code == "POS")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Postal_Paqueteria.svg";
                }
                else if (code == "PEA")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Hand_Carrier.svg";
                }
            }
                return "";
         
        }

        /// <summary>
        /// Same lookup as IconoTransporte, but it returns port-of-origin images; only TER, MAR and
        /// AER have their own image, while FER, POS and PEA share one.
        /// </summary>
        private string IconoTransportePOS(int? idShipmentTransportType)
        {
            if ((idShipmentTransportType != null) && (idShipmentTransportType > 0))
            {
                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter("@IdShipmentTransportType", SqlDbType.Int);
                parameters[0].Value = idShipmentTransportType;

                string code = DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "select CODE from ST_ShipmentTransportType where IdShipmentTransportType = @IdShipmentTransportType", parameters).ToString();

                if (code == "TER")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Puerto_Origen_Salida_Terrestre.svg";
                }
                else if (code == "FER")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Puerto_Origen_Salida_Otros.svg";
                }
                else if (code == "MAR")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Puerto_Origen_Salida_Maritimo.svg";
                }
                else if (code == "AER")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Puerto_Origen_Salida_Aereo.svg";
                }
                else if (code == "POS")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Puerto_Origen_Salida_Otros.svg";
                }
                else if (code == "PEA")
                {
                    return "~/WEB/Images/SVG_Dashboard/icono_trafico_Puerto_Origen_Salida_Otros.svg";
                }
            }
            return "";

        }

        /// <summary>
        /// Lists each invoice linked to the shipment through ST_InvoiceXShipmentTrafico once. The
        /// inner join on ST_DetalleFactura drops invoices with no detail rows. DISTINCT collapses
        /// the repeats that one row per detail line and subdivision would otherwise create.
        /// </summary>
        public DataSet SelectFacturasByIdShipmentTrafico(int idShipmentTrafico)
        {
            string query = "SELECT DISTINCT F.IdFactura AS IdFactura,F.NumeroFactura AS NumeroFactura,F.Compra AS Compra" +
                            ",F.EmisorRazonSocial AS Proveedor" +
                            ",F.FechaFactura AS Fecha" +
                            " FROM ST_FACTURAS F" +
							" INNER JOIN ST_DetalleFactura DF ON DF.IdFactura = F.IdFactura" +
							" INNER JOIN ST_InvoiceXShipmentTrafico IXS ON IXS.IdInvoice = F.IdFactura" +
							" LEFT JOIN ST_InvoiceSubdivisionTrafico IST ON IST.IdInvoiceDetail = DF.IdDetalleFactura"+
							" LEFT JOIN ST_PortEntryDetail POED ON POED.IdPortEntryDetail = IST.IdPortEntryDetail"+
							" LEFT JOIN ST_PortEntry POE ON POE.IdPortEntry = POED.IdPortEntry"+
							" WHERE ixs.IdShipmentTrafico = @IdShipmentTrafico";

            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int);
            parameters[0].Value = idShipmentTrafico;

            // Any failure returns null instead of throwing, so callers must check for null as well
            // as for an empty table.
            try { return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, query, parameters); }
            catch (Exception ex) { return null; }
        }


        public DataSet GetInfoTramosTrafico(int IdShipmentTrafico, string cultura, string query)
        {
            // The culture and query strings go to ST_GetInfoTramosTrafico as VarChar values beside
            // the shipment id.
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@IDSHIPMENTTRAFICO", SqlDbType.Int);
            parameters[1] = new SqlParameter("@CULTURE", SqlDbType.VarChar);
            parameters[2] = new SqlParameter("@QUERY", SqlDbType.VarChar);
            parameters[0].Value = IdShipmentTrafico;
            parameters[1].Value = cultura;
            parameters[2].Value = query;


            try { return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GetInfoTramosTrafico", parameters); }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The remaining members forward straight to the shared DAL instance, with no added logic
        /// or error handling.
        /// </summary>
        public char SelectOperatioTypeByID(int Id)
        {
            return objShipmentDAL.SelectOperatioTypeByID(Id);
        }

        public string SelectStatusByIdShipmentTrafico(int Id)
        {
            return objShipmentDAL.SelectStatusByIdShipmentTrafico(Id);
        }

        public bool ExistTraficoByIdTrafico(int Id)
        {
            return objShipmentDAL.ExistTraficoByIdTrafico(Id);
        }
        /// <summary>
        /// Recupera estatus
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        /// <returns></returns>
        public string SelectStatusforShipmentTrafico(int IdShipmentTrafico)
        {
            return objShipmentDAL.SelectStatusforShipmentTrafico(IdShipmentTrafico);
        }
    }
}
