/*
 * Provides a date-time entry that can be expressed either in a company's time zone or in another
 * zone chosen from a drop-down, converting between the two through UTC. The company zone index is
 * kept in a hidden field, the other zone in ddlOtherZone, and the previous selection in a second
 * hidden field. Display settings such as ReadOnly, IsRequired and the layout values live in
 * ViewState and are applied to the child controls in OnPreRender. initialLoad, run on the first
 * load or through LoadControl, binds the zone list, resolves both zones from idCompany and
 * idSecondaryLocation, and sets the starting date, so those ids must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Tools.SecurityManager;

namespace SupplyTrack.WEB.UserControls
{
public class SupplyTrackTimeZoneControl : System.Web.UI.UserControl
{
    protected UpdatePanel udpTimeZone;
    protected HtmlTableCell FCFR;
    protected Label lblDateTime;
    protected RadioButton rdbCompany;
    protected RadioButton rdbOther;
    protected HtmlTableCell FCSR;
    protected TextBox txtTime;
    protected DrameTec.Calendar2.Calendar calTime;
    protected AjaxControlToolkit.MaskedEditExtender meeTime;
    protected AjaxControlToolkit.MaskedEditValidator mevTime;
    protected RequiredFieldValidator rfvTime;
    protected HiddenField hdnCompanyTimeIndex;
    protected HtmlTableCell FCTR;
    protected DropDownList ddlOtherZone;
    protected HiddenField hdnPreviousZoneIndex;

    public DateTime CompanyDateTime
    {
        set
        {
            // Drops seconds and milliseconds, so 10:15:42.500 becomes 10:15:00.000 before it is
            // stored.
            DateTime dtTemp = value.AddSeconds(-value.Second).AddMilliseconds(-value.Millisecond);
            // In company mode the value is shown directly. DateTime.MinValue stands for no value:
            // the text box is left empty and the calendar opens on the current month.
            if (rdbCompany.Checked)
            {
                calTime.SelectedDate = dtTemp;
                calTime.DateFirstMonth = (dtTemp == DateTime.MinValue) ? DateTime.Now : dtTemp;
                txtTime.Text = (dtTemp == DateTime.MinValue) ? string.Empty : dtTemp.ToString(Resources.SupplyTrack.DateTimeFormat);
            }
            else
            {
                // In other-zone mode the company time is converted into the other zone and stored
                // through OtherDateTime, which writes the calendar directly because rdbOther is
                // checked, so the two setters do not recurse.
                OtherDateTime = GetTranslatedTime(dtTemp, CompanyTimeZoneIndex, OtherTimeZoneIndex);
            }
        }
        get {
            // In other-zone mode the stored value is converted back to the company zone. Otherwise
            // the text box is parsed, and empty or unparsable text yields DateTime.MinValue.
            if (rdbOther.Checked) return GetTranslatedTime(OtherDateTime, OtherTimeZoneIndex, CompanyTimeZoneIndex);
            else
            {
                DateTime dt;
                DateTime.TryParse(txtTime.Text, out dt);

                return dt;
                
            }
        }
    }

    public int CompanyTimeZoneIndex
    {
        // int.Parse throws if the hidden field is empty or non-numeric, so initialLoad or Clear
        // must have set it first.
        get { return int.Parse(hdnCompanyTimeIndex.Value); }
        set { hdnCompanyTimeIndex.Value = value.ToString(); }
    }

    /// <summary>
    /// Id of the company (If idCompany and idSecondaryLocation are sent, then the control prefers time zone of this company)
    /// </summary>
    public int idCompany 
    {
        // Defaults to -1 when never set, and initialLoad only looks the company up for positive
        // values.
        get { return ((int?)(this.ViewState["idCompanyInControl"])) ?? -1; }
        set { this.ViewState["idCompanyInControl"] = value; }
    }
    public int OtherTimeZoneIndex
    {
        get { return int.Parse(ddlOtherZone.SelectedValue); }
        set
        {
            // Saves the current drop-down selection as the previous one before changing it. The
            // list must already be bound, because an empty SelectedValue makes int.Parse throw.
            PreviousOtherTimeZoneIndex = int.Parse(ddlOtherZone.SelectedValue);
            ddlOtherZone.SelectedValue = value.ToString();
        }
    }
    public int PreviousOtherTimeZoneIndex
    {
        get { return int.Parse(hdnPreviousZoneIndex.Value); }
        set { hdnPreviousZoneIndex.Value = value.ToString(); }
    }
    public DateTime OtherDateTime
    {
        set
        {
            DateTime dtTemp = value.AddSeconds(-value.Second).AddMilliseconds(-value.Millisecond);
            // Unlike CompanyDateTime, this setter updates only the calendar in other-zone mode and
            // leaves the text box as it is.
            if (rdbOther.Checked)
            {
                calTime.SelectedDate = dtTemp;
                calTime.DateFirstMonth = (dtTemp == DateTime.MinValue) ? DateTime.Now : dtTemp;
            }
            else CompanyDateTime = GetTranslatedTime(dtTemp, OtherTimeZoneIndex, CompanyTimeZoneIndex);
        }
        get
        {
            // Each getter calls the other only in the opposite mode. In other-zone mode both end
            // at calTime, and in company mode both end at txtTime.
            return rdbOther.Checked ? calTime.SelectedDate : GetTranslatedTime(CompanyDateTime, CompanyTimeZoneIndex, OtherTimeZoneIndex);
        }
    }

    /// <summary>
    /// Id of the secondary location. If other time zone can not be determined
    /// and idSecodnaryLocation is sent, then control assumes time zone of the supplied location
    /// </summary>
    public int idSecondaryLocation
    {
        get { return ((int?)(this.ViewState["idSecondaryLocation"])) ?? -1; }
        set { this.ViewState["idSecondaryLocation"] = value; }
    }
    public int FirstColumnWidth
    {
        // Written as a pixel width on the first column in OnPreRender, so 120 becomes '120px'.
        get { return ((int?)(this.ViewState["FCW"])) ?? -1; }
        set { this.ViewState["FCW"] = value; }
    }
    public bool FirstColumnVisible
    {
        get { return ((bool?)(this.ViewState["FCV"])) ?? true; }
        set { this.ViewState["FCV"] = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [enabled].
    /// </summary>
    /// <value><c>true</c> if [enabled]; otherwise, <c>false</c>.</value>
    public bool Enabled
    {
        get { return ((bool?)(this.ViewState["Enabled"])) ?? true; }
        set { this.ViewState["Enabled"] = value; }
    }
    /// <summary>
    /// Gets or sets a value indicating whether this instance is required.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is required; otherwise, <c>false</c>.
    /// </value>
    public bool IsRequired
    {
        get { return ((bool?)(this.ViewState["IsRequired"])) ?? false; }
        set { this.ViewState["IsRequired"] = value; }
    }
    public string ValidationGroup
    {
        get { return (this.ViewState["ValidationGroup"] ?? "").ToString(); }
        set { this.ViewState["ValidationGroup"] = value;}
    }
    /// <summary>
    /// Gets or sets a value indicating whether [read only].
    /// </summary>
    /// <value><c>true</c> if [read only]; otherwise, <c>false</c>.</value>
    public bool ReadOnly
    {
        get { return ((bool?)(this.ViewState["ReadOnly"])) ?? false; }
        set { this.ViewState["ReadOnly"] = value; }
    }

    /// <summary>
    /// Gets or sets the date time text.
    /// </summary>
    /// <value>The date time text.</value>
    public string DateTimeText
    {
        get { return ((string)ViewState["DateTimeText"]) ?? string.Empty; }
        set { ViewState["DateTimeText"] = value; }
    }
    /// <summary>
    /// Gets or sets the text boxes rows.
    /// </summary>
    /// <value>The text boxes rows.</value>
    public int TextBoxesRows
    {
        // Two rows by default. OnPreRender sets Columns to 11 whenever more than one row is used.
        get { return ((int?)ViewState["TextBoxesRows"]) ?? 2; }
        set { ViewState["TextBoxesRows"] = value; }
    }
    /// <summary>
    /// Gets or sets the width of the text boxes.
    /// </summary>
    /// <value>The width of the text boxes.</value>
    public int TextBoxesWidth
    {
        get { return ((int?)ViewState["TextBoxesWidth"]) ?? 55; }
        set { ViewState["TextBoxesWidth"] = value; }
    }
    public string rfvCompanyTimeClientID
    {
        get { return rfvTime.ClientID; }
    }
    public string mevCompanyTimeClientID
    {
        get { return mevTime.ClientID; }
    }
    /// <summary>
    /// (True)Se usa el la fecha actual cuando aun no se tiene valor (Inicio, Carga de ordenes, etc.)
    /// (False) Cuando se requiere conservar el valor inicial vacio (Cita OUT de recepcion)
    /// </summary>
    public bool InitialDate
    {
        // Defaults to true, so initialLoad and Clear fill in the current time unless this flag is
        // set to false.
        get { return ((bool?)ViewState["InitialDate"]) ?? true; }
        set { ViewState["InitialDate"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request runs initialLoad. On postbacks the values come back from
        // ViewState and the hidden fields.
        if (!IsPostBack) initialLoad();
    }
    public void LoadControl()
    {
        // Runs initialLoad on demand, which rebinds the zones and resets both zones and the date
        // from the current idCompany and idSecondaryLocation.
        initialLoad();
    }
    
    private void initialLoad()
    {
        LoginInfo li = (LoginInfo)SupplyTrackPage.getLoginInfo();
        TimeZoneInformationBLL bll = new TimeZoneInformationBLL(li);
        // The list must be bound before any OtherTimeZoneIndex access, because that property
        // parses ddlOtherZone.SelectedValue.
        IList<TimeZoneInformation> zones = bll.getZones();
        ddlOtherZone.DataSource = zones;
        ddlOtherZone.DataBind();

        TimeZoneInformation defaultTz = TimeZoneInformation.CurrentTimeZone;
        // Without a positive idCompany, the company zone falls back to
        // TimeZoneInformation.CurrentTimeZone.
        if (idCompany > 0) getTimeZoneOfCompany();
        else CompanyTimeZoneIndex = defaultTz.Index;

        int locationTimeIndex = -1;
        if (idSecondaryLocation > 0) locationTimeIndex = getTimeZoneOfLocation(idSecondaryLocation);

        // Uses the secondary location's zone when one was looked up, otherwise the default zone.
        // The previous index is then aligned, so the change handler sees no change.
        OtherTimeZoneIndex = (locationTimeIndex != -1) ? locationTimeIndex : defaultTz.Index;
        PreviousOtherTimeZoneIndex = OtherTimeZoneIndex;

        DateTime date = DateTime.Now;
        // Rebuilding the DateTime from its parts drops the milliseconds.
        date = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

        if (InitialDate)
        {
            // Keeps a value already parsed from the text box, and only fills in the current time
            // when the box is empty or unparsable.
            CompanyDateTime = (CompanyDateTime == DateTime.MinValue) ? date : CompanyDateTime;
            ddlOtherZone_SelectedIndexChanged(ddlOtherZone, new EventArgs());
        }
        else
        {//Asigna el control sin valor inicial, cuando es utilizado para Cita OUT, con el objetivos que siempre sea requerido (Cuando ya cuenta con un valor) para evitar la eliminación de cita.
            CompanyDateTime = DateTime.MinValue;
        }
    }
    private void getTimeZoneOfCompany()
    {
        LoginInfo li = (LoginInfo)SupplyTrackPage.getLoginInfo();
        UbicacionFinder finder = new UbicacionFinder();
        finder.IdEntidad = idCompany;
        finder.EntidadOnly = true;
        IList<Ubicacion> locations = new UbicacionBLL(li).Select(finder);
        // Uses the zone of the company's single entity-only location when exactly one exists with
        // a positive IdTimeZone. Otherwise it reads IdTimeZone from the EntidadBLL record for
        // idCompany.
        CompanyTimeZoneIndex = (locations.Count == 1 && locations[0].IdTimeZone > 0) ? 
            locations[0].IdTimeZone :
            CompanyTimeZoneIndex = new EntidadBLL(li).Select(idCompany).IdTimeZone;
    }
    private int getTimeZoneOfLocation(int idLocation)
    {
        UbicacionBLL bll = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
        Ubicacion location = bll.Select(idLocation);
        // Returns the location's IdTimeZone as it is. A value of 0 is still used by initialLoad,
        // because only -1 triggers the default zone.
        return location.IdTimeZone;
    }
    protected void ddlOtherZone_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (rdbOther.Checked)
        {
            // Reacts only to a real change of zone in other-zone mode, refreshing the tooltip with
            // the zone's display text and remembering the new index. The date itself is not
            // converted here.
            if (PreviousOtherTimeZoneIndex != OtherTimeZoneIndex)
            {
                ListItem selectedItem = ddlOtherZone.Items.FindByValue(OtherTimeZoneIndex.ToString());
                if (selectedItem != null) txtTime.ToolTip = selectedItem.Text;
                PreviousOtherTimeZoneIndex = OtherTimeZoneIndex;
            }
        }
    }
    protected void rdbOther_CheckedChanged(object sender, EventArgs e)
    {
        if (rdbOther.Checked)
        {
            ddlOtherZone.Visible = true;
            // Switching to other-zone mode converts the calendar's current date from the company
            // zone into the selected zone.
            OtherDateTime = GetTranslatedTime(calTime.SelectedDate, CompanyTimeZoneIndex, OtherTimeZoneIndex);
            ListItem selectedItem = ddlOtherZone.Items.FindByValue(OtherTimeZoneIndex.ToString());
            if (selectedItem != null) txtTime.ToolTip = selectedItem.Text;
            if(selectedItem.Value == "23")
            {
                rfvTime.Enabled = false;
            }
        }
    }

    protected void rdbCompany_CheckedChanged(object sender, EventArgs e)
    {
        if (rdbCompany.Checked)
        {
            ddlOtherZone.Visible = false;
            // Switching back converts the calendar date from the other zone into the company zone.
            // The text box is then emptied after the assignment, so the converted value remains
            // only in the calendar.
            CompanyDateTime = GetTranslatedTime(calTime.SelectedDate, OtherTimeZoneIndex, CompanyTimeZoneIndex);
            ListItem selectedItem = ddlOtherZone.Items.FindByValue(CompanyTimeZoneIndex.ToString());
            if (selectedItem != null) txtTime.ToolTip = selectedItem.Text;
            txtTime.Text = string.Empty;
        }
    }
    /// <summary>
    /// Converts Source to UTC with the source zone and back out with the destination zone. Assuming
    /// those offsets, 12:00 in a UTC-6 zone becomes 18:00 UTC and then 13:00 in a UTC-5 zone. If no
    /// destination zone is found, the current local time truncated to seconds is returned.
    /// </summary>
    private DateTime GetTranslatedTime(DateTime Source, int indexSource, int indexDest)
    {
        LoginInfo li = (LoginInfo)SupplyTrackPage.getLoginInfo();
        TimeZoneInformationBLL bll = new TimeZoneInformationBLL(li);
        DateTime uni = bll.GetByIndex(indexSource).ToUniversalTime(Source);
        TimeZoneInformation destTZ = bll.GetByIndex(indexDest);
        DateTime dt;
        DateTime date = DateTime.Now;
        dt = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

        if (destTZ != null) dt = destTZ.FromUniversalTime(uni);
        return dt;
    }
    protected void btnCompanyTime_Click(object sender, EventArgs e)
    {
        DateTime tempCompany;
        // Only parsable text updates the value. The other-zone time is derived from the parsed
        // company time and the drop-down's current value.
        if (DateTime.TryParse(txtTime.Text, out tempCompany))
        {
            CompanyDateTime = tempCompany;

            DateTime tempOther = GetTranslatedTime(tempCompany, CompanyTimeZoneIndex, int.Parse(ddlOtherZone.SelectedValue));
            OtherDateTime = tempOther;
        }
    }

    public void Clear()
    {
        // Resets both ids to their -1 defaults, and both zones to the server's current zone,
        // before resetting the date.
        idCompany = -1;
        idSecondaryLocation = -1;

        TimeZoneInformation defaultTz = TimeZoneInformation.CurrentTimeZone;

        OtherTimeZoneIndex = CompanyTimeZoneIndex = defaultTz.Index;
        ddlOtherZone.SelectedValue = defaultTz.Index.ToString();
        // The previous index still holds the selection from before Clear, so in other-zone mode
        // the tooltip is refreshed for the default zone.
        ddlOtherZone_SelectedIndexChanged(ddlOtherZone, new EventArgs());

        DateTime date = DateTime.Now;
        date = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

        CompanyDateTime = 
            InitialDate ? 
            date :
            DateTime.MinValue;
    }
    /// <summary>
    /// Called when [pre render].
    /// </summary>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);

        // An empty DateTimeText is replaced by the localized Date / Time caption, and that caption
        // is saved back to ViewState.
        lblDateTime.Text = DateTimeText = 
            (DateTimeText == string.Empty) ? 
            Resources.SupplyTrack.Date + " / " + Resources.SupplyTrack.Time : 
            DateTimeText;

        txtTime.ReadOnly = ReadOnly;
        // IsRequired drives both the CSS class and the required validator, so each render
        // overrides any earlier enabling or disabling of rfvTime.
        txtTime.CssClass = IsRequired ? "RequiredField" : "textBoxDistribution";
        rfvTime.Enabled = IsRequired;

        txtTime.Rows = TextBoxesRows;
        if (TextBoxesRows > 1)
        {
            txtTime.Columns = 11;
        }

        txtTime.Width = TextBoxesWidth;

        FCFR.Style.Add(HtmlTextWriterStyle.Width, FirstColumnWidth.ToString() + "px");
        // FirstColumnVisible shows or hides the FCFR, FCSR and FCTR cells together through their
        // display style.
        FCFR.Style.Add(HtmlTextWriterStyle.Display, FirstColumnVisible ? "block" : "none");

        FCSR.Style.Add(HtmlTextWriterStyle.Display, FirstColumnVisible ? "block" : "none");

        FCTR.Style.Add(HtmlTextWriterStyle.Display, FirstColumnVisible ? "block" : "none");

        // This client-side function copies each option's text into its title to give hover
        // tooltips. Its name includes the drop-down's ClientID, so several instances on one page
        // do not collide.
        string addToolTipOptions = "function toolTipAssign" + ddlOtherZone.ClientID + "(ddlCtrlId) { " +
                                        "var ddlCtrl = $('#' + ddlCtrlId)[0];" +
                                        "if(ddlCtrl != undefined)" +
                                        "{" +
                                            "for (var index = 0; index < ddlCtrl.length; index++) ddlCtrl[index].title = ddlCtrl[index].text; " +
                                        "}" +
                                    "}";

        // The scripts are registered against the UpdatePanel, so they are sent again on partial
        // postbacks. The definition is keyed by calTime's ClientID and the call by ddlOtherZone's
        // ClientID.
        ScriptManager.RegisterStartupScript(udpTimeZone, 
            this.GetType(),
            "functionDefinition" + calTime.ClientID,
            addToolTipOptions, true);

        ScriptManager.RegisterStartupScript(udpTimeZone,
            this.GetType(),
            "toolTips" + ddlOtherZone.ClientID,
            "toolTipAssign" + ddlOtherZone.ClientID + "('" + ddlOtherZone.ClientID + "');", true);

        // On blur, a value that still contains the '__:__' placeholder has that placeholder
        // replaced with the browser's current time in HH:mm, so a date typed without a time gets
        // the current time.
        string setDateTime = "function setDateTime(ctrlId) {" +
            "var dateTimeCtrl = $('#' + ctrlId);" +
            "if (dateTimeCtrl != undefined && dateTimeCtrl.val().indexOf(\"__:__\") > -1) {" +
                "var currentDateTime = new Date();" +
                "dateTimeCtrl.val(dateTimeCtrl.val().replace(\"__:__\", currentDateTime.format(\"HH:mm\")));" +
            "}" +
        "}";

        // This registration uses one fixed key, so with several instances on a page only one copy
        // of setDateTime is registered.
        ScriptManager.RegisterStartupScript(udpTimeZone,
            this.GetType(),
            "setDateTime",
            setDateTime, true);

        txtTime.Attributes.Add("onblur", "setDateTime('" + txtTime.ClientID + "');");
    }

    /// <summary>
    /// Sets the tabs index.
    /// </summary>
    /// <param name="tabIndexRadioButton">The tab index radio button.</param>
    /// <param name="tabIndexHourTxt">The tab index hour TXT.</param>
    public void setTabIndex(short tabIndexRadioButton, short tabIndexHourTxt)
    {
        this.rdbCompany.TabIndex = tabIndexRadioButton;
        this.txtTime.TabIndex = tabIndexHourTxt;
    }
    
}
}
