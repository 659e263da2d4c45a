/*
 * Code-behind for an ASP.NET Web Forms page that lets the user pick a module, a report and an
 * output format, then produces the report. During Init it sets the thread cultures from the
 * session, loads localized captions, fills the module and report drop-downs from XML files, and
 * appends the report user controls that match the selected module and the user's access. The
 * format radio list is driven by value strings "0" to "5": activate_formats enables items,
 * set_selected_format selects one, and fix_format_selection moves a selection off disabled items.
 * On Generate, a report with no visible user control goes through GeneraURL; otherwise it is
 * opened in a popup for the Screen format or sent to the response as a prepared report.
 */
namespace SupplyTrack.Formas
{
    using MELTEMEX.SupplyTrack.Clases;
    using Brimelor.Shared.Reporting;
    using System;
    using System.Data;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.WEB.Controls;

    /// <summary>
    /// View that contains the reports
    /// </summary>
    public partial class Reportes : SupplyTrackPage
    {
        /// <summary>
        /// Selects the format of the report.
        /// </summary>
        /// <param name="format">The format required By user to be displayed on the report.</param>
        private void set_selected_format(Tools.ReportFormat format)
        {
            // Every format item is cleared first, so at most one stays selected. The list must
            // contain items with values "0" to "5", because FindByValue returns null for a missing
            // value and the assignment would then throw.
            rblFormatos.Items.FindByValue("0").Selected = false;
            rblFormatos.Items.FindByValue("1").Selected = false;
            rblFormatos.Items.FindByValue("2").Selected = false;
            rblFormatos.Items.FindByValue("3").Selected = false;
            rblFormatos.Items.FindByValue("4").Selected = false;
            rblFormatos.Items.FindByValue("5").Selected = false;
            // The mapping is PDF to "0", Excel to "1", PlainText to "2", Screen to "4" and Csv to
            // "5". No case selects "3", and any other enum value leaves nothing selected.
            switch (format)
            {
                case Tools.ReportFormat.PDF:
                    rblFormatos.Items.FindByValue("0").Selected = true;
                    break;
                case Tools.ReportFormat.Excel:
                    rblFormatos.Items.FindByValue("1").Selected = true;
                    break;
                case Tools.ReportFormat.PlainText:
                    rblFormatos.Items.FindByValue("2").Selected = true;
                    break;
                case Tools.ReportFormat.Csv:
                    rblFormatos.Items.FindByValue("5").Selected = true;
                    break;
                case Tools.ReportFormat.Screen:
                    rblFormatos.Items.FindByValue("4").Selected = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Modifies the selected option from the formats list to be only what the availables.
        /// </summary>
        private void fix_format_selection()
        {
            // The flag records that a selected item was disabled, so the next enabled item takes
            // over the selection. For example, if "2" is selected but disabled and "3" is enabled,
            // "2" is deselected and "3" is selected.
            bool previous_disabled = false;
            ListItem item;
            foreach (object item_object in rblFormatos.Items)
            {
                item  = item_object as ListItem;
                // Disabled items that are not selected leave the flag unchanged, so the selection
                // skips over a run of disabled items to the next enabled one.
                if (item.Selected && !item.Enabled)
                {
                    item.Selected = false;
                    previous_disabled = true;
                }
                else if (item.Enabled && previous_disabled)
                {
                    previous_disabled = false;
                    item.Selected = true;
                }
            }
            // If no enabled item came after the deselected one, for example when it was the last
            // item, the selection wraps to the first enabled item. If no item is enabled, nothing
            // ends up selected.
            if (previous_disabled)
            {
                foreach (object item_object in rblFormatos.Items)
                {
                    item = item_object as ListItem;
                    if (item.Enabled)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets the report control by id. 
        /// If the id does not match any control, null will be returned.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        private Tools.ReportControl get_report_control_by_id(string id)
        {
            // Only the direct children of phReportControls are searched, and a match needs both
            // the ReportControl type and an equal ID.
            foreach (Control control in phReportControls.Controls)
            {
                if (control is Tools.ReportControl && control.ID == id)
                {
                    return control as Tools.ReportControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Hides the report controls.
        /// </summary>
        private void hide_report_controls()
        {
            // Every ReportControl in the placeholder is hidden and other controls are left alone,
            // so get_selected_report then finds no report until one is made visible again.
            foreach (Control control in phReportControls.Controls)
            {
                if (control is Tools.ReportControl)
                {
                    (control as Tools.ReportControl).Visible = false;
                }
            }
        }

        /// <summary>
        /// Activates the formats for simple list.
        /// </summary>
        /// <param name="formats">The formats.</param>
        private void activate_formats(params Tools.ReportFormat[] formats)
        {
            // Disable all
            foreach (ListItem item in rblFormatos.Items)
            {
                // All items are disabled first, so only the formats passed in remain enabled. The
                // selection is not changed here; fix_format_selection is what moves a selection
                // away from an item this disables.
                item.Enabled = false;
            }
            // Enable the required
            foreach (Tools.ReportFormat format in formats)
            {
                switch (format)
                {
                    case Tools.ReportFormat.PDF:
                        rblFormatos.Items.FindByValue("0").Enabled = true;
                        break;
                    case Tools.ReportFormat.Excel:
                        rblFormatos.Items.FindByValue("1").Enabled = true;
                        // Excel enables both "1" and "3", matching get_selected_format, where both
                        // values map to Excel.
                        rblFormatos.Items.FindByValue("3").Enabled = true;
                        break;
                    case Tools.ReportFormat.PlainText:
                        rblFormatos.Items.FindByValue("2").Enabled = true;
                        break;
                    case Tools.ReportFormat.Csv:
                        rblFormatos.Items.FindByValue("5").Enabled = true;
                        break;
                    case Tools.ReportFormat.Screen:
                        rblFormatos.Items.FindByValue("4").Enabled = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Wired to Init in InitializeComponent. Session["culture"] must hold a culture name.
        /// Formatting uses the specific culture built from it, while resources use the culture
        /// exactly as given.
        /// </summary>
        protected void Reportes_Init(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);

            // The resource base name is read from the AppSettings key "AppStrings".
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            // The first two letters of the culture become a column suffix for the XML lists, for
            // example "en-US" gives "en" and the column "Nombreen".
            cultura = Session["culture"].ToString().Substring(0, 2);

            divModulos.InnerText = LocRM.GetString("Modulo") + ":";
            divReportes.InnerText = LocRM.GetString("Reportes") + ":";
            lblTitulo.Text = '\t' + LocRM.GetString("Reportes");
            btnGenerar.Text = LocRM.GetString("GenerarReporte");

            // The module list is loaded without a filter and must be filled first, because the
            // report list is filtered by the module it then selects, for example "Modulo=3".
            dropDownConXml(cmbModulos, Server.MapPath("../Recursos/xmlModulos.xml"), "Nombre" + cultura, "Modulo", string.Empty);
            dropDownConXml(cmbReportes, Server.MapPath("../Recursos/xmlReportes.xml"), "Descripcion" + cultura, "Id", "Modulo=" + cmbModulos.SelectedValue.ToString());
            // Add report user controls
            add_report_controls();
        }

        /// <summary>
        /// Gets the selected module.
        /// </summary>
        /// <returns></returns>
        private Tools.ReportModule get_selected_module()
        {
            // Any exception from parsing, such as an empty or non-numeric selected value, is
            // turned into (ReportModule)(-1), so the caller always gets a value.
            try
            {
                return (Tools.ReportModule)int.Parse(cmbModulos.SelectedValue);
            }
            catch
            {
                return (Tools.ReportModule)(-1);
            }
        }

        /// <summary>
        /// Adds the report controls.
        /// </summary>
        private void add_report_controls()
        {
            // Each control is offered to add_report_control in this order, and those that qualify
            // are appended after the entries loaded from XML.
            add_report_control(rptDocumentaryAudit);
            add_report_control(rptImportExportFormLayoutLoad);
            add_report_control(rptValuesAuditLoad);
            add_report_control(rptRegularizationByModelForecast);
            add_report_control(rptInitialInventory);
            add_report_control(rptDictamenImpoExpo);
            add_report_control(rptImportInventoryBalances);
            add_report_control(ReportInventoryAdjustment);
            add_report_control(rptWebServiceLog);
            add_report_control(rptResultDischarge);
			add_report_control(rptResultNoDischarge);
            add_report_control(rptBalanceReport);
            add_report_control(rptReporteMovimientosInventario);
            add_report_control(rptExportReport);
            add_report_control(RptProximosXVencer);
            add_report_control(rptSaldoReglaOctava);
            add_report_control(ResultReport);
        }

        /// <summary>
        /// Adds the report control.
        /// </summary>
        /// <param name="reportControl">The report control.</param>
        private void add_report_control(Tools.ReportControl reportControl)
        {
            // A control is listed only when the user has access and its Module equals the selected
            // module. Its ReportTitle becomes the item text and its control ID becomes the item
            // value.
            if (reportControl.HasAccess)
            {
                Tools.ReportModule selectedModule = get_selected_module();
                if (reportControl.Module == selectedModule)
                {
                    cmbReportes.Items.Add(new ListItem(reportControl.ReportTitle, reportControl.ID));
                }
            }
        }
        
        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent subscribes Reportes_Init before base.OnInit raises the Init event,
        /// so the handler runs in this same page life-cycle pass.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Init += new System.EventHandler(this.Reportes_Init);
            this.PreRender += new EventHandler(this.Reportes_PreRender);
        }

        #endregion

        /// <summary>
        /// On a module change, the report list is rebuilt from the sender's selected value and the
        /// matching report controls are appended again. The release-demand row is then hidden, the
        /// parameter fields are reloaded and the error label is cleared.
        /// </summary>
        protected void cmbModulos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DropDownList dl = (DropDownList)sender;
                dropDownConXml(cmbReportes, Server.MapPath("../Recursos/xmlReportes.xml"), "Descripcion" + cultura, "Id", "Modulo=" + dl.SelectedValue.ToString());
                // Add report user controls
                add_report_controls(); 
                trReleaseDemand.Visible = false;
                cargarCamposParametros();
                lblGenerarError.Text = string.Empty;
            }
            catch (SupplyTrackValidationException error)
            {
                // Only SupplyTrackValidationException is caught here, and it is rethrown. Other
                // exceptions also propagate unchanged.
                throw error;
            }
        }

        /// <summary>
        /// The XML is read into a DataSet, and its first table is filtered with condicion as a
        /// DataView row filter; an empty condition keeps every row. The list is then filled with
        /// dataValue as the item value and dataText as the item text.
        /// </summary>
        private void dropDownConXml(DropDownList dl, string xmlReporte, string dataText, string dataValue, string condicion)
        {
            clsObtenDS ds = new clsObtenDS();
            DataSet dsxml = ds.LeerXMLEnDataSet(xmlReporte);
            DataView dv = new DataView(dsxml.Tables[0], condicion, "", DataViewRowState.CurrentRows);
            ds.LlenaDropDown(dl, dv, dataValue, dataText, false);
            RemoveReportsWithoutAccess(dl, xmlReporte, condicion);
        }

        private void RemoveReportsWithoutAccess(DropDownList dl, string xmlReporte, string condicion)
        {
            // Only the exact filter string "Modulo=9" triggers a check, so calls with any other
            // condition, including the module list's empty one, remove nothing. Item "72" is
            // removed when the user is not in role "1340".
            if (condicion == "Modulo=9")
            {
                SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
                if (!securityBLL.IsInRole("1340"))
                    dl.Items.Remove(dl.Items.FindByValue("72"));
            }            
        }

        /// <summary>
        /// Gets the selected format.
        /// </summary>
        /// <returns>The selected format for the report</returns>
        private Tools.ReportFormat get_selected_format()
        {
            // rblFormatos must have a selected item, because SelectedItem is null otherwise. Both
            // "1" and "3" give Excel, and any unknown value falls back to PDF.
            switch (rblFormatos.SelectedItem.Value.ToString())
            {
                case "0":
                    return Tools.ReportFormat.PDF;
                case "1":
                    return Tools.ReportFormat.Excel;
                case "2":
                    return Tools.ReportFormat.PlainText;
                case "3":
                    return Tools.ReportFormat.Excel;
                case "4":
                    return Tools.ReportFormat.Screen;
                case "5":
                    return Tools.ReportFormat.Csv;
                default:
                    return Tools.ReportFormat.PDF;
            }
        }
        /// <summary>
        /// Gets the user control of the selected report. 
        /// If no control is found, null will be returned.
        /// </summary>
        /// <returns></returns>
        private Tools.ReportControl get_selected_report()
        {
            // The first visible ReportControl wins, so this relies on the others being hidden. A
            // null result means the chosen report has no user control.
            foreach (Control control in phReportControls.Controls)
            {
                if (control is Tools.ReportControl && (control as Tools.ReportControl).Visible)
                {
                    return control as Tools.ReportControl;
                }
            }
            return null;
        }

        protected void btnGenerar_Click(object sender, EventArgs e)
        {
            try
            {
                // This extra check runs only when the query string IdReporte is "89".
                if (Request.QueryString["IdReporte"] != null && Request.QueryString["IdReporte"] == "89")
                {
                    string[] controlIds = Page.Request.Form.AllKeys;
                    string[] reverseControlIds = new string[controlIds.Length];
                    int j = 0;
                    // The posted form keys are sorted and then copied element by element in that
                    // sorted order.
                    Array.Sort(controlIds);
                    foreach (string item in controlIds)
                    {
                        reverseControlIds[j] = item;
                        j++;
                    }
                    string editLinkButton = reverseControlIds[8];
                    // The hidden model field and the report-type list are found by their
                    // "$"-joined paths inside rptMaterialStructure. Generation stops with an error
                    // when the model value is "0" and the type is "Standard".
                    Control control = Page.FindControl("rptMaterialStructure" + "$" + "AutoModel" + "$" + "hfdId");
                    Control controlRadioButtonList = Page.FindControl("rptMaterialStructure" + "$" + "RadioType");
                    HiddenField hfModelNumber = (HiddenField)control;
                    RadioButtonList rblReportType = (RadioButtonList)controlRadioButtonList;
                    string modelNumberValue = hfModelNumber.Value;
                    string reportTypeValue = rblReportType.SelectedValue;
                    if (modelNumberValue == "0" && reportTypeValue == "Standard")
                    {
                        lblGenerarError.Text = Resources.LogMessages.InvalidModelNumber;
                        return;
                    }
                    else
                    {
                        lblGenerarError.Text = string.Empty;
                    }
                }

                // The report is produced only when a postback event source was posted or when any
                // posted key resolves to a Button on the page. Otherwise nothing is generated, but
                // the error label is still cleared.
                string postEventSource = Request.Params[postEventSourceID];
                bool blWait = false;
                if (!string.IsNullOrEmpty(postEventSource))
                    blWait = true;

                string[] postKeys = Page.Request.Form.AllKeys;
                foreach (string key in postKeys)
                {
                    Control ctrl = Page.FindControl(key);
                    if (ctrl is Button)
                        blWait = true;
                }

                if (blWait)
                {
                    // A report with no visible user control goes through GeneraURL with the format
                    // value, the report ID, Session["IdCompania"] and the culture prefix.
                    // Session["IdCompania"] must therefore be set.
                    Tools.ReportControl report = get_selected_report();
                    if (report == null)
                    {
                        lblMensajes.Text = string.Empty;
                        GeneraURL(rblFormatos.SelectedValue.ToString(), cmbReportes.SelectedValue.ToString(), Session["IdCompania"].ToString(), cultura);
                    }
                    else
                    {
                        Tools.ReportFormat format = get_selected_format();
                        // For a list control, Text returns the selected value, so ReportScreen is
                        // true exactly when value "4" (Screen) is chosen.
                        report.ReportScreen = rblFormatos.Text == "4";
                        if (format == Tools.ReportFormat.Screen)
                        {
                            // For Screen, the data set and report ID are stored in the session
                            // under "consulta" and "idReporte". A startup script then opens
                            // Pag_ScreenReport.aspx in a popup named screenReport.
                            DataSet dataSource = report.GenerateDataSource();
                            if (dataSource != null)
                            {
                                string strScript = string.Empty;
                                string strFeatures = "'width=990,height=600,top=250,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'";
                                Session.Add("consulta", dataSource);
                                Session.Add("idReporte", cmbReportes.SelectedValue.ToString());
                                strScript = "<script language=javascript>window.open('Pag_ScreenReport.aspx','screenReport'," + strFeatures + ")</script>";
                                ScriptManager.RegisterStartupScript(Page, this.GetType(), "Startup", strScript, false);
                            }
                            else
                            {
                                // A null data source becomes an exception whose message the catch
                                // below shows to the user.
                                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
                            }
                        }
                        else
                        {
                            // For every other format, the control's prepared report is used, and
                            // when it returns null the control's default prepared report is used
                            // instead. The result is then written to the response.
                            PreparedReport preparedReport = report.GeneratePreparedReport(format);
                            if (preparedReport == null)
                            {
                                preparedReport = report.GenerateDefaultPreparedReport(format);
                            }
                            Tools.ReportTool.Send(Response, preparedReport, false);
                        }
                    }
                }
                // This line is reached only when no exception was thrown, so an error shown from
                // an earlier step is cleared only on success.
                lblGenerarError.Text = string.Empty;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Rethrown so that aborting the request, as Response.End does, is not logged or
                // shown as an error.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and its message is shown in lblGenerarError, with
                // ToString used if the message is null.
                Objects.ErrorLog.Insert(ex);
                lblGenerarError.Text = ex.Message ?? ex.ToString();
            }
        }
    }
}
