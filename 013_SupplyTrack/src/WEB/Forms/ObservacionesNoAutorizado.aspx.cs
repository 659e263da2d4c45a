/*
 * Shows and records audit observations for the prepedimento named by the IdPrepedimento query
 * value. With Accion "L" the page shows a read-only history grid, and only rows that precede an
 * unresolved observation can take a justification. With any other Accion it shows a selectable
 * grid: checked rows with text are saved as rejection records, the prepedimento status becomes
 * "N", and mail is sent grouped by recipient language. A "Reject" post-back runs the same save and
 * may ask the client to call the customs-broker service, which later arrives as a second
 * post-back.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
namespace SupplyTrack
{
	/// <summary>
	/// Summary description for ObservacionesNoAutorizado.
	/// </summary>
	public class ObservacionesNoAutorizado : SupplyTrackPage
	{		
		protected System.Web.UI.HtmlControls.HtmlTable Table2;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
		protected System.Web.UI.HtmlControls.HtmlTable tblGrid;
		protected System.Web.UI.WebControls.Label lblMesage;
		protected System.Web.UI.WebControls.DataGrid grdRechazar;
		protected System.Web.UI.HtmlControls.HtmlTable Table1;
		protected System.Web.UI.WebControls.DataGrid grdObservaciones;
		protected System.Web.UI.WebControls.Button btnAplicar;
		protected System.Web.UI.WebControls.Button btnApplyNotClosed;
		protected System.Web.UI.WebControls.CustomValidator cust;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		/// <summary>
		/// Created anew by Cultura at the start of every Page_Load, so members that run later in
		/// the request can read localized strings through it.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;

		#region <Events>
		protected void Page_Load(object sender, EventArgs e)
		{
      try
      {
        // Must run first, because every header text, button text and validation message below
        // comes from the LocRM that this call builds.
        Cultura();
        // Without an id the page only shows the message: no grid is bound and no post-back event
        // is handled.
        if (Request.QueryString["IdPrepedimento"] == null)
        {
          cust.ErrorMessage = LocRM.GetString("IndicarPrepedimento");
          cust.IsValid = false;
          return;
        }

        if (!IsPostBack)
        {
          // Accion is read only on the first request. If it is missing, ToString throws a
          // NullReferenceException, which the catch below does not handle because that catch only
          // takes SupplyTrackValidationException.
          if (Request.QueryString["Accion"].ToString() == "L")
          {
            // List mode shows the observation history with no apply button.
            btnAplicar.Visible = false;
            grdRechazar.Visible = false;
            grdObservaciones.Visible = true;

            //============
            // labels de los Grid's
            //===========
            grdObservaciones.Columns[0].HeaderText = LocRM.GetString("Campo");
            grdObservaciones.Columns[1].HeaderText = LocRM.GetString("Fecha");
            grdObservaciones.Columns[2].HeaderText = LocRM.GetString("Usuario");
            grdObservaciones.Columns[3].HeaderText = LocRM.GetString("Observaciones");
            //===========
            CargarGridObservaciones();
          }
          else
          {
            // Reject mode shows the selectable grid. Both apply buttons get the same localized
            // caption because SelectApplyButton may swap one for the other.
            btnAplicar.Visible = true;
            grdObservaciones.Visible = false;
            grdRechazar.Visible = true;
            grdRechazar.Columns[2].HeaderText = LocRM.GetString("Campo");
            grdRechazar.Columns[3].HeaderText = LocRM.GetString("Observaciones");
            btnAplicar.Text = LocRM.GetString("Aplicar");
            btnApplyNotClosed.Text = LocRM.GetString("Aplicar");
            //===========

            CargarGridRechazar();            
            SelectApplyButton();
          }
        }        

        // This step runs on every request after the first-load setup. A source named "Reject"
        // saves the checked rows from the current grid state. A source named
        // "ConfirmedSendPedimentoStatusToCustomBroker" sends the status to the broker service. Any
        // other source, or none, is ignored.
        string eventSourceID = Request.Params[postEventSourceID];
        if (eventSourceID != null)
        {
          switch (eventSourceID)
          {
            case "Reject":
              RejectImpoExpo();
              break;
            case "ConfirmedSendPedimentoStatusToCustomBroker":
              CallWSCustomBroker();
              break;
            default:
              break;
          }
        }
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
		}

		#region Web Form Designer generated code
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
			this.grdRechazar.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdRechazar_ItemDataBound);
			this.grdObservaciones.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdObservaciones_ItemCommand);
			this.grdObservaciones.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdObservaciones_ItemDataBound);

		}
		#endregion
		
		protected void btnAplicar_Click(object sender, EventArgs e)
		{
      try
      {
        int registros = 0;
        foreach (DataGridItem item in grdRechazar.Items)
        {
          // This local named cust is the validator inside the row and hides the page field of the
          // same name; the catch block below uses the page field.
          CustomValidator cust = (CustomValidator)item.Cells[3].FindControl("custObservaciones");
          CheckBox chk = (CheckBox)item.Cells[0].FindControl("chkSeleccionar");
          TextBox txt = (TextBox)item.Cells[3].FindControl("txtObservaciones");
          // A row is valid when it is unchecked or has non-blank observation text. For example, a
          // checked row whose text is "  " fails, and Page.IsValid then stops the whole action.
          cust.IsValid = !chk.Checked || !txt.Text.Trim().Equals(string.Empty);

          if (chk.Checked) registros++;
          txt.CssClass = chk.Checked ? "CampoObligatorio" : string.Empty;
        }

        // The per-row validators set above feed Page.IsValid, so one checked row with blank text
        // means nothing is saved.
        if (!Page.IsValid) return;

        // Every row is valid but none is checked, so a localized message is shown through the page
        // validator.
        if (registros == 0) throw new SupplyTrack.Exceptions.SupplyTrackValidationException(LocRM.GetString("IndicaObservacionesPrepedimento"));

        int idPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"].ToString());

        foreach (DataGridItem item in grdRechazar.Items)
        {
          if (((CheckBox)item.Cells[0].FindControl("chkSeleccionar")).Checked)
          {
            int newid = int.MinValue;
            // The DataGrid renders an empty cell as "&nbsp;". In that case int.MinValue is passed
            // as the existing audit id; otherwise the id already in the cell is reused.
            if (item.Cells[4].Text != "&nbsp;") newid = int.Parse(item.Cells[4].Text);
            // Saves a record with action "R", using the field code from cell 1 and the trimmed
            // observation text. The call returns the record id.
            newid = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.AplicarAuditoriaPrepedimento(Tools.ApplicationSettings.ConnectionString, newid, int.MinValue, idPrepedimento, item.Cells[1].Text, ((TextBox)item.Cells[3].FindControl("txtObservaciones")).Text.Trim(), User.Identity.Name, "R");
            // The returned id is written back into the cell, so a later submit in the same page
            // state reuses that id instead of passing int.MinValue. If an exception stops the loop
            // part way, the rows before it stay saved.
            item.Cells[4].Text = newid.ToString();
          }
        }
        // Status "N" is set only after every checked row has been saved. The notification for the
        // "Rechazar" action follows.
        MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarEstatusPrepedimento(Tools.ApplicationSettings.ConnectionString, idPrepedimento, "N", User.Identity.Name);
        EnviarNotificacion("Rechazar",idPrepedimento);
        // The script reloads the opener window and closes this popup. Every registration under the
        // key "me" shares that key, so within one request only the first one is emitted.
        ClientScript.RegisterClientScriptBlock(this.GetType(), "me", "<script>javascript:window.opener.document.location.reload();window.close();</script>");
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
		}
		
		#endregion
    private void Cultura()
		{
			// For "en", the formatting culture becomes "en-US" while the UI culture stays "en".
			// Any other value is used for both as given. A missing session culture throws on
			// ToString.
			if(Session["culture"].ToString() == "en")
				Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString() + "-US");
			else
				Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString());

			Thread.CurrentThread.CurrentUICulture= new CultureInfo(Session["culture"].ToString());
			// The base name of the resource set comes from the AppStrings setting and is looked up
			// in the executing assembly.
			LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
		}

    private void EnviarNotificacion(string accion, int idPrepedimento)
    {
      try
      {
        string connectionStr = Tools.ApplicationSettings.ConnectionString;
        //Revisar destinatarios de acuerdo a la configuración
        DataTable dtConfigDest = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionStr, "PP", accion, int.Parse(Session["IdCompania"].ToString())).Tables[0];
        // Actor codes build a list delimited by commas on both sides, so a whole code can be
        // matched with ",CODE,". For example, rows (false,"COM"), (true), (true) give ",COM,PER,".
        string actores = ",";
        bool isClientePreview = false;
        foreach (DataRow row in dtConfigDest.Rows)
        {
          // Every personalized row collapses into a single PER entry, whatever the number of such
          // rows.
          if (!bool.Parse(row["Personalizada"].ToString()))
            actores = actores + row["Actor"].ToString() + ",";
          else if (!actores.Contains(",PER,"))
            actores += "PER,";
        }
        // If the SCL actor is configured, each mail is sent with a read confirmation request (the
        // confirmacionLectura argument of EnviarMail).
        isClientePreview = actores.IndexOf(",SCL,") > -1;
        actores.Replace("SCL,", string.Empty);
        // No configured recipients, so no mail and no log entry.
        if (actores == ",") return;

        DataTable dtDest = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionStr, idPrepedimento, actores, User.Identity.Name, int.Parse(Session["IdCompania"].ToString())).Tables[0];

        string destinatarios = string.Empty;
        string idiomaNotificacionActual = string.Empty;
        string[] resultados = null;
        // Recipients are batched by runs of equal IdiomaNotificacion. Rows en:a, en:b, es:c send
        // "a,b," in en and then "c," in es. The same language appearing in non-adjacent rows
        // produces separate mails.
        foreach (DataRow rowDest in dtDest.Rows)
        {
          if (rowDest["IdiomaNotificacion"].ToString() == idiomaNotificacionActual)
          {
            destinatarios += rowDest["Email"].ToString() + ",";
            continue;
          }
          else
          {
            if (destinatarios != string.Empty)
            {
              resultados = EnviarMail(idPrepedimento, destinatarios, idiomaNotificacionActual, isClientePreview, accion);
              destinatarios = string.Empty;
            }
            idiomaNotificacionActual = rowDest["IdiomaNotificacion"].ToString();
            destinatarios += rowDest["Email"].ToString() + ",";
          }
        }

        // Sends the final batch, which the loop never flushes.
        if (destinatarios != string.Empty)
        {
          resultados = EnviarMail(idPrepedimento, destinatarios, idiomaNotificacionActual, isClientePreview, accion);
          destinatarios = string.Empty;
        }

        // The log call gets the sender, subject and failed addresses returned by the most recent
        // EnviarMail, together with the whole recipient table.
        if (resultados != null)
          MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(connectionStr, "PP", idPrepedimento, User.Identity.Name, resultados[0], resultados[1], resultados[2], dtDest);
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
    }

    private string[] EnviarMail(int idPrepedimento, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion)
    {
      LoginInfo logInfo = getLoginInfo();
      DataSet rs = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionPrepedimento(Tools.ApplicationSettings.ConnectionString, idPrepedimento, User.Identity.Name, idiomaNotificacion);
      // A DataSet must have EnforceConstraints off before its XmlDataDocument is edited through
      // the XML API, as the appended nodes below do.
      rs.EnforceConstraints = false;
      XmlDataDocument dom = new XmlDataDocument(rs);
      // The three extra values are appended as child elements of the first Table row element, next
      // to the data columns, so the XSLT template can read them.
      XmlNode rowTable = dom.SelectSingleNode("//Table");
      XmlElement _newNode = dom.CreateElement("URLSitio");
      _newNode.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
      rowTable.AppendChild(_newNode);
      _newNode = dom.CreateElement("URLSitioEstilo");
      _newNode.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
      rowTable.AppendChild(_newNode);
      _newNode = dom.CreateElement("AccionRealizada");
      _newNode.InnerText = accion;
      rowTable.AppendChild(_newNode);

      DataRow rowRS = rs.Tables[0].Rows[0];
      string reference = "";
      // An empty Referencia falls back to a fixed placeholder, chosen in English when the
      // notification language starts with "en" and in Spanish otherwise.
      if (rowRS["Referencia"] != null && rowRS["Referencia"].ToString() != "")
        reference = rowRS["Referencia"].ToString();
      else
      {
        if (idiomaNotificacion.StartsWith("en"))
          reference = "(Without reference)";
        else
          reference = "(Sin referencia)";
      }
      string subject = LocRM.GetString("NotificacionPrepedimento") + " " + reference;
      Objects.Settings settings = getSettingsObject();
      // When company settings exist, their PreSubjectText and a space are put in front. For
      // example, "[QA]" + "Notif R-1" gives "[QA] Notif R-1".
      subject = subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);
      
      BLL.GeneralContentBLL generalContentBLL = new BLL.GeneralContentBLL(new LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });

      // The sender is the URG_Email column. The recipients pass through
      // GetNotificationsCopyByEmail. The body comes from the XML document transformed with the
      // NotificacionPrepedimento.xslt template. The call returns the addresses that were not sent.
      string correosNoEnviados = generalContentBLL.EnviarNotificacion(
                                          rowRS["URG_Email"].ToString(),
                                          generalContentBLL.GetNotificationsCopyByEmail(destinatarios),
                                          subject,
                                          dom,
                                          Server.MapPath("../Recursos/Plantillas/NotificacionPrepedimento.xslt"),
                                          idiomaNotificacion,
                                          System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"],
                                          confirmacionLectura,
                                          logInfo.Culture,
                                          logInfo.Login,
                                          logInfo.IdCompany,
                                          System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);

      // A send error is shown in lblMesage, followed by the affected addresses when there are any.
      if (generalContentBLL.MessageExeption != string.Empty)
      {
        if (generalContentBLL.CorreosExeption == string.Empty)
          lblMesage.Text = generalContentBLL.MessageExeption;
        else
          lblMesage.Text = generalContentBLL.MessageExeption + generalContentBLL.CorreosExeption;
      }
      // The order [sender, subject, unsent addresses] is what EnviarNotificacion passes on, by
      // index, to the log.
      string[] temp = { rowRS["URG_Email"].ToString(), subject, correosNoEnviados };
      return temp;
    }

    /// <summary>
    /// Looks up the settings of the logged-in user's company and returns the first match, or null
    /// when there is none.
    /// </summary>
    private Objects.Settings getSettingsObject()
    {
      BLL.SettingsBLL settingsBLL = new BLL.SettingsBLL(new SupplyTrack.Objects.LoginInfo());
      Objects.Settings settings = new Objects.Settings();
      IList<Objects.Settings> coll = new List<Objects.Settings>();
      settings.IdCompany = getLoginInfo().IdCompany;
      coll = settingsBLL.Select(settings);
      if (coll.Count > 0)
        return coll[0];
      else return null;
    }

    #region <GridRechazar>
		private void CargarGridRechazar()
		{
      try
      {
        // The query takes an extra true argument that the history query in CargarGridObservaciones
        // does not pass; texts follow the session culture.
        DataTable dt = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarAuditoriaPrepedimento(Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdPrepedimento"]), Session["culture"].ToString(), true).Tables[0];
        grdRechazar.DataSource = dt;
        grdRechazar.DataBind();
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
		}

		private void AgregaFila(DataTable dt, string campo, string nombreCampo, string observaciones, int idAuditoria)
		{
			DataRow row = dt.NewRow();
			row["Campo"] = campo;
			row["NombreCampo"] = nombreCampo;
			dt.Rows.Add(row);
		}
    #endregion

    #region <GridObservaciones>
		private void CargarGridObservaciones()
		{
      try
      {
        // Binds the audit history. When there is at least one row, the last item's Justificar link
        // is made visible after binding.
        DataTable dt = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarAuditoriaPrepedimento(Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdPrepedimento"]), Session["culture"].ToString()).Tables[0];
        grdObservaciones.DataSource = dt;
        grdObservaciones.DataBind();

        //en el grid de observaciones hacer visible el botón de editar de la última rechazada
        if (dt.Rows.Count > 0)
        {
          ((LinkButton)grdObservaciones.Items[grdObservaciones.Items.Count - 1].Cells[4].FindControl("lnkJustificar")).Visible = true;
        }
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
		}

		/// <summary>
		/// Justificar puts the row into edit mode: the justification box and its required validator
		/// turn on, and the links swap. Cancelar reverses this. Aplicar saves the justification.
		/// </summary>
		private void grdObservaciones_ItemCommand(object source, DataGridCommandEventArgs e)
		{
      try
      {
        switch (e.CommandName)
        {
          case "Justificar":
            ((TextBox)e.Item.Cells[3].FindControl("txtJustificacion")).Visible = true;
            ((RequiredFieldValidator)e.Item.Cells[3].FindControl("reqJustificacion")).Enabled = true;
            ((LinkButton)e.Item.Cells[4].FindControl("lnkJustificar")).Visible = false;
            ((LinkButton)e.Item.Cells[4].FindControl("lnkAplicar")).Visible = true;
            ((LinkButton)e.Item.Cells[4].FindControl("lnkCancelar")).Visible = true;
            break;
          case "Aplicar":
            // The required validator enabled by Justificar blocks a save with an empty
            // justification.
            if (!Page.IsValid) return;
            int idAuditoria;
            // When cell 5 is empty, the audit id comes from the grid's DataKeys for this row;
            // otherwise it comes from the id in the cell.
            if (e.Item.Cells[5].Text == "&nbsp;")
              idAuditoria = int.Parse(grdObservaciones.DataKeys[e.Item.ItemIndex].ToString());
            else
              idAuditoria = int.Parse(e.Item.Cells[5].Text);
            // Saves a record with action "J" against the existing audit id, passing int.MinValue
            // as the new-record id.
            MELTEMEX.SupplyTrack.Clases.clsPrepedimento.AplicarAuditoriaPrepedimento(Tools.ApplicationSettings.ConnectionString, int.MinValue, idAuditoria, int.Parse(Request.QueryString["IdPrepedimento"]), e.Item.Cells[6].Text, ((TextBox)e.Item.Cells[3].FindControl("txtJustificacion")).Text.Trim(), User.Identity.Name, "J");
            // Rebinding discards the row's edit state and reapplies link visibility from the data.
            CargarGridObservaciones();
            break;
          case "Cancelar":
            ((TextBox)e.Item.Cells[3].FindControl("txtJustificacion")).Visible = false;
            ((RequiredFieldValidator)e.Item.Cells[3].FindControl("reqJustificacion")).Enabled = false;
            ((LinkButton)e.Item.Cells[4].FindControl("lnkJustificar")).Visible = true;
            ((LinkButton)e.Item.Cells[4].FindControl("lnkAplicar")).Visible = false;
            ((LinkButton)e.Item.Cells[4].FindControl("lnkCancelar")).Visible = false;
            break;
          default:
            break;
        }
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
    }

		/// <summary>
		/// A row with an empty cell 5 is bold and makes the previous row's Justificar link visible.
		/// Any other row has cell 0 cleared. For rows A(empty), B(7), C(empty): A is bold, B's
		/// first cell is blank, and C is bold and shows B's link.
		/// </summary>
		private void grdObservaciones_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
      try
      {
        switch (e.Item.ItemType)
        {
          case ListItemType.Item:
          case ListItemType.AlternatingItem:
            if (e.Item.Cells[5].Text == "&nbsp;")
            {
              e.Item.Font.Bold = true;
              if (e.Item.ItemIndex > 0)
              {
                ((LinkButton)grdObservaciones.Items[e.Item.ItemIndex - 1].Cells[4].FindControl("lnkJustificar")).Visible = true;
              }
            }
            else
            {
              e.Item.Cells[0].Text = string.Empty;
            }
            break;
        }
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
    }
    private void grdRechazar_ItemDataBound(object sender, DataGridItemEventArgs e)
    {
      try
      {
        switch (e.Item.ItemType)
        {
          case ListItemType.Item:
          case ListItemType.AlternatingItem:
            CheckBox chkSeleccionar = (CheckBox)e.Item.Cells[0].FindControl("chkSeleccionar");
            // A row bound as already checked cannot be unchecked, and its text box gets the
            // required-field style.
            chkSeleccionar.Enabled = !chkSeleccionar.Checked;
            TextBox txtObservaciones = (TextBox)e.Item.Cells[3].FindControl("txtObservaciones");
            txtObservaciones.CssClass = chkSeleccionar.Checked ? "CampoObligatorio" : string.Empty;
            break;
        }
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
    }
    #endregion

    /// <summary>
    /// If the prepedimento exists and is not closed, btnApplyNotClosed replaces btnAplicar. In
    /// every other case the visibility set by Page_Load stays.
    /// </summary>
    private void SelectApplyButton()
    {
      LoginInfo loginInfo = getLoginInfo();
      BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(loginInfo);
      Objects.Pedimento pedimento = new Objects.Pedimento();
      int IdPedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
      pedimento = pedimentoBLL.Select(IdPedimento);

      if (pedimento != null)
      {
        if (!pedimento.Cerrado)
        {
          btnAplicar.Visible = false;
          btnApplyNotClosed.Visible = true;
        }
      }
    }

    /// <summary>
    /// Runs for the "Reject" post-back. It uses the same per-row checks and saves as
    /// btnAplicar_Click, but raises an ImportExportFormRejected event instead of sending mail
    /// directly.
    /// </summary>
    private void RejectImpoExpo()
    {
      try
      {
        LoginInfo loginInfo = getLoginInfo();
        BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(loginInfo);
        Objects.Pedimento pedimento = null;
        int registros = 0;
        foreach (DataGridItem item in grdRechazar.Items)
        {
          CustomValidator cust = (CustomValidator)item.Cells[3].FindControl("custObservaciones");
          CheckBox chk = (CheckBox)item.Cells[0].FindControl("chkSeleccionar");
          TextBox txt = (TextBox)item.Cells[3].FindControl("txtObservaciones");
          cust.IsValid = !chk.Checked || !txt.Text.Trim().Equals(string.Empty);

          if (chk.Checked) registros++;
          txt.CssClass = chk.Checked ? "CampoObligatorio" : string.Empty;
        }
        if (registros == 0) throw new SupplyTrack.Exceptions.SupplyTrackValidationException(LocRM.GetString("IndicaObservacionesPrepedimento"));

        int idPrepedimento = int.Parse(Request.QueryString["IdPrepedimento"].ToString());

        foreach (DataGridItem item in grdRechazar.Items)
        {
          if (((CheckBox)item.Cells[0].FindControl("chkSeleccionar")).Checked)
          {
            int newId = int.MinValue;
            if (item.Cells[4].Text != "&nbsp;") newId = int.Parse(item.Cells[4].Text);
            newId = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.AplicarAuditoriaPrepedimento(Tools.ApplicationSettings.ConnectionString, newId, int.MinValue, idPrepedimento, item.Cells[1].Text, ((TextBox)item.Cells[3].FindControl("txtObservaciones")).Text.Trim(), User.Identity.Name, "R");
            item.Cells[4].Text = newId.ToString();
          }
        }

        MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ActualizarEstatusPrepedimento(Tools.ApplicationSettings.ConnectionString, idPrepedimento, "N", User.Identity.Name);

        #region "Notification"
        // The event is given the prepedimento id and is disposed when the using block ends.
        using (var evNotification = new SupplyTrack.Events.ImportExportFormRejected())
        {
          evNotification.IdPedimento = idPrepedimento;
        }
        #endregion

        #region "ServicioReestablecido/WSCustomBroker"
        // The broker step applies only when CallCustomBrokerSystem is on and the configured status
        // service is "SISWebServiceStatusPedimento". Because of &&, the second setting is read
        // only when the first is true.
        if (new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameBool("CallCustomBrokerSystem").BoolResult &&
          new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceStatusPedimento").StringResult.Equals("SISWebServiceStatusPedimento"))
        {
          // With the broker step active but no positive id or no pedimento found, no script is
          // registered, so the window stays open.
          if (idPrepedimento > 0)
          {
            pedimento = pedimentoBLL.Select(idPrepedimento);
            if (pedimento != null)
            {
              bool? isPatenteAutorizada = pedimentoBLL.IsPatenteAutorizada(pedimento.IdPatente);
              if (isPatenteAutorizada.HasValue && isPatenteAutorizada.Value)
              {
                // For an authorized patente, the client function CallWSCustomBrokerSystem is
                // started; otherwise the popup reloads its opener and closes.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "SentPedimentoStatusToCustomBroker_Consolidado", "CallWSCustomBrokerSystem();", true);
              }
              else
                ClientScript.RegisterClientScriptBlock(this.GetType(), "me", "<script>javascript:window.opener.document.location.reload();window.close();</script>");
            }
          }
        }
        else
          ClientScript.RegisterClientScriptBlock(this.GetType(), "me", "<script>javascript:window.opener.document.location.reload();window.close();</script>");
        #endregion
      }
      catch (SupplyTrack.Exceptions.SupplyTrackValidationException rex)
      {
        cust.ErrorMessage = getSupplyTrackErrorMessage(rex.Message);
        cust.IsValid = false;
      }
    }

    /// <summary>
    /// Handles the "ConfirmedSendPedimentoStatusToCustomBroker" post-back. isPatenteAutorizada
    /// stays null when no pedimento is found.
    /// </summary>
    private void CallWSCustomBroker()
    {      
      int IdPedimento = int.Parse(Request.QueryString["IdPrepedimento"].ToString());
      LoginInfo loginInfo = getLoginInfo();
      BLL.PedimentoBLL pedimentoBLL = new BLL.PedimentoBLL(loginInfo);
      Objects.Pedimento pedimento = pedimentoBLL.Select(IdPedimento);
      bool? isPatenteAutorizada = null;
      if (pedimento != null)
      {
        isPatenteAutorizada = pedimentoBLL.IsPatenteAutorizada(pedimento.IdPatente);
      }
      // The status is sent only for a positive id with an explicitly authorized patente. A null
      // service reply registers no script.
      if (IdPedimento > 0 && (isPatenteAutorizada.HasValue && isPatenteAutorizada.Value))
      {
        XmlDocument xmlReturnPedimentoStatus = pedimentoBLL.SendStatusToCustomBrokerSystem(IdPedimento, null);
        if (xmlReturnPedimentoStatus != null)
        {
          Enums.EnumPedimentoStatus pedimentoStatusReturn = pedimentoBLL.GetStatusPedimento(xmlReturnPedimentoStatus);
          if (pedimentoStatusReturn == Enums.EnumPedimentoStatus.Error)
          {
            string mensajeError = string.Empty;
            // The message is the ErrorLog resource, the service name, then the Log resource and
            // the returned logs joined by commas.
            mensajeError = Resources.SupplyTrack.ErrorLog + " " + new SettingsBLL(loginInfo).SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceStatusPedimento").StringResult;
            mensajeError += " " + Resources.SupplyTrack.Log + ": " + pedimentoBLL.GetLogsStatusPedimento(xmlReturnPedimentoStatus, ",");
            mensajeError = mensajeError.Replace("\n", " ");
            // Newlines become spaces and the text is escaped with JavaScriptStringEncode, so it
            // can sit inside the single-quoted ShowWSLogError argument.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "WSLogsError", "ShowWSLogError('" + HttpUtility.JavaScriptStringEncode(mensajeError) + "');", true);
          }
          else
          {
            ClientScript.RegisterClientScriptBlock(this.GetType(), "me", "<script>javascript:window.opener.document.location.reload();window.close();</script>");
          }
        }
      }
      else
      {
        // Only an explicit false closes the popup. A null authorization result leaves the page as
        // it is.
        if (isPatenteAutorizada.HasValue && !isPatenteAutorizada.Value)
        {
          ClientScript.RegisterClientScriptBlock(this.GetType(), "me", "<script>javascript:window.opener.document.location.reload();window.close();</script>");
        }
      }      
    }
}
}
