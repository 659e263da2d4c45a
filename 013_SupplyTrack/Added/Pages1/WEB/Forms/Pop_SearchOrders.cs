// Written for the build: the order search popup that ~/WEB/Forms/Pop_SearchOrders.aspx answers and no first-commit file
// holds. Its openers (the SupplyTrackSearchOrder control, Pag_SearchPortEntry) pass controlClientId, the order type (Type:
// P purchase, S sales, A all), filterParam (the number typed so far) and the control's FilterParameters (OrdenFinder
// properties by name, as the control's GetFinder sets them); the chosen row hands back its IdOrden to the opener, which
// posts back with it (onSelectRecordGridObout), as Pop_SearchEntity does.
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchOrders : SupplyTrackPage
    {
        protected System.Web.UI.WebControls.Label lblMessages;
        protected Obout.Grid.Grid grdOrders;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout")
                && Request.QueryString["controlClientId"] != null)
                ClientScript.RegisterClientScriptBlock(GetType(), "onSelectRecordGridObout",
                    new Script().onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdOrden"), true);

            if (!IsPostBack)
            {
                try
                {
                    LoginInfo v_LoginInfo = getLoginInfo();
                    OrdenFinder v_Finder = new OrdenFinder();
                    foreach (string v_Key in Request.QueryString.AllKeys)
                    {
                        System.Reflection.PropertyInfo v_Property = v_Key == null ? null : typeof(OrdenFinder).GetProperty(v_Key);
                        if (v_Property != null)
                            v_Property.SetValue(v_Finder, System.ComponentModel.TypeDescriptor.GetConverter(v_Property.PropertyType).ConvertFromInvariantString(Request.QueryString[v_Key]), null);
                    }
                    v_Finder.IdCompania = v_LoginInfo.IdCompany;
                    v_Finder.Culture = v_LoginInfo.Culture;
                    v_Finder.Activo = true;

                    string v_Filter = Request.QueryString["Type"] == "P" ? "Tipo = 'P'" : (Request.QueryString["Type"] == "S" ? "Tipo = 'V'" : "1 = 1");
                    if (Request.QueryString["filterParam"] != null)
                        v_Filter += " AND NumeroOrden like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                    grdOrders.FilterExpression = v_Filter;
                    grdOrders.DataSource = new OrdenBLL(v_LoginInfo).Select(v_Finder);
                    grdOrders.DataBind();
                }
                catch (Exceptions.SupplyTrackValidationException x)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
                }
            }
        }
    }
}
