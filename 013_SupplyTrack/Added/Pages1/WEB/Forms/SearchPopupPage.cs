// Written for the build: what the search popups written for the build share (Pop_SearchYMSReception, Pop_SearchWWithdrawal,
// Pop_SearchTransportDocuments, Pop_SearchPedimento, Pop_SearchInvoices, Pop_SearchQuotationNumber, Pop_SearchTPSInvoice,
// Pop_SearchCarriers, Pop_SearchShipper, ...), as Pop_SearchOrders does it: the opener passes controlClientId, filterParam (the
// number typed so far) and, from a search control, its FilterParameters (the finder's properties by name, as the control's
// GetFinder sets them); the popup lists the company's rows of its kind that its BLL finds with that finder, those whose
// number starts with the typed one, and the chosen row hands back its id to the opener, which posts back with it
// (onSelectRecordGridObout).
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public abstract class SearchPopupPage<TFinder> : SupplyTrackPage where TFinder : new()
    {
        protected System.Web.UI.WebControls.Label lblMessages;
        protected Obout.Grid.Grid grdResults;

        /// <summary>The field of a row handed back to the opener.</summary>
        protected abstract string IdField { get; }
        /// <summary>The field the number typed in the opener filters.</summary>
        protected abstract string NumberField { get; }
        protected abstract IEnumerable Search(LoginInfo p_LoginInfo, TFinder p_Finder);

        protected static void Set(object p_Target, string p_Property, object p_Value)
        {
            PropertyInfo v_Property = p_Target.GetType().GetProperty(p_Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (v_Property != null && v_Property.CanWrite && p_Value != null)
                v_Property.SetValue(p_Target, v_Property.PropertyType.IsAssignableFrom(p_Value.GetType())
                    ? p_Value : TypeDescriptor.GetConverter(v_Property.PropertyType).ConvertFromInvariantString(p_Value.ToString()), null);
        }

        protected virtual void Page_Load(object sender, EventArgs e)
        {
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout") && Request.QueryString["controlClientId"] != null)
                ClientScript.RegisterClientScriptBlock(GetType(), "onSelectRecordGridObout",
                    new Script().onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), IdField), true);
            if (IsPostBack)
                return;
            try
            {
                LoginInfo v_LoginInfo = getLoginInfo();
                TFinder v_Finder = new TFinder();
                foreach (string v_Key in Request.QueryString.AllKeys)
                    if (v_Key != null && v_Key != "controlClientId" && v_Key != "filterParam")
                        try { Set(v_Finder, v_Key, Request.QueryString[v_Key]); } catch (Exception) { }
                foreach (string v_Company in new[] { "IdCompany", "IdCompania" })
                    Set(v_Finder, v_Company, v_LoginInfo.IdCompany);
                Set(v_Finder, "Culture", v_LoginInfo.Culture);
                Set(v_Finder, "Login", v_LoginInfo.Login);

                if (!string.IsNullOrEmpty(Request.QueryString["filterParam"]))
                    grdResults.FilterExpression = "Convert(" + NumberField + ", 'System.String') like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                grdResults.ClientSideEvents.OnClientSelect = "onSelectRecordGridObout";
                grdResults.DataSource = Search(v_LoginInfo, v_Finder);
                grdResults.DataBind();
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
    }
}
