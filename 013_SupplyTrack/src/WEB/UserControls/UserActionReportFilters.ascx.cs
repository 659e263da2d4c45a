/*
 * Holds the filter inputs for the user-action report. LlenadoControles fills the action and form
 * dropdowns from the data layers, appending a "(---)" placeholder to each. GetFields copies the
 * current inputs into view-state-backed properties, turning empty text into null. limpiar resets
 * every input. limpiar depends on LlenadoControles having run, because it selects the last
 * dropdown item, which is the placeholder. The Select methods let a caller set each input
 * directly, and getLoginInfo reads the login object from session.
 */
using System;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Web;

namespace SupplyTrack.WEB.UserControls
{
public partial class UserActionReportFilters : System.Web.UI.UserControl
{
    private static LoginInfo li = LoginInfo.CurrentLoginInfo;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    
    #region "Filters Declaretions"

    public string EMail
    {
        get { return ((string)(this.ViewState["EMail"])); }
        set { this.ViewState["EMail"] = value; }
    }

    public int? IdAction
    {
        get { return ((int?)(this.ViewState["IdAction"])); }
        set { this.ViewState["IdAction"] = value; }
    }

    public string ActionDateInicio
    {
        get { return ((string)(this.ViewState["ActionDateInicio"])); }
        set { this.ViewState["ActionDateInicio"] = value; }
    }

    public string ActionDateFinal
    {
        get { return ((string)(this.ViewState["ActionDateFinal"])); }
        set { this.ViewState["ActionDateFinal"] = value; }
    }

    public string Document
    {
        get { return ((string)(this.ViewState["Document"])); }
        set { this.ViewState["Document"] = value; }
    }

    public string TipoSession
    {
        get { return ((string)(this.ViewState["TipoSession"])); }
        set { this.ViewState["TipoSession"] = value; }
    }

    public int? idEntidad
    {
        get { return ((int?)(this.ViewState["idEntidad"])); }
        set { this.ViewState["idEntidad"] = value; }
    }

    public int? IdForm
    {
        get { return ((int?)(this.ViewState["IdForm"])); }
        set { this.ViewState["IdForm"] = value; }
    }

    #endregion

    #region "Functions & Methods"

    /// <summary>
    /// Builds one column per public property of T, using the underlying type for nullables: an int?
    /// property becomes an int column. Null property values become DBNull in each row.
    /// </summary>
    public DataTable ConvertToDataTable<T>(IList<T> data)
    {
        PropertyDescriptorCollection properties =
           TypeDescriptor.GetProperties(typeof(T));
        DataTable table = new DataTable();
        foreach (PropertyDescriptor prop in properties)
            table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
        foreach (T item in data)
        {
            DataRow row = table.NewRow();
            foreach (PropertyDescriptor prop in properties)
                row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
            table.Rows.Add(row);
        }
        return table;
    }

    private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, Boolean AgregarItem)
    {
        Combo.DataTextField = strTexto;
        Combo.DataValueField = strValor;
        Combo.DataSource = tblTabla;
        Combo.DataBind();

        // The placeholder is added after DataBind, so it is always the last item, and it is
        // selected with value "-1".
        if (AgregarItem)
        {
            Combo.Items.Add("(---)");
            Combo.Items[Combo.Items.Count - 1].Value = "-1";
            Combo.SelectedValue = "-1";
        }
    }

    public void LlenadoControles()
    {
        //Llena Combo FormName
        Objects.WebForm objWebForm = new Objects.WebForm();
        DAL.WebFormDAL webFormDAL = new DAL.WebFormDAL();
        DataTable dt = ConvertToDataTable(webFormDAL.SelectAllWebForms(objWebForm));
        // Both dropdowns are filled with the placeholder option, so the "(---)" entry is present
        // for limpiar and GetFields.
        LlenarCombo(ddlFormName, dt, "WebFormName", "idWebForm", true);

        //Llena Combo Action
        BLL.ActionsBLL objActionsBLL = new BLL.ActionsBLL();
        Actions objAction = new Actions();
        DataTable dt1 = ConvertToDataTable(objActionsBLL.SelectAllActions(objAction));
        LlenarCombo(ddlAction, dt1, "ActionDescription", "idAction", true);
    }

    public void limpiar()
    {
        // Assigning new DateTime() sets each calendar to DateTime.MinValue.
        dteActionDateEnd.SelectedDate = new DateTime();
        dteActionDateStart.SelectedDate = new DateTime();
        txtUserEmail.Text =  String.Empty;
        txtActionDateStart.Text = String.Empty;
        txtActionDateEnd.Text = String.Empty;
        txtDocument.Text = String.Empty;

        // Selects the last item, which is the placeholder when LlenarCombo was called with
        // AgregarItem true.
        ddlAction.SelectedIndex = ddlAction.Items.Count - 1;
        ddlFormName.SelectedIndex = ddlFormName.Items.Count - 1;

    }

    public void GetFields()
    {
        //Email
        if (string.IsNullOrEmpty(txtUserEmail.Text.ToString()))
        {
            EMail = null;
        }
        else
        {
            EMail = txtUserEmail.Text.ToString();
        }

        //IdAction
        if (ddlAction.SelectedIndex < 0)
        {
            IdAction = null;
        }
        else
        {
            IdAction = int.Parse(ddlAction.SelectedValue.ToString());
        }

        //Rango fechas
        if (string.IsNullOrEmpty(txtActionDateStart.Text.ToString()))
        {
            ActionDateInicio = null;
        }
        else
        {
            ActionDateInicio = txtActionDateStart.Text.ToString();
        }

        if (string.IsNullOrEmpty(txtActionDateEnd.Text.ToString()))
        {
            ActionDateFinal = null;
        }
        else
        {
            ActionDateFinal = txtActionDateEnd.Text.ToString();
        }

        //IdForm
        if (ddlFormName.SelectedIndex < 0)
        {
            IdForm = null;
        }
        else
        {
            IdForm = int.Parse(ddlFormName.SelectedValue.ToString());
        }

        //Document
        if (string.IsNullOrEmpty(txtDocument.Text.ToString()))
        {
            Document = null;
        }
        else
        {
            Document = txtDocument.Text.ToString();
        }
    }

    #endregion

    #region "Session Modification"
    //Autocomplete: User Email
    public void txtUserEmailSelect(string value)
    {
        txtUserEmail.Text = value;
    }

    //Combobox: Action
    public void ddlActionSelect(string value)
    {
        ddlAction.SelectedValue = value;
    }


    //Rango fechas
    public void txtActionDateStartSelect(string value)
    {
        txtActionDateStart.Text = value;
    }

    public void txtActionDateEndSelect(string value)
    {
        txtActionDateEnd.Text = value;
    }

    //Combobox: FormName
    public void ddlFormNameSelect(string value)
    {
        ddlFormName.SelectedValue = value;
    }

    //Autocomplete: Document
    public void txtDocumentSelect(string value)
    {
        txtDocument.Text = value;
    }
    #endregion

    /// <summary>
    /// Reads the login from session under the key "objLoginInfo". If that entry is absent, the cast
    /// yields null.
    /// </summary>
    public static SupplyTrack.Objects.LoginInfo getLoginInfo()
    {
        Objects.LoginInfo login = (SupplyTrack.Objects.LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
        return login;
    }
}
}
