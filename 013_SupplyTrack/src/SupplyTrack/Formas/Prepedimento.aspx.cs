/*
 * Properties and page methods of the Prepedimento page. They hold its state across postbacks in
 * ViewState, keep one flag in Session, and read ids and modes from the query string, which takes
 * precedence over ViewState where both are checked. Several values are computed again on every
 * read: permission checks through SecurityBLL, settings lookups, web service URLs and
 * patente-based BLL queries. The pedimento business object and the loaded Pedimento are created
 * lazily and cached for the request. Two static WebMethods return autocomplete lists to client
 * script through the page-method URLs exposed here.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using ObjLogin = SupplyTrack.Objects.Login;
using SupplyTrack.Tools;
using CrystalDecisions.Web;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Generic;
using SupplyTrack.Objects.Custom.Report.Pedimento;
using System.Linq;
using SupplyTrack.WebService_FileCloud;
using WebService_SupplyTrack;
using WebServiceInventory;
using SupplyTrack.Objects.Interface.Agendate;
using Agendate;
using SupplyTrack.Objects.Custom.Report.SATPedimentoPrintDTA;
using SupplyTrack.Objects.Custom.Report.CartaPorteImpo;
using EnlaceLogistico;
using SupplyTrack.Objects.Custom.Report.CartaPorteExpo;
using System.Xml.Serialization;
using System.Net.Security;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        #region "Properties And variables"

        /// <summary>
        /// Created on first access with the current login info and then reused for the rest of this
        /// page instance, so every property below that uses it shares one BLL per request.
        /// </summary>
        protected PedimentoBLL objPedimentoBLL
        {
            get
            {
                if (_objPedimentoBLL == null)
                {
                    _objPedimentoBLL = new PedimentoBLL(getLoginInfo());
                    return _objPedimentoBLL;
                }
                else
                    return _objPedimentoBLL;
            }
            set
            {
                _objPedimentoBLL = value;
            }
        }

        protected bool Authorized
        {
            get
            {
                // A missing key yields false. The stored object is cast directly, so only a bool
                // may be written under this key.
                return (bool)(ViewState["Authorized"] ?? false);
            }
            set
            {
                ViewState["Authorized"] = value;
            }
        }

        protected bool RelatedToSCM
        {
            get
            {
                return (bool)(ViewState["RelatedToSCM"] ?? false);
            }
            set
            {
                ViewState["RelatedToSCM"] = value;
            }
        }

        protected int IdTransactionCountry
        {
            get
            {
                // Stored under the key "IdPaisOperacion". The value is saved as an int and read
                // back by ToString plus int.Parse. A missing key gives "-1", so the result is -1.
                return int.Parse((ViewState["IdPaisOperacion"] ?? "-1").ToString());
            }
            set
            {
                ViewState["IdPaisOperacion"] = value;
            }
        }

        protected bool HaveDateExtraction {
            get
            {
                // Compares the selected item's text, not its value. Only the keys "F3" and "V3"
                // return true, and the match is case-sensitive.
                return cmbClavesPedimentos.SelectedItem.ToString().Equals("F3") || cmbClavesPedimentos.SelectedItem.ToString().Equals("V3");
            }
        }

        protected bool IsAutomaticReferenceActive
        {
            get
            {
                // Not cached: each read queries the BLL again with the selected patente and
                // aduana. Both combos must hold numeric selected values, or int.Parse throws.
                return objPedimentoBLL.IsAutomaticReferenceActive(
                    int.Parse(cmbPatentes.SelectedValue.ToString()), 
                    int.Parse(cmbAduanas.SelectedValue.ToString()));
            }
        }

        protected bool IsAutomaticNumberActive
        {
            get
            {
                // Same inputs and per-read query as IsAutomaticReferenceActive, asking the BLL
                // about automatic pedimento numbering instead.
                return objPedimentoBLL.IsAutomaticNumberActive(
                    int.Parse(cmbPatentes.SelectedValue.ToString()),
                    int.Parse(cmbAduanas.SelectedValue.ToString()));
            }
        }

        protected string Estatus
        {
            get
            {
                // Requires Estatus to have been set earlier. Unlike PedimentoCerrado and
                // StatusCBS, a missing ViewState entry is not turned into null here, and ToString
                // on it throws.
                string estatusValue = ViewState["Estatus"].ToString();
                return estatusValue;
            }
            set
            {
                ViewState["Estatus"] = value;
            }
        }

        protected string PedimentoCerrado
        {
            get
            {
                // Returns null when never set, so callers can tell "not set" apart from an empty
                // string.
                if (ViewState["Cerrado"] != null)
                {
                    return ViewState["Cerrado"].ToString();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["Cerrado"] = value;
            }
        }

		protected string StatusCBS
        {
            get
            {
                if (ViewState["StatusCBS"] != null)
                {
                    return ViewState["StatusCBS"].ToString();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["StatusCBS"] = value;
            }
        }        

        /// <summary>
        /// Has side effects: the first read copies the query-string value into ViewState, and a
        /// rectification request rewrites the hidden field.
        /// </summary>
        protected bool Consolidado
        {
            get
            {
                bool consolidadoFlag = false;

                int consolidado = -1;
                string consolidadoQueryString = string.Empty;
                if (ViewState["Consolidado"] != null)
                {
                    consolidadoQueryString = ViewState["Consolidado"].ToString();
                    // TryParse leaves consolidado at 0 on a non-numeric value, which does not
                    // count as consolidated by itself.
                    int.TryParse(consolidadoQueryString, out consolidado);
                }
                else
                {
                    if (Request.QueryString["Consolidado"] != null)
                    {
                        consolidadoQueryString = Request.QueryString["Consolidado"].ToString();
                        // Saving the query value here keeps it on postbacks where the query string
                        // may differ.
                        ViewState["Consolidado"] = consolidadoQueryString;

                        int.TryParse(consolidadoQueryString, out consolidado);
                    }
                }

                // True unless the hidden field is "FALSE" in any letter case. An empty hidden
                // field also gives true, for example hd="" with Consolidado=0. With hd="false" and
                // Consolidado=1, the parsed 1 still gives true.
                if (hdConsolidado.Value.ToUpper() != "FALSE" || consolidado == 1)
                {
                    consolidadoFlag = true;
                }

                // A rectification request always wins. Writing "FALSE" back to the hidden field
                // keeps later postbacks non-consolidated as well.
                if (Request.QueryString["IdPedimentoRectificar"] != null)
                {
                    consolidadoFlag = false;
                    hdConsolidado.Value = "FALSE";
                }

                return consolidadoFlag;
            }
        }

        public bool EnableRemesa
        {
            get
            {
                // Read from settings on every access, through a new SettingsBLL each time.
                return (new SettingsBLL(getLoginInfo())).SelectColumnValueFromSettinsByColumnNameBool("EnableRemesa").BoolResult;
            }
        }

        public int IdPrepedimento
        {
            get
            {
                // The query string takes precedence. A non-numeric query value makes int.Parse
                // throw rather than fall back.
                if (Request.QueryString["IdPrepedimento"] != null)
                {
                    return int.Parse(Request.QueryString["IdPrepedimento"]);
                }
                else if (ViewState["IdPrepedimento"] != null && ViewState["IdPrepedimento"].ToString().Trim() != string.Empty)
                {
                    return int.Parse(ViewState["IdPrepedimento"].ToString());
                }
                else
                    return -1;
            }
        }
        public bool DiferenteFechaPago
        {
            get
            {
                // Recomputed on every read using the current IdPrepedimento, which can be -1 for a
                // new pedimento.
                return DiferenteFechaPagoMethod(IdPrepedimento);
            }
        }
        protected Pedimento objPedimentoGen
        {
            get
            {
                // The empty Pedimento is replaced immediately by the BLL result. If Select returns
                // null, the field stays null and the next read queries again.
                if (_pedimento == null)
                {
                    _pedimento = new Pedimento();
                    _pedimento = objPedimentoBLL.Select(IdPrepedimento);
                    return _pedimento;
                }
                else
                    return _pedimento;
            }
            set
            {
                _pedimento = value;
            }
        }

        public bool bPermisoRelacionDeDocumentos
        {
            get
            {
                bool res = false;
                SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());

                // Role code checked through a new SecurityBLL on every read. Cache the result in a
                // local if it is used in a loop.
                if (objSecurityBLL.IsInRole("1539"))
                {
                    res = true;
                }

                return res;
            }
        }

        public bool bPermisoAutorizarPedimento
        {
            get
            {

                bool res = false;
                SecurityBLL objSecurityBLL = new 
                    SecurityBLL(getLoginInfo());

                if (objSecurityBLL.IsInRole("1551"))//Autorizar Pedimento
                {
                    res = true;
                }

                return res;
            }
        }

        public bool EsPedimentoNuevo
        {
            get
            {
                // Only the first comma-separated element of GLOSA is compared. For example,
                // GLOSA="-1,7" yields "-1" and marks the pedimento as new.
                string glosaValue = Request.QueryString["GLOSA"] != null ? Request.QueryString["GLOSA"].Split(',')[0] : "0";
                // The && binds tighter than ||, so this reads as (Nuevo equals "1") OR (GLOSA head
                // equals "-1"). A missing Nuevo does not block the GLOSA case.
                if (Request.QueryString["Nuevo"] != null && Request.QueryString["Nuevo"] == "1" || glosaValue == "-1")
                {
                    return true;
                }

                return false;
            }
        }

        public int IdTipoOperacion
        {
            get
            {
                if (Request.QueryString["IdTipoOperacion"] != null)
                {
                    // The query value is trimmed before parsing. ViewState is used only when the
                    // query key is absent, and -1 when both are absent.
                    return int.Parse(Request.QueryString["IdTipoOperacion"].Trim());
                }
                else if (ViewState["IdTipoOperacion"] != null)
                {
                    return int.Parse(ViewState["IdTipoOperacion"].ToString().Trim());
                }
                else
                    return -1;
            }
        }
        public int IdPatente
        {
            get
            {
                // An empty selection maps to -1, so callers pass a sentinel instead of failing on
                // int.Parse.
                if (!string.IsNullOrEmpty(cmbPatentes.SelectedValue))
                {
                    return int.Parse(cmbPatentes.SelectedValue);
                }
                else
                    return -1;
            }
        }
        public string URLWebServiceRemesasNumber
        {
            get
            {
                // The endpoint is resolved by the WebService helper on each read, not stored.
                string result = (new WebService()).URLWS(WService.RemesasNumber);
                return result;
            }
        }
        public string URLWebServiceRemesasInvoiceNumber
        {
            get
            {
                string result = (new WebService()).URLWS(WService.RemesaInvoiceNumber);
                return result;
            }
        }
        public string txtInvoiceRemesa
        {
            get
            {
                string controlid = string.Empty;
                // EditItemIndex is -1 when no row is in edit mode, so the property returns an
                // empty string. Otherwise it returns the rendered ClientID of that row's invoice
                // textbox.
                if (grdRemesasDetail.EditItemIndex > -1)
                    controlid = grdRemesasDetail.Items[grdRemesasDetail.EditItemIndex].FindControl("txtInvoiceRemesa").ClientID;
                return controlid;
            }
        }
        public bool WSSendStatusPedimentoToCustomBroker
        {
            get
            {
                // An empty patente selection is sent to the BLL as -1 instead of throwing. The two
                // properties below follow the same rule.
                return objPedimentoBLL.WSSendStatusPedimentoToCustomBroker(int.Parse(
                    string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));
            }
        }

        public bool WSSendPedimentoCompletoToCustomBroker
        {
            get
            {
                return objPedimentoBLL.WSSendPedimentoCompletoToCustomBroker(int.Parse(
                    string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));
            }
        }

        public bool WSSendRemesasToCustomBroker
        {
            get
            {
                return objPedimentoBLL.WSSendRemesasToCustomBroker(int.Parse(
                    string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));
            }
        }

        public bool CallCustomBrokerSystem
        {
            get
            {
                // Read from settings on every access, like EnableRemesa.
                return (new SettingsBLL(getLoginInfo())).SelectColumnValueFromSettinsByColumnNameBool("CallCustomBrokerSystem").BoolResult;
            }
        }

        public string URLWSOD
        {
            get
            {
                // Relative page-method path that targets the static GetListOD method defined in
                // this class.
                return "Prepedimento.aspx/GetListOD";
            }
        }

        public string URLWSGetListPort
        {
            get
            {
                string result = (new WebService()).URLWS(WService.GetPortListAutocomplete);
                return result;
            }
        }


        public string URLWSGetListDespacho
        {
            get
            {
                string result = (new WebService()).URLWS(WService.getautocompletePrepedimento);
                return result;
            }
        }

        public string URLWSGetListEmbarques
        {
            get
            {
                // Relative page-method path that targets the static GetListEmbarques method
                // defined in this class.
                string result = "Prepedimento.aspx/GetListEmbarques";
                return result;
            }
        }

        /// <summary>
        /// Static page method: it has no page instance, ViewState or controls, so it gets login
        /// info through the static getLoginInfo. EnableSession makes the session available to that
        /// call.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static IList<ObjectWS> GetListOD(string value, string IdPrepedimento)
        {
            ShipmentTraficoBLL objShipmentTraficoBLL = new ShipmentTraficoBLL(getLoginInfo());
            // IdPrepedimento comes from the client as a string, and int.Parse throws if it is not
            // numeric.
            IList<ObjectWS> listOD = objShipmentTraficoBLL.GetListShipmentByNumber(value,int.Parse(IdPrepedimento));
            // Only the first 10 matches are returned to the autocomplete, in the order the BLL
            // supplied them.
            listOD = listOD.Take(10).ToList();
            return listOD;
        }

        [System.Web.Services.WebMethod(EnableSession = true)]
        public static IList<ObjectWS> GetListEmbarques(string value, string tipoOperacion)
        {
            IList<ObjectWS> listEmbarques = new List<ObjectWS>();
            int idPartialShipment = -1;
            // A non-numeric search value returns an empty list without querying.
            if (int.TryParse(value, out idPartialShipment))
            {
                PartialShipmentBLL objPartialShipmentBLL = new PartialShipmentBLL(getLoginInfo());
                PartialShipment objPartialShipment = new PartialShipment();

                objPartialShipment.IdPartialShipment = idPartialShipment;
                // Only a tipoOperacion of exactly "1" marks the search as a purchase; any other
                // string is treated as not a purchase.
                objPartialShipment.Compra = tipoOperacion == "1";
                // The search is limited to the logged-in user's company.
                objPartialShipment.IdCompania = getLoginInfo().IdCompany;
                listEmbarques = objPartialShipmentBLL.GetListEmbarquesByNumber(objPartialShipment);
            }

            return listEmbarques;
        }

        protected bool UpdateFromSAT
        {
            get
            {
                // ViewState flag that defaults to false. It is separate from
                // UpdateFromSATQueryString, which reflects only the current request URL.
                return (bool)(ViewState["UpdateFromSAT"] ?? false);
            }
            set
            {
                ViewState["UpdateFromSAT"] = value;
            }
        }

        protected bool UpdateFromSATQueryString
        {
            get
            {

                if (Request.QueryString["UpdateFromSAT"] != null)
                {
                    // Only the exact value "1" counts; any other value, or no key, gives false.
                    if (Request.QueryString["UpdateFromSAT"].ToString() == "1")
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        #region Mensaje Aduana de Retorno
        public bool ShowMessagePartidaRelatedToDischarge
        {
            get
            {
                // Kept in Session rather than ViewState, so the flag outlives this page and stays
                // set until something writes false. The stored value is parsed back from its
                // ToString form.
                if (Session["ShowMessagePartidaRelatedToDischarge"] != null)
                {
                   return  bool.Parse(Session["ShowMessagePartidaRelatedToDischarge"].ToString());
                }
                return false;
            }
            set
            {
                Session["ShowMessagePartidaRelatedToDischarge"] = value;
            }
        }
        #endregion
        public bool bPermisoMudularPedimento
        {
            get
            {
                bool res = false;
                SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());

                // Role check repeated on every read, in the same pattern as the other permission
                // properties.
                if (objSecurityBLL.IsInRole("1662"))
                {
                    res = true;
                }
                return res;
            }
        }
        public bool PermitirModificarFirmaValidacion
        {
            get
            {
                bool res = false;
                SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
                // Role check that gates changes to the validation signature, evaluated again on
                // each access.
                if (objSecurityBLL.IsInRole("1638"))
                {
                    res = true;
                }
                return res;
            }
        }


        #endregion
    }
}
