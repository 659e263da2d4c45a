/*
 * Serves the shipment-tracking dashboard as a web service whose methods run with session state and
 * can be called from browser script. Each method follows the same pattern: it takes the current
 * LoginInfo, picks the language from Session["culture"] (any value containing "en" gives en-US,
 * anything else es-MX), queries a BLL class and copies rows of the returned DataSet into a small
 * result object. Most methods return that object as a JSON string built with JsonConvert;
 * MapMarkers returns a list that the service framework serializes itself. The Tramo methods all
 * call GetInfoTramosTrafico and differ only in the segment code they pass and the table positions
 * and columns they read. EncabezadoTarjetaTrafico relies on the private GetEstatusTrafico to pick
 * one status icon and label for the card header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

using System.Collections;

using System.Web.Script.Services;


using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;
using System.Resources;
using SupplyTrack.WSGetCompaniesInformationByUser;
using System.Text;
using Newtonsoft.Json;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// ScriptService is what lets script callers reach these web methods; the methods that also
    /// carry ScriptMethod with ResponseFormat.Json answer script calls in JSON.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]

    public class Dashboard : System.Web.Services.WebService
    {

        /// <summary>
        /// Stores the given string in session under "FSDB", where later requests of the same
        /// session can read it; the value is not checked, and nothing is returned to the caller.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void setFS(string value)
        {
            Session["FSDB"] = value;
        }

        /// <summary>
        /// Operación web que regresa los datos necesarios para mostrar los marcadores del mapa
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<TraficoMap> MapMarkers(string idShipmentTrafico)
        {
            // Returns map markers for a comma-separated list of shipment ids. Real markers come
            // first, and the list always ends with one extra entry whose NumeroDFs and Nombre
            // report how many processed shipments had no location rows.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            List<TraficoMap> Result = new List<TraficoMap>();
            string that_language = "es-MX";
            // A missing "culture" session entry makes ToString throw here, so the session must
            // already hold a culture before any of these methods is called; "en-GB" or "en-US"
            // both select en-US, while "es-MX" or any other value keeps es-MX.
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);
            // Assigned before any BLL object is created from log, so every BLL built below
            // receives the chosen language code along with the login.
            log.Culture = that_language;

            List<int> ListIDs = new List<int>();
            string[] str = idShipmentTrafico.Split(',');
            // Each piece goes through Convert.ToInt32, so "12,15" gives [12, 15]; an empty piece,
            // such as one left by a trailing comma, or a non-numeric piece throws FormatException
            // and the whole call fails.
            ListIDs = str.Select(str_ => Convert.ToInt32(str_)).ToList();

            int NumItemsMap = 0;
            int NumNoMostradas = 0;
            // Caps the number of shipments processed at the "NumItemsMap" setting: with the
            // setting at 50 and 3 ids, all 3 are processed; with the setting at 2 and 3 ids, only
            // the first 2 are, and the third is neither drawn nor counted among those not shown.
            NumItemsMap = new AppSettingsBLL(log).GetValueInt("NumItemsMap") > ListIDs.Count ? ListIDs.Count : new AppSettingsBLL(log).GetValueInt("NumItemsMap");

            for (int i = 0; i < NumItemsMap; i++)
            {
                // One DataSet per shipment id; each of its tables is handled on its own, so a
                // single shipment can contribute markers from several tables.
                DataSet ds = new OriginDestinationBLL(log).ObtenerUbicacionesMapa(ListIDs.ElementAt(i));

                // Stays true only when every table in this shipment's DataSet is empty, which is
                // what counts the shipment as not shown.
                bool isEmpty = true;

                foreach (DataTable dt in ds.Tables)
                {
                    if (dt.Rows.Count > 0)
                    {
                        isEmpty = false;
                        // Only the first row of each non-empty table becomes a marker, except in
                        // the stage 4 case handled below.
                        TraficoMap t = new TraficoMap();
                        t.IdTrafico = Convert.ToInt32(dt.Rows[0]["IdTrafico"]);
                        t.IdDestino = Convert.ToInt32(dt.Rows[0]["IdDestino"]);
                        t.Nombre = dt.Rows[0]["Nombre"].ToString();
                        t.Latitude = dt.Rows[0]["Latitude"].ToString();
                        t.Longitude = dt.Rows[0]["Longitude"].ToString();
                        t.ciudad = dt.Rows[0]["ciudad"].ToString();
                        t.estado = dt.Rows[0]["estado"].ToString();
                        t.pais = dt.Rows[0]["pais"].ToString();
                        t.etapa = Convert.ToInt32(dt.Rows[0]["etapa"]);
                        // A DBNull value turns into an empty string, so a missing transport type
                        // becomes 0 instead of making Convert.ToInt32 throw.
                        t.TipoTransporte = !string.IsNullOrEmpty(dt.Rows[0]["TipoTransporte"].ToString()) ? Convert.ToInt32(dt.Rows[0]["TipoTransporte"]) : 0;
                        // A boolean column prints as "True" or "False", so only a true value sets
                        // IsUrgent; DBNull prints as an empty string and gives false.
                        t.IsUrgent = dt.Rows[0]["IsUrgent"].ToString() == "True" ? true : false;
                        // Stage 4 with several rows: the first row's marker gets MultipleDF and
                        // NumeroDFs equal to the row count, then each remaining row becomes its
                        // own marker with MultipleDF set. For example, 3 rows give 3 markers, the
                        // first carrying NumeroDFs 3.
                        if (t.etapa == 4)
                        {
                            if (dt.Rows.Count > 1)
                            {
                                t.MultipleDF = true;
                                t.NumeroDFs = dt.Rows.Count;
                                Result.Add(t);
                                // Starts at 1 because row 0 has already been added as t; these
                                // extra markers keep NumeroDFs at its default value.
                                for (int j = 1; j < t.NumeroDFs; j++)
                                {
                                    TraficoMap NewT = new TraficoMap();
                                    NewT.IdTrafico = Convert.ToInt32(dt.Rows[j]["IdTrafico"]);
                                    NewT.IdDestino = Convert.ToInt32(dt.Rows[j]["IdDestino"]);
                                    NewT.Nombre = dt.Rows[j]["Nombre"].ToString();
                                    NewT.Latitude = dt.Rows[j]["Latitude"].ToString();
                                    NewT.Longitude = dt.Rows[j]["Longitude"].ToString();
                                    NewT.ciudad = dt.Rows[j]["ciudad"].ToString();
                                    NewT.estado = dt.Rows[j]["estado"].ToString();
                                    NewT.pais = dt.Rows[j]["pais"].ToString();
                                    NewT.etapa = Convert.ToInt32(dt.Rows[j]["etapa"]);
                                    NewT.TipoTransporte = !string.IsNullOrEmpty(dt.Rows[j]["TipoTransporte"].ToString()) ? Convert.ToInt32(dt.Rows[j]["TipoTransporte"]) : 0;
                                    NewT.IsUrgent = dt.Rows[j]["IsUrgent"].ToString() == "True" ? true : false;
                                     NewT.MultipleDF = true;
                                    Result.Add(NewT);
                                }
                            }
                            else
                            {
                                Result.Add(t);
                            }
                        }
                        else
                        {
                            Result.Add(t);
                        }
                    }
                    
                }
                // Counted once per shipment, not once per empty table.
                if (isEmpty)
                {
                    NumNoMostradas++;
                }
            }
            // Appended after all real markers, so it is always the last element: NumeroDFs holds
            // the count of shipments without locations, and Nombre holds the TraficNotShow format
            // filled with that count as its single argument.
            TraficoMap NoMostradas = new TraficoMap();
            NoMostradas.NumeroDFs = NumNoMostradas;
            // Sets the static Culture of the resources class, so the TraficNotShow property read
            // on the next line comes back in the session language instead of the thread's default.
            Resources.SupplyTrack.Culture = DynamicCulture;
            NoMostradas.Nombre = string.Format(Resources.SupplyTrack.TraficNotShow, NumNoMostradas);
            Result.Add(NoMostradas);
            return Result;
        }

        [WebMethod(EnableSession = true)]
        public void SaveLatLng(string idDestino, string Latitud, string Longitud)
        {
            // Updates a destination's coordinates only when idDestino parses as an integer greater
            // than 0 and both coordinate strings are non-empty; any other input does nothing and
            // returns normally.
            int id = -1;
            if (int.TryParse(idDestino, out id))
            {
                if (id > 0)
                {
                    // Any exception raised while getting the login info, building the BLL or
                    // saving is caught and discarded, so the caller always receives an empty reply
                    // and cannot tell whether the save took place.
                    try
                    {
                        if (!string.IsNullOrEmpty(Latitud) && !string.IsNullOrEmpty(Longitud))
                        {
                            LoginInfo log = LoginInfo.CurrentLoginInfo;
                            OriginDestination OD= new OriginDestination();

                            OriginDestinationBLL odBLL = new OriginDestinationBLL(log);
                            OD.IdDestino = id;
                            // The coordinates are passed on as the strings received; no numeric
                            // parsing or range check happens here.
                            OD.Latitude = Latitud;
                            OD.Longitude = Longitud;
                            odBLL.SaveLatLng(OD);
                        }
                    }catch(Exception)
                    {
                    }
                }
            }
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string EncabezadoTarjetaTrafico(string idShipmentTrafico)
        {
            // Builds the shipment card header as a JSON EncabezadoTarjeta. It holds the tracking
            // number, onclick script strings for the buttons, "1"/"0" flags for hidden fields, the
            // status icon and label, the ETA label and labels showing whether orders and invoices
            // exist. A non-numeric id throws from Convert.ToInt32.
            LoginInfo log = LoginInfo.CurrentLoginInfo;

            int id = Convert.ToInt32(idShipmentTrafico);
            string that_language = "es-MX";
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);
            // Both lookups use the same id; when no shipment is found, the fields taken from
            // TraficoGet stay unset, but the ETA block below still runs on the PO record.
            Objects.ShipmentTrafico TraficoGet = new ShipmentTraficoBLL(log).SelectShipmentByID(id);
            ShipmentTraficoPOPD NumeroPO = new ShipmentTraficoPOPDBLL(log).SelectShipmentTraficoPOPDByIdShipmentTrafico(id);
            List<EncabezadoTarjeta> resultado = new List<EncabezadoTarjeta>();
            EncabezadoTarjeta e = new EncabezadoTarjeta();

            if (TraficoGet != null)
            {

                e.TrackingNumber = TraficoGet.TrackingNumber;


                // The message button reopens the dashboard page in the same window, passing the
                // shipment id and Msg=1 in the query string.
                e.BtnMsgClick = "window.open('" + ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_Dashboard.aspx?Id=" + TraficoGet.IdShipmentTrafico + "&Msg=1','_self');"; 

                // The urgent button's script always passes AbrirDlgUrgente the id, the urgent
                // flag, the clicked element and the notification flag. The four IsUrgent and
                // SendNotification combinations therefore give (id,1,this,1), (id,1,this,0),
                // (id,0,this,1) and (id,0,this,0). Urgent shipments also get the active icon and
                // HdnIsUrgent "1".
                if (TraficoGet.IsUrgent)
                {
                    if (TraficoGet.SendNotification)
                    {
                        e.BtnUrgentClick = "AbrirDlgUrgente(" + id + ",1,this,1);return false;";
                    }
                    else
                    {
                        e.BtnUrgentClick = "AbrirDlgUrgente(" + id + ",1,this,0);return false;";
                    }

                    e.HdnIsUrgent = "1";
                    e.ImgBtnUrgentUrl = "../../WEB/Images/icono - urgente.png";

                }
                else
                {
                    if (TraficoGet.SendNotification)
                    {
                        e.BtnUrgentClick = "AbrirDlgUrgente(" + id + ",0,this,1);return false;";
                    }
                    else
                    {
                        e.BtnUrgentClick = "AbrirDlgUrgente(" + id + ",0,this,0);return false;";
                    }
                    e.HdnIsUrgent = "0";
                    e.ImgBtnUrgentUrl = "../../WEB/Images/icono - urgente-inactivo.png";
                }

                // Mirrors SendNotification as "1" or "0" so the page can read the flag from a
                // hidden field.
                if (TraficoGet.SendNotification)
                {
                    e.HdnSendNotification = "1";
                }
                else
                {
                    e.HdnSendNotification = "0";
                }
                // The shipment button is built in two ways, chosen by the "Desarrollo" session
                // entry. In that branch, a shipment of another company sends the window to the
                // sign-in page with the company id and session login values. In the other branch,
                // the target comes from the user's company list returned by an external service.
                if (Session["Desarrollo"] == "true")
                {
                    EntidadBLL entBLL = new EntidadBLL(new LoginInfo());
                    EntidadFinder entF = new EntidadFinder();
                    IList<Entidad> ListEnt = new List<Entidad>();
                    List<Entidad> ListComAux = new List<Entidad>();

                    entF.Tipo = 'C';
                    ListEnt = entBLL.SelectAllEntitiesByType(entF);

                    string pass = Session["Pass"].ToString();
                    string login = Session["login"].ToString();


                    // For a shipment of another company, the script shows the localized
                    // DashboardChangeCompany alert, opens the shipment page with IdCompany in a
                    // new tab and then moves the current window to the sign-in URL. For the
                    // logged-in company it only opens the shipment page.
                    if (LoginInfo.CurrentLoginInfo.IdCompany != TraficoGet.IdCompany)
                    {
                        
                        string url = ApplicationSettings.SiteAddress + "/WEB/Public/SignIn.aspx?auto=true&company=" + TraficoGet.IdCompany + "&hash=" + pass + "&login=" + login;
                        
                        e.BtnTraficoClick = "alert('" + Resources.SupplyTrack.ResourceManager.GetString("DashboardChangeCompany", DynamicCulture) + "'), window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + TraficoGet.IdShipmentTrafico.ToString() + "&IdCompany=" + TraficoGet.IdCompany + "','_blank'); window.location.href='" + url + "';";
                    }
                    else
                    {
                        e.BtnTraficoClick = "window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + TraficoGet.IdShipmentTrafico.ToString() + "','_blank'); return false;";
                    }
                }
                else
                {

                    // A shipment of the logged-in company only needs the shipment page in a new
                    // tab; any other company goes through the company-service lookup below.
                    if (LoginInfo.CurrentLoginInfo.IdCompany == TraficoGet.IdCompany)
                    {
                        e.BtnTraficoClick = "window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + TraficoGet.IdShipmentTrafico.ToString() + "','_blank'); return false;";
                    }
                    else
                    {
                        // The client is created before the try block so that the finally block
                        // disposes it whether the lookup succeeds or throws.
                        WSGetCompaniesInformationByUser.GetCompaniesInformationByUserSoapClient ws = WebServiceTool.GetCompanies();
                        try
                        {
                            string iden = Session["IdEntidad"].ToString();
                            string login = Session["Login"].ToString();
                            UserBLL usBLL = new UserBLL(log);
                            User us = new User();
                            us.Login = login;
                            // The user record is looked up by login so that its Email can be sent
                            // to the company service, which lists companies by email.
                            User bdUser = usBLL.SelectUserLoginEmail(us);
                            IList<Company> CompaniasWeb = new List<Company>();

                            CompaniasWeb = ws.ST_GetCompaniesInformationByUser(bdUser.Email);
                            EntidadBLL entBLL = new EntidadBLL(log);
                            Company com = new Company();
                            IList<Company> listcom = new List<Company>();

                            // Keeps only companies that have a positive id and also exist locally
                            // according to ExistsCompanyById; companies with id 0 or below are
                            // skipped without a database check.
                            foreach (Company o in CompaniasWeb)
                            {
                                com = o;
                                int i = com.IdCompany;
                                if (i > 0)
                                {
                                    if (entBLL.ExistsCompanyById(i))
                                    {
                                        listcom.Add(com);
                                    }
                                }
                            }
                            if (listcom.Count > 0)
                            {
                                // When a kept company matches the shipment's company, the script
                                // shows the alert, opens the shipment in a new tab and redirects
                                // to that company's URL. With no match, BtnTraficoClick stays
                                // unset and is serialized as null.
                                foreach (Company o in listcom)
                                {
                                    com = o;
                                    if (TraficoGet.IdCompany == com.IdCompany)
                                    {
                                        e.BtnTraficoClick = "alert('" + Resources.SupplyTrack.ResourceManager.GetString("DashboardChangeCompany", DynamicCulture) + "'), window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + TraficoGet.IdShipmentTrafico.ToString() + "&IdCompany=" + TraficoGet.IdCompany + "','_blank'); window.location.href='" + com.URL + "';";
                                    }
                                }
                            }

                        }
                        finally
                        {
                            if (ws != null) ((IDisposable)ws).Dispose();
                        }
                    }
                }

                // GetEstatusTrafico returns either the icon and the status code or an empty list,
                // so the count check leaves imgEstatus and lblEstatus unset when the status is
                // unknown.
                List<string> estatus = this.GetEstatusTrafico(TraficoGet.IdShipmentTrafico, TraficoGet.Status);
                if (estatus.Count == 2)
                {
                    e.imgEstatus = estatus[0];
                    e.lblEstatus = estatus[1];
                }
                 
            }
            // The ETA comes from the shipment's PO/PD record. es-MX prints it day first, and every
            // other language month first, both after the "ETA: " prefix; a record with a null ETA
            // gives an empty label, and a missing record leaves lblETA unset.
            if (NumeroPO !=null)
            {
                if (NumeroPO.ETA != null)
                {
                    DateTime ETA = Convert.ToDateTime(NumeroPO.ETA);
                    string fecha = "ETA: " + ETA.ToShortDateString();
                    if (that_language == "es-MX")
                    {
                        e.lblETA = "ETA: " + ETA.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        e.lblETA = "ETA: " + ETA.ToString("MM/dd/yyyy");
                    }
                    


                }
                else
                {
                    e.lblETA = "";
                }
            }


            // lblPOValue becomes "PO", and POTipo takes the shipment's operation type, when the
            // first table has at least one order row. It is empty when that table has no rows or
            // the DataSet is null.
            DataSet ds = new OrderXInvoiceXTraficoBLL(log).SelectOrderByIdShipmentTraficoOrderNumber(id);
            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count == 0)
                {
                    e.lblPOValue = "";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count >= 1)
                    {
                        e.POTipo = TraficoGet.OperationType;
                        e.lblPOValue = "PO";
                    }
                }
            }
            else
            {
                e.lblPOValue = "";
            }


            // lblFacturas holds the localized SeeInvoices text when the first table has invoice
            // rows, and an empty string when it has none or the DataSet is null.
            DataSet FS = new ShipmentTraficoBLL(log).SelectFacturasByIdShipmentTrafico(TraficoGet.IdShipmentTrafico);
            if (FS != null)
            {
                if (FS.Tables[0].Rows.Count == 0)
                {
                    e.lblFacturas = string.Empty;

                }
                else
                {

                    if (FS.Tables[0].Rows.Count >= 1)
                    {

                        e.lblFacturas = Resources.SupplyTrack.SeeInvoices;
                    }
                }
            }
            else
            {
                e.lblFacturas = "";
            }

            // Fields never assigned, such as the button scripts of an unknown shipment, are
            // written as null by the default Newtonsoft settings.
            return JsonConvert.SerializeObject(e);
        }

        [WebMethod(EnableSession = true)]
        public string LlenarImagenesBarraTarjeta(string idShipmentTrafico)
        {
            // Returns the shipment status as a whole-number string for the card's image bar.
            // Numeric statuses pass through unchanged, "7.a" becomes "7" and "7.b" becomes "9".
            // Any other non-numeric status becomes "0", because TryParse sets i to 0 when it
            // fails, and a missing shipment gives "".
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            int id = Convert.ToInt32(idShipmentTrafico);
            Objects.ShipmentTrafico Trafico = new ShipmentTraficoBLL(log).SelectShipmentByID(id);

            if (Trafico != null)
            {
                int i = 0;
                bool isInt = Int32.TryParse(Trafico.Status, out i);
                if (!isInt)
                {
                    if (Trafico.Status.Equals("7.a"))
                        i = 7;
                    else if (Trafico.Status.Equals("7.b"))
                        i = 9;
                }

                return (i.ToString());
            }
            else
            {
                return "";
            }
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string IconosTarjeta(string idShipmentTrafico)
        {
            // Builds the card's status icons as JSON. Each slot takes an image path from
            // StatusIconsTrafico and a style of "initial" when that path is non-empty; otherwise
            // it gets "none" and an empty image.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            List<IconosTarjeta> IconosResult = new List<IconosTarjeta>();
            IconosTarjeta i1 = new IconosTarjeta();
            int id = Convert.ToInt32(idShipmentTrafico);
            Objects.ShipmentTrafico TraficoGet = new ShipmentTraficoBLL(log).SelectShipmentByID(id);

            List<string> l = new ShipmentTraficoBLL(log).StatusIconsTrafico(TraficoGet.IdShipmentTrafico, TraficoGet.Status);

            // Only a list of exactly 9 entries is read; a list of any other length returns an
            // IconosTarjeta with no field set.
            if(l.Count == 9)
            {

                // Slots 1 to 4 read l[0] to l[3] one to one.
                if (!string.IsNullOrEmpty(l[0]))
                {
                    
                    i1.ImgEstatus1 = l[0];
                    i1.StyleEstatus1 = "initial";

                }
                else
                {
                    i1.StyleEstatus1 = "none";
                    i1.ImgEstatus1 = string.Empty;
                }

                if (!string.IsNullOrEmpty(l[1]))
                {
                    i1.ImgEstatus2 = l[1];
                    i1.StyleEstatus2 = "initial";

                }
                else
                {
                    i1.StyleEstatus2 = "none";
                    i1.ImgEstatus2 = string.Empty;
                }

                if (!string.IsNullOrEmpty(l[2]))
                {
                    i1.ImgEstatus3 = l[2];
                    i1.StyleEstatus3 = "initial";

                }else
                {
                    i1.StyleEstatus3 = "none";
                    i1.ImgEstatus3 = string.Empty;
                }


                if (!string.IsNullOrEmpty(l[3]))
                {
                    i1.ImgEstatus4 = l[3];
                    i1.StyleEstatus4 = "initial";

                }
                else
                {
                    i1.StyleEstatus4 = "none";
                    i1.ImgEstatus4 = string.Empty;
                }

                // Slot 5 prefers l[5] over l[4]. With l[4] "a" and l[5] "", it shows "a"; with
                // l[5] "b", it shows "b" whatever l[4] holds; with both empty, the slot is hidden.
                if (!(string.IsNullOrEmpty(l[4])) && (string.IsNullOrEmpty(l[5])))
                {
                    i1.ImgEstatus5 = l[4];
                    i1.StyleEstatus5 = "initial";

                }
                else if(!string.IsNullOrEmpty(l[5]))
                {
                    i1.ImgEstatus5 = l[5];
                    i1.StyleEstatus5 = "initial";
                }
                else if (string.IsNullOrEmpty(l[5]) && string.IsNullOrEmpty(l[4]))
                {
                    i1.StyleEstatus5 = "none";
                    i1.ImgEstatus5 = string.Empty;
                }

                

                // Slot 6 reads l[6] with the same show-or-hide rule as slots 1 to 4.
                if (!string.IsNullOrEmpty(l[6]))
                {
                    i1.ImgEstatus6 = l[6];
                    i1.StyleEstatus6 = "initial";
                }
                else
                {
                    i1.StyleEstatus6 = "none";
                    i1.ImgEstatus6 = string.Empty;
                }

                if (!string.IsNullOrEmpty(l[7]))
                {
                    i1.ImgEstatus7 = l[7];
                    i1.StyleEstatus7 = "initial";
                }
                else
                {
                    i1.ImgEstatus7 = string.Empty;
                }
                if (!string.IsNullOrEmpty(l[8]))
                {
                    i1.ImgEstatus7 = l[8];
                    i1.StyleEstatus7 = "initial";
                }
                else
                {
                    i1.ImgEstatus7 = string.Empty;
                }
            }

            return JsonConvert.SerializeObject(i1);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TramoPE(int idShipmentTrafico)

        {
            // Fills the PE segment from GetInfoTramosTrafico called with code "PE". The shipper
            // entity depends on tables 0 and 4, the ship-from on table 1 and the geographic
            // location on table 2. A null DataSet returns a TramoPE with nothing set.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            string that_language = "es-MX";
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            DataSet ds = new ShipmentTraficoBLL(log).GetInfoTramosTrafico(idShipmentTrafico, that_language,"PE");
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);

            TramoPE TramoPE = new TramoPE();

            if (ds != null)
            {
                // The row count of table 0 decides the entity: one row takes ShipmentOf from the
                // first row of table 4, several rows give the localized "Various", and no rows
                // give an empty string.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    if (!string.IsNullOrEmpty(ds.Tables[4].Rows[0]["ShipmentOf"].ToString()))
                    {
                        TramoPE.Entidad = ds.Tables[4].Rows[0]["ShipmentOf"].ToString();
                    }
                    else
                    {
                        TramoPE.Entidad = string.Empty;
                    }

                }
                else if (ds.Tables[0].Rows.Count > 1)
                {
                    TramoPE.Entidad = Resources.SupplyTrack.ResourceManager.GetString("Various", DynamicCulture);
                }
                else
                {
                    TramoPE.Entidad = string.Empty;
                }
                // When the DataSet gave no entity, the shipper reference linked through the
                // shipment's PEPO record supplies ShipmentOf. This happens only for a positive id
                // with an existing PEPO record whose IdShipperReferences has a value; otherwise
                // Entidad stays empty.
                if (TramoPE.Entidad == "")
                {
                    ShipmentTraficoPEPOBLL sPopBLL = new ShipmentTraficoPEPOBLL(log);
                    ShipmentTraficoPEPO sPop = new ShipmentTraficoPEPO();
                    if (idShipmentTrafico > 0)
                    {
                        if (sPopBLL.ExistsShipmentTraficoPEPOByIdShipmentTrafico(idShipmentTrafico))
                        {
                            sPop = sPopBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(idShipmentTrafico);
                            if (sPop.IdShipperReferences.HasValue)
                            {
                                ShipperReferenceBLL shrBLL = new ShipperReferenceBLL(log);
                                ShipperReference shr = shrBLL.SelectShipmentOfById(sPop.IdShipperReferences.Value);
                                TramoPE.Entidad = shr.ShipmentOf;
                            }
                        }
                    }
                }
                // ShipFrom follows the same count rule as the entity, except that a single row
                // with an empty ShipFrom leaves the field unset instead of setting it to an empty
                // string.
                if (ds.Tables[1].Rows.Count == 1)
                {
                    if (!string.IsNullOrEmpty(ds.Tables[1].Rows[0]["ShipFrom"].ToString()))
                    {
                        TramoPE.ShipFrom = ds.Tables[1].Rows[0]["ShipFrom"].ToString();

                    }
                }
                else if (ds.Tables[1].Rows.Count > 1)
                {
                    TramoPE.ShipFrom = Resources.SupplyTrack.ResourceManager.GetString("Various", DynamicCulture);
                }
                else
                {
                    TramoPE.ShipFrom = string.Empty;
                }
                // Only the first row of table 2 is used for UbiGeo; when that table is empty,
                // UbiGeo stays unset.
                if (ds.Tables[2].Rows.Count > 0)
                {
                    TramoPE.UbiGeo = ds.Tables[2].Rows[0]["UbicacionGeo"].ToString();
                }

                

            }
            return JsonConvert.SerializeObject(TramoPE);

        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TramoPEPOS(int idShipmentTrafico)
        {
            // Fills the PEPOS segment using code "PEPOS". The entity, guide numbers and shipping
            // date come from the first row of table 0, and the equipment comes from table 1.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            string that_language = "es-MX";
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            DataSet ds = new ShipmentTraficoBLL(log).GetInfoTramosTrafico(idShipmentTrafico, that_language, "PEPOS");
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);
            string releaseEquipment = Resources.SupplyTrack.ResourceManager.GetString("Release", DynamicCulture);
            TramoPEPOS TramoPEPOS = new TramoPEPOS();

            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    TramoPEPOS.Entidad = ds.Tables[0].Rows[0]["PEPOSENTIDAD"].ToString();
                    // The guide text joins the master and house guides with " / " when both exist,
                    // so "A1" and "H2" give "A1 / H2". With only one of them, Guia is that value
                    // alone; with neither, Guia stays unset.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["GUIA"].ToString()))
                    {
                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["GUIAHOUSE"].ToString()))
                        {
                            TramoPEPOS.Guia = ds.Tables[0].Rows[0]["GUIA"].ToString() + " / " + ds.Tables[0].Rows[0]["GUIAHOUSE"].ToString();
                        }else
                            TramoPEPOS.Guia = ds.Tables[0].Rows[0]["GUIA"].ToString();
                    }else if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["GUIAHOUSE"].ToString()))
                    {
                        TramoPEPOS.Guia = ds.Tables[0].Rows[0]["GUIAHOUSE"].ToString();
                    }
                    string posfecha = string.Empty;
                    // The date is parsed back from its string form and printed day first for es-MX
                    // and month first otherwise, followed by the time in 24-hour format.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["FECHAEMBARQUE"].ToString()))
                    {
                        DateTime fecha = Convert.ToDateTime(ds.Tables[0].Rows[0]["FECHAEMBARQUE"].ToString());
                        posfecha = fecha.ToShortDateString() + " " + fecha.ToString("HH:mm");
                        if(that_language == "es-MX")
                        {
                            TramoPEPOS.Embarque = fecha.ToString("dd/MM/yyyy HH:mm");
                        }
                        else
                        {
                            TramoPEPOS.Embarque = fecha.ToString("MM/dd/yyyy HH:mm");
                        }
                       
                    }

                    
                }
                // One equipment row gives its number and sets DlgEquipos to false. Several rows
                // leave Equipos empty and set DlgEquipos to true. With no rows, both fields stay
                // unset.
                if (ds.Tables[1].Rows.Count == 1)
                {
                    TramoPEPOS.Equipos = !string.IsNullOrEmpty(ds.Tables[1].Rows[0]["EquipmentNumberPEPOS"].ToString()) ? ds.Tables[1].Rows[0]["EquipmentNumberPEPOS"].ToString() : "";
                    TramoPEPOS.DlgEquipos = false;
                }
                else if (ds.Tables[1].Rows.Count > 1)
                {
                    TramoPEPOS.Equipos = string.Empty;
                    TramoPEPOS.DlgEquipos = true;
                }
            }
            return JsonConvert.SerializeObject(TramoPEPOS);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TramoPOS(int idShipmentTrafico)
        {
            // Fills the POS segment using code "POS"; only UbiGeoPOS from the first row of table 0
            // is read.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            string that_language = "es-MX";
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            DataSet ds = new ShipmentTraficoBLL(log).GetInfoTramosTrafico(idShipmentTrafico, that_language, "POS");
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);
            TramoPOS TramoPOS = new TramoPOS();

            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    TramoPOS.UbiGeo = ds.Tables[0].Rows[0]["UbiGeoPOS"].ToString();
                }
            }
            return JsonConvert.SerializeObject(TramoPOS);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TramoPOSPDA(int idShipmentTrafico)
        {
            // Fills the POSPDA segment using code "POSPDA": the carrier line and one date come
            // from the first row of table 0, and the equipment comes from table 1.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            string that_language = "es-MX";
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            DataSet ds = new ShipmentTraficoBLL(log).GetInfoTramosTrafico(idShipmentTrafico, that_language, "POSPDA");
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);
            string releaseEquipment = Resources.SupplyTrack.ResourceManager.GetString("Release", DynamicCulture);
            TramoPOSPDA TramoPOSPDA = new TramoPOSPDA();

            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    TramoPOSPDA.Entidad = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["LINEATRASPORTE"].ToString()) ? ds.Tables[0].Rows[0]["LINEATRASPORTE"].ToString() : "";
                    // An arrival date fills Arribo, and only when it is empty does the ETA column
                    // fill ETA, so at most one of the two fields is set.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["FECHAARRIBO"].ToString()))
                    {
                        DateTime fecha = Convert.ToDateTime(ds.Tables[0].Rows[0]["FECHAARRIBO"].ToString());
                        string posfecha = fecha.ToShortDateString() + " " + fecha.ToString("HH:mm");
                        if (that_language == "es-MX")
                        {
                            TramoPOSPDA.Arribo = fecha.ToString("dd/MM/yyyy HH:mm");
                        }
                        else
                        {
                            TramoPOSPDA.Arribo = fecha.ToString("MM/dd/yyyy HH:mm");
                        }
                    }
                    else if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["ETA"].ToString()))
                    {
                        DateTime fecha = Convert.ToDateTime(ds.Tables[0].Rows[0]["ETA"].ToString());
                        string posfecha = fecha.ToShortDateString() + " " + fecha.ToString("HH:mm");
                        if (that_language == "es-MX")
                        {
                            TramoPOSPDA.ETA = fecha.ToString("dd/MM/yyyy HH:mm");
                        }
                        else
                        {
                            TramoPOSPDA.ETA = fecha.ToString("MM/dd/yyyy HH:mm");
                        }
                    }
                }
                // The equipment follows the same one-row versus several-rows rule as TramoPEPOS,
                // using the EquipmentNumberPOSPDA column.
                if (ds.Tables[1].Rows.Count == 1)
                {
                    TramoPOSPDA.Equipos = !string.IsNullOrEmpty(ds.Tables[1].Rows[0]["EquipmentNumberPOSPDA"].ToString()) ? ds.Tables[1].Rows[0]["EquipmentNumberPOSPDA"].ToString() : "";
                    TramoPOSPDA.DlgEquipos = false;
                }
                else if (ds.Tables[1].Rows.Count > 1)
                {
                    TramoPOSPDA.Equipos = string.Empty;
                    TramoPOSPDA.DlgEquipos = true;
                }
            }
            return JsonConvert.SerializeObject(TramoPOSPDA);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TramoPDA(int idShipmentTrafico)
        {
            // Fills the PDA segment using code "PDA". Table 0 gives the entity, both locations and
            // the DFI date, table 1 the pedimento, and tables 2 and 3 the dated events, of which
            // only the earliest is returned.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            string that_language = "es-MX";
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            DataSet ds = new ShipmentTraficoBLL(log).GetInfoTramosTrafico(idShipmentTrafico, that_language, "PDA");
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);
            string ReleaseEquipment = Resources.SupplyTrack.ResourceManager.GetString("Release", DynamicCulture);
            TramoPDA TramoPDA = new TramoPDA();

            if (ds != null)
            {
                // Empty columns become "" rather than being left null, so these three fields are
                // always strings whenever table 0 has a row.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    TramoPDA.Entidad = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["PDAENTIDAD"].ToString()) ? ds.Tables[0].Rows[0]["PDAENTIDAD"].ToString() : "";
                    TramoPDA.UbiGeo = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["UbiGeo"].ToString()) ? ds.Tables[0].Rows[0]["UbiGeo"].ToString() : "";
                    TramoPDA.UbiGeoPDA = !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["UbiGeoPDA"].ToString()) ? ds.Tables[0].Rows[0]["UbiGeoPDA"].ToString() : "";

                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["FECHADFI"].ToString()))
                    {
                        DateTime fecha = Convert.ToDateTime(ds.Tables[0].Rows[0]["FECHADFI"].ToString());
                        string posfecha = fecha.ToShortDateString() + " " + fecha.ToString("HH:mm");
                        if (that_language == "es-MX")
                        {
                            TramoPDA.DFI = fecha.ToString("dd/MM/yyyy HH:mm");
                        }
                        else
                        {
                            TramoPDA.DFI = fecha.ToString("MM/dd/yyyy HH:mm");
                        }
                    }
                }
                // One pedimento row gives its number and a link to the Prepedimento page built
                // from IdPrepedimento and TipoOperacion. Several rows leave the number empty and
                // set DlgPedimentos to true, and no rows leave both unset.
                if (ds.Tables[1].Rows.Count == 1)
                {
                    TramoPDA.Pedimento = ds.Tables[1].Rows[0]["NumeroPedimento"].ToString();
                    TramoPDA.PedimentoLink = ApplicationSettings.SiteAddress+string.Format("/Formas/Prepedimento.aspx?IdPrepedimento={0}&IdTipoOperacion={1}", ds.Tables[1].Rows[0]["IdPrepedimento"].ToString(), ds.Tables[1].Rows[0]["TipoOperacion"].ToString());
                    TramoPDA.DlgPedimentos = false;
                }
                else if(ds.Tables[1].Rows.Count > 1)
                {                 
                    TramoPDA.Pedimento = string.Empty;
                    TramoPDA.DlgPedimentos = true;

                }

                // The event block runs when table 2 has exactly one row or table 3 has any rows.
                // With two or more rows in table 2 and none in table 3, Eventos, EventosFecha and
                // DlgEventos all stay unset.
                if (ds.Tables[2].Rows.Count == 1 || ds.Tables[3].Rows.Count > 0)
                {
                    IList<EventoPDA> eventosPDA = new List<EventoPDA>();
                   
                    // The first FechaModulacion in table 3 adds the customs clearance event,
                    // labelled with the localized CustomsClearance text followed by ": ".
                    if (ds.Tables[3].Rows.Count > 0)
                    {
                        EventoPDA e = new EventoPDA();                        
                        e.Evento = Resources.SupplyTrack.ResourceManager.GetString("CustomsClearance", DynamicCulture) + ": ";
                        e.FechaOrdenar = Convert.ToDateTime(ds.Tables[3].Rows[0]["FechaModulacion"]);
                        eventosPDA.Add(e);
                    }

                    // Every row of table 2 is scanned, and each of its eleven date columns that is
                    // non-empty adds one event with its localized label. One row can therefore add
                    // up to eleven events, and several rows add theirs in row order.
                    for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                    {
                        EventoPDA e = new EventoPDA();
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["LLEGADAMERCANCIA"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["LLEGADAMERCANCIA"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("DashboardLlegadaMercancia", DynamicCulture);
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["DOCCOMPLETOS"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["DOCCOMPLETOS"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("DocumentReceptionDate", DynamicCulture)+": ";
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["SOLICITUDPREVIO"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["SOLICITUDPREVIO"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("ApplicationDatePrevio", DynamicCulture) + ": ";
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["PREVIO"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["PREVIO"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("PrevioDate", DynamicCulture)+": ";
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["SOLICITUDANTICIPO"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["SOLICITUDANTICIPO"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("DashboardSolicitudAnticipo", DynamicCulture);
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["RECINTOFISCALIZADO"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["RECINTOFISCALIZADO"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("DashboardRecintoFiscalizado", DynamicCulture)+": ";
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["REVALIDACIONBL"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["REVALIDACIONBL"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("DashboardRevalidacionBL", DynamicCulture);
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["PEDIMENTOPAGADO"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["PEDIMENTOPAGADO"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("PaidPedimento", DynamicCulture);
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["REMESACONCLUIDA"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["REMESACONCLUIDA"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("LastRemesa", DynamicCulture);
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["CITADESPACHO"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["CITADESPACHO"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("DispatchAppoiment", DynamicCulture);
                            eventosPDA.Add(e);
                        }
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[i]["DESCONSOLIDACION"].ToString()))
                        {
                            e = new EventoPDA();
                            e.FechaOrdenar = Convert.ToDateTime(ds.Tables[2].Rows[i]["DESCONSOLIDACION"].ToString());
                            e.Evento = Resources.SupplyTrack.ResourceManager.GetString("Desconsolidacion", DynamicCulture);
                            eventosPDA.Add(e);
                        }
                    }                    

                    if (eventosPDA != null)
                    {
                        if(eventosPDA.Count > 0)
                        {
                            // Sorted ascending, so First is the earliest event; an arrival dated
                            // before the customs clearance is the one shown. OrderBy is stable, so
                            // events with equal dates keep the order in which they were added.
                            eventosPDA = eventosPDA.OrderBy(e => e.FechaOrdenar).ToList();

                            if (that_language == "es-MX")
                            {
                                TramoPDA.EventosFecha = eventosPDA.First().FechaOrdenar.ToString("dd/MM/yyyy HH:mm"); ;
                            }
                            else
                            {
                                TramoPDA.EventosFecha = eventosPDA.First().FechaOrdenar.ToString("MM/dd/yyyy HH:mm");
                            }

                            TramoPDA.Eventos = eventosPDA.First().Evento;
                            // DlgEventos is true whenever at least one event exists, even when
                            // only one event was found.
                            TramoPDA.DlgEventos = true;
                        }
                        else
                        {
                            TramoPDA.Eventos = "";
                            TramoPDA.DlgEventos = false;
                        }
                    }
                    else
                    {
                        TramoPDA.Eventos = "";
                        TramoPDA.DlgEventos = false;
                    }
                }
            }
            return JsonConvert.SerializeObject(TramoPDA);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TramoPDADF(int idShipmentTrafico)
        {
            // Fills the PDADF segment using code "PDADF", reading only table 2. A single row fills
            // the order, guide, ETA, receipt and equipment fields, while several rows only set the
            // DlgOrdenesCarga flag.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            string that_language = "es-MX";
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            DataSet ds = new ShipmentTraficoBLL(log).GetInfoTramosTrafico(idShipmentTrafico, that_language, "PDADF");
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);
            string ReleaseEquipment = Resources.SupplyTrack.ResourceManager.GetString("Release", DynamicCulture);
            TramoPDADF TramoPDADF = new TramoPDADF();

            if (ds != null)
            {
                if (ds.Tables[2].Rows.Count == 1)
                {
                    if (!string.IsNullOrEmpty(ds.Tables[2].Rows[0]["ORDEN"].ToString()))
                    {
                        TramoPDADF.NumeroOrden = ds.Tables[2].Rows[0]["ORDEN"].ToString();
                        // LinkOrden is an onclick script that opens the cargo order page with the
                        // row's OperationType, IdCargoOrder and RefreshParent=false, then returns
                        // false.
                        TramoPDADF.LinkOrden = "window.open('" + ApplicationSettings.SiteAddress + string.Format("/WEB/Forms/Pag_CargoOrder.aspx?OperationType={0}&Id={1}&RefreshParent={2}", ds.Tables[2].Rows[0]["OperationType"].ToString(), ds.Tables[2].Rows[0]["IdCargoOrder"].ToString(), "false")+ "',' _blank');return false;";
                         }
                    else
                    {
                        TramoPDADF.NumeroOrden = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(ds.Tables[2].Rows[0]["GUIA"].ToString()))
                    {
                        // The guide label is the localized CheckGuideNumber text, then " : ", then
                        // the guide number.
                        TramoPDADF.GuiaOrden = Resources.SupplyTrack.ResourceManager.GetString("CheckGuideNumber", DynamicCulture)+" : "+ds.Tables[2].Rows[0]["GUIA"].ToString();                        
                    }
                    else
                    {
                        TramoPDADF.GuiaOrden = string.Empty;
                    }

                    if (!string.IsNullOrEmpty(ds.Tables[2].Rows[0]["ETA"].ToString()))
                    {
                        DateTime fecha = Convert.ToDateTime(ds.Tables[2].Rows[0]["ETA"].ToString());
                        string posfecha = fecha.ToShortDateString() + " " + fecha.ToString("HH:mm");
                        if (that_language == "es-MX")
                        {
                            TramoPDADF.ETA = fecha.ToString("dd/MM/yyyy HH:mm");
                        }
                        else
                        {
                            TramoPDADF.ETA = fecha.ToString("MM/dd/yyyy HH:mm");
                        }
                    }
                    // The receipt text is the localized DashboardRecibio label, the receiver and "
                    // - " followed by the receipt date, or by nothing when FECHARECIBO is empty.
                    // Without a receiver, ReceivedBy stays unset.
                    if (!string.IsNullOrEmpty(ds.Tables[2].Rows[0]["ReceivedBy"].ToString()))
                    {
                        string fecha = string.Empty;
                        if (!string.IsNullOrEmpty(ds.Tables[2].Rows[0]["FECHARECIBO"].ToString()))
                        {
                            DateTime f = Convert.ToDateTime(ds.Tables[2].Rows[0]["FECHARECIBO"].ToString());
                            
                            if (that_language == "es-MX")
                            {
                                fecha = f.ToString("dd/MM/yyyy HH:mm");
                            }
                            else
                            {
                                fecha = f.ToString("MM/dd/yyyy HH:mm");
                            }
                        }
                        TramoPDADF.ReceivedBy = Resources.SupplyTrack.ResourceManager.GetString("DashboardRecibio", DynamicCulture)+" "+ds.Tables[2].Rows[0]["ReceivedBy"].ToString()+" - "+fecha;
                    }
                    if (ds.Tables[2].Rows.Count == 1)
                    {
                        // The equipment is shown as the type and the number joined by "/", for
                        // example "Box/123".
                        TramoPDADF.Equipos = ds.Tables[2].Rows[0]["TEQUIPO"].ToString() + "/" + ds.Tables[2].Rows[0]["NOEQUIPO"].ToString();
                        TramoPDADF.DlgEquipos = false;
                    }
                    else if (ds.Tables[2].Rows.Count > 1)
                    {
                        TramoPDADF.Equipos = string.Empty;
                        TramoPDADF.DlgEquipos = true;
                    }
                    else
                    {
                        TramoPDADF.Equipos = string.Empty;
                    }
                    TramoPDADF.DlgOrdenesCarga = false;
                }
                else if (ds.Tables[2].Rows.Count > 1)
                {
                    // Several cargo order rows only set DlgOrdenesCarga and clear GuiaOrden; the
                    // order, ETA, receipt and equipment fields stay unset.
                    TramoPDADF.DlgOrdenesCarga = true;
                    TramoPDADF.GuiaOrden = string.Empty;
                }
                else
                {
                    TramoPDADF.DlgOrdenesCarga = false;
                    TramoPDADF.GuiaOrden = string.Empty;
                }
            }
            return JsonConvert.SerializeObject(TramoPDADF);
        }

        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TramoDF(int idShipmentTrafico)
        {
            // Fills the DF segment using code "DF" from table 1. One row gives the location and
            // the entity, several rows only set DlgOrdenesCarga, and no rows set both text fields
            // to empty strings with the flag false.
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            string that_language = "es-MX";
            if (System.Web.HttpContext.Current.Session["culture"].ToString().Contains("en")) that_language = "en-US";
            DataSet ds = new ShipmentTraficoBLL(log).GetInfoTramosTrafico(idShipmentTrafico, that_language, "DF");
            CultureInfo DynamicCulture = CultureInfo.CreateSpecificCulture(that_language);
            TramoDF TramoDF = new TramoDF();

            if (ds != null)
            {
                if (ds.Tables[1].Rows.Count == 1)
                {
                    TramoDF.UbiGeo = ds.Tables[1].Rows[0]["UbiGeO"].ToString();
                    TramoDF.Entidad = ds.Tables[1].Rows[0]["ENTIDAD"].ToString();
                }
                else if (ds.Tables[1].Rows.Count > 1)
                {
                    TramoDF.DlgOrdenesCarga = true;
                }
                else
                {
                    TramoDF.Entidad = string.Empty;
                    TramoDF.UbiGeo = string.Empty;
                    TramoDF.DlgOrdenesCarga = false;
                }
            }
            return JsonConvert.SerializeObject(TramoDF);
        }

        /// <summary>
        /// Maps a status code to a two-item list of [icon, code] using StatusIconsTrafico. Codes
        /// "1" to "6" take l[0] to l[5], both "7.a" and "7.b" take l[6], and "8" takes l[7], so "3"
        /// gives [l[2], "3"]. Any other code, null included, returns an empty list. The icon list
        /// must be long enough for the chosen index, or the indexer throws.
        /// </summary>
        private List<string> GetEstatusTrafico(int IdShipmentTrafico, string status)
        {
            LoginInfo log = LoginInfo.CurrentLoginInfo;
            List<string> ListTraficoIconEstatus = new List<string>();
            List<string> l = new ShipmentTraficoBLL(log).StatusIconsTrafico(IdShipmentTrafico, status);


            switch (status)
            {
                case "1":

                    ListTraficoIconEstatus.Add(l[0]);
                    ListTraficoIconEstatus.Add("1");
                    return ListTraficoIconEstatus;

                case "2":

                    ListTraficoIconEstatus.Add(l[1]);
                    ListTraficoIconEstatus.Add("2");
                    return ListTraficoIconEstatus;

                case "3":

                    ListTraficoIconEstatus.Add(l[2]);
                    ListTraficoIconEstatus.Add("3");
                    return ListTraficoIconEstatus;

                case "4":

                    ListTraficoIconEstatus.Add(l[3]);
                    ListTraficoIconEstatus.Add("4");
                    return ListTraficoIconEstatus;

                case "5":

                    ListTraficoIconEstatus.Add(l[4]);
                    ListTraficoIconEstatus.Add("5");
                    return ListTraficoIconEstatus;

                case "6":

                    ListTraficoIconEstatus.Add(l[5]);
                    ListTraficoIconEstatus.Add("6");
                    return ListTraficoIconEstatus;

                case "7.a":

                    ListTraficoIconEstatus.Add(l[6]);
                    ListTraficoIconEstatus.Add("7.a");
                    return ListTraficoIconEstatus;
                case "7.b":

                    ListTraficoIconEstatus.Add(l[6]);
                    ListTraficoIconEstatus.Add("7.b");
                    return ListTraficoIconEstatus;

                case "8":

                    ListTraficoIconEstatus.Add(l[7]);
                    ListTraficoIconEstatus.Add("8");
                    return ListTraficoIconEstatus;

                
                default:
                    return new List<string>();
            }


        }

    }
}
