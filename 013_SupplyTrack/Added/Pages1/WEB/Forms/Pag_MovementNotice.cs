// Written for the build: the movement notice form that ~/WEB/Forms/Pag_MovementNotice.aspx answers and no first-commit file
// holds. Pag_SearchMovementNotice's New opens it with no query string (a new notice, its folio the company's next by its
// numbering pattern, GetMovementNoticeFolio); the portal's link (Urls) opens a notice by IdMovementNotice. It shows the
// fields that MovementNoticeBLL's Insert and Update store (InsertMovementNotice, UpdateMovementNotice): folio, control
// number, dates, the operation, transfer and movement types (MovementNoticeLng of type M), origin and destination
// locations, the customs broker's patent and customs office and who prepares it, and saves through that BLL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MovementNotice : SupplyTrackPage
    {
        protected Label lblTitle, lblMessages, lblFolio, lblControlNumber, lblCreationDate, lblMovementDate, lblOperationType,
            lblTransferType, lblMovementType, lblOriginLocation, lblDestinationLocation, lblPatente, lblCustoms, lblNameElaborate, lblCURP;
        protected TextBox txtFolio, txtControlNumber, txtCreationDate, txtMovementDate, txtNameElaborate, txtCURP;
        protected DropDownList ddlOperationType, ddlTransferType, ddlMovementType, ddlOriginLocation, ddlDestinationLocation, ddlPatente, ddlCustoms;
        protected Button btnSave, btnBack;
        protected ResourceManager LocRM;

        /// <summary>
        /// A missing query value gives -1, which the page treats as a new notice. A non-numeric
        /// value makes int.Parse throw FormatException.
        /// </summary>
        protected int IdMovementNotice
        {
            get { return int.Parse(Request.QueryString["IdMovementNotice"] ?? "-1"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The culture comes from Session["culture"] on every request. It must be set before
            // the resource lookups below so that labels and dates use that language.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            LoginInfo v_LoginInfo = getLoginInfo();
            // The role check runs on every request, postbacks included, before any data is loaded.
            // Response.Redirect(string) ends the response, so nothing after it runs for a user
            // without the role.
            if (!new SecurityBLL(v_LoginInfo).IsInRole("1590"))
                Response.Redirect("~/Formas/noacceso.aspx");

            // The labels and lists are filled only on the first request; on postbacks the controls
            // keep their state.
            if (!IsPostBack)
            {
                Page.Title = lblTitle.Text = Resources.SupplyTrack.MovementNotice;
                lblControlNumber.Text = LocRM.GetString("NumeroControl");
                lblCreationDate.Text = LocRM.GetString("FechaCreacion");
                lblOperationType.Text = LocRM.GetString("TipoOperacion");
                lblOriginLocation.Text = Resources.SupplyTrack.OriginLocation;
                lblDestinationLocation.Text = LocRM.GetString("UbicacionDestino");
                lblPatente.Text = LocRM.GetString("Patente");
                lblCustoms.Text = LocRM.GetString("Aduana");
                lblCURP.Text = LocRM.GetString("CURP");
                btnSave.Text = LocRM.GetString("Aplicar");
                btnBack.Text = LocRM.GetString("Regresar");
                try
                {
                    MovementNoticeLngBLL v_LngBLL = new MovementNoticeLngBLL(v_LoginInfo);
                    // All three type lists come from the same BLL, told apart by the group name,
                    // with type "M" and the user's culture.
                    Fill(ddlOperationType, v_LngBLL.SelectMovementNoticeLng("TipoOperacion", "M", v_LoginInfo.Culture), "Description", "IdMovementNoticeLng");
                    Fill(ddlTransferType, v_LngBLL.SelectMovementNoticeLng("TipoTraslado", "M", v_LoginInfo.Culture), "Description", "IdMovementNoticeLng");
                    Fill(ddlMovementType, v_LngBLL.SelectMovementNoticeLng("TipoMovimiento", "M", v_LoginInfo.Culture), "Description", "IdMovementNoticeLng");
                    // One location query feeds both the origin and the destination lists, so both
                    // offer the same locations.
                    IList<Ubicacion> v_Locations = new UbicacionBLL(v_LoginInfo).SelectLocationCompany(new UbicacionFinder());
                    Fill(ddlOriginLocation, v_Locations, "NumeroUbicacion", "IdUbicacion");
                    Fill(ddlDestinationLocation, v_Locations, "NumeroUbicacion", "IdUbicacion");
                    // The patent list shows Number as its text, and LoadCustoms searches customs
                    // offices by that text.
                    Fill(ddlPatente, new PatentXEntityBLL(v_LoginInfo).SelectAllPatentesActivasByCompany(v_LoginInfo.IdCompany), "Number", "IdPatent");
                    // The customs list starts with only the placeholder; it is filled once a
                    // patent is chosen.
                    Fill(ddlCustoms, new List<Catalogo>(), "StringVar1", "IdCatalogo");

                    MovementNoticeBLL v_BLL = new MovementNoticeBLL(v_LoginInfo);
                    if (IdMovementNotice > 0)
                        Show(v_BLL.SelectMovementNoticeById(IdMovementNotice));
                    else
                    {
                        // For a new notice the folio comes from the BLL, the creation date is
                        // today in the current culture's short format, and the preparer is the
                        // login name.
                        txtFolio.Text = v_BLL.GetMovementNoticeFolio(v_LoginInfo.IdCompany);
                        txtCreationDate.Text = DateTime.Now.ToShortDateString();
                        txtNameElaborate.Text = v_LoginInfo.Login;
                    }
                }
                catch (Exceptions.SupplyTrackValidationException x)
                {
                    // Only validation exceptions are shown in lblMessages; any other exception
                    // propagates.
                    lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
                }
            }
        }

        private static void Fill(DropDownList p_List, object p_Items, string p_Text, string p_Value)
        {
            p_List.Items.Clear();
            p_List.DataSource = p_Items;
            p_List.DataTextField = p_Text;
            p_List.DataValueField = p_Value;
            p_List.DataBind();
            // The placeholder is inserted after DataBind so it ends up at index 0 with value -1.
            // Index 0 therefore means "nothing chosen".
            p_List.Items.Insert(0, new ListItem("----", "-1"));
        }

        /// <summary>
        /// An unknown value leaves the current selection alone. For example, an IdPatente that is
        /// no longer among the active patents keeps "----" selected.
        /// </summary>
        private static void Select(DropDownList p_List, int p_Value)
        {
            if (p_List.Items.FindByValue(p_Value.ToString()) != null)
                p_List.SelectedValue = p_Value.ToString();
        }

        private void LoadCustoms()
        {
            // Customs offices are searched by the patent's displayed number, not by IdPatent. The
            // placeholder gives an empty list, which leaves only "----".
            Fill(ddlCustoms, ddlPatente.SelectedIndex > 0
                ? new CatalogoBLL(getLoginInfo()).SelectAduanasByNumeroPatente(ddlPatente.SelectedItem.Text)
                : new List<Catalogo>(), "StringVar1", "IdCatalogo");
        }

        private void Show(MovementNotice p_Notice)
        {
            if (p_Notice == null)
                return;
            txtFolio.Text = p_Notice.Folio;
            txtControlNumber.Text = p_Notice.ControlNumber;
            txtCreationDate.Text = p_Notice.CreationDate.HasValue ? p_Notice.CreationDate.Value.ToShortDateString() : string.Empty;
            // MovementDate is not nullable, so DateTime.MinValue stands for "not set" and shows as
            // empty.
            txtMovementDate.Text = p_Notice.MovementDate == DateTime.MinValue ? string.Empty : p_Notice.MovementDate.ToShortDateString();
            Select(ddlOperationType, p_Notice.IdOperationType);
            Select(ddlTransferType, p_Notice.IdMovementNoticeType);
            Select(ddlMovementType, p_Notice.IdMovementType);
            Select(ddlOriginLocation, p_Notice.IdOriginLocation);
            Select(ddlDestinationLocation, p_Notice.IdDestinationLocation);
            // The patent must be selected before LoadCustoms and the customs office after it.
            // Otherwise the customs list would be rebound and the stored IdCustoms would not be
            // found.
            Select(ddlPatente, p_Notice.IdPatente);
            LoadCustoms();
            Select(ddlCustoms, p_Notice.IdCustoms);
            txtNameElaborate.Text = p_Notice.NameElaborate;
            txtCURP.Text = p_Notice.CURP;
        }

        /// <summary>
        /// Rebinding the customs list drops any customs office chosen for the previous patent.
        /// </summary>
        protected void ddlPatente_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCustoms();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Relies on the page's validators; when they fail, nothing is saved and the page is
            // shown again.
            if (!Page.IsValid)
                return;
            LoginInfo v_LoginInfo = getLoginInfo();
            // Parses with the same culture the dates were displayed in, so the short date written
            // by Show or Page_Load reads back correctly.
            DateTimeFormatInfo v_Format = CultureInfo.CreateSpecificCulture(Session["culture"].ToString()).DateTimeFormat;
            MovementNotice v_Notice = new MovementNotice();
            v_Notice.IdMovementNotice = IdMovementNotice;
            v_Notice.IdCompany = v_LoginInfo.IdCompany;
            v_Notice.Folio = txtFolio.Text.Trim();
            v_Notice.ControlNumber = txtControlNumber.Text.Trim() == string.Empty ? null : txtControlNumber.Text.Trim();
            // A blank or unparsable creation date throws FormatException here. This happens
            // outside the try, so lblMessages does not show it.
            v_Notice.CreationDate = DateTime.Parse(txtCreationDate.Text.Trim(), v_Format);
            // A blank movement date takes the creation date.
            v_Notice.MovementDate = txtMovementDate.Text.Trim() == string.Empty ? v_Notice.CreationDate.Value : DateTime.Parse(txtMovementDate.Text.Trim(), v_Format);
            // A placeholder selection is stored as -1.
            v_Notice.IdOperationType = int.Parse(ddlOperationType.SelectedValue);
            v_Notice.IdMovementNoticeType = int.Parse(ddlTransferType.SelectedValue);
            v_Notice.IdMovementType = int.Parse(ddlMovementType.SelectedValue);
            v_Notice.IdOriginLocation = int.Parse(ddlOriginLocation.SelectedValue);
            v_Notice.IdDestinationLocation = int.Parse(ddlDestinationLocation.SelectedValue);
            v_Notice.IdPatente = int.Parse(ddlPatente.SelectedValue);
            // Guards against an empty SelectedValue by sending -1, the same as the placeholder.
            v_Notice.IdCustoms = int.Parse(ddlCustoms.SelectedValue == string.Empty ? "-1" : ddlCustoms.SelectedValue);
            v_Notice.NameElaborate = txtNameElaborate.Text.Trim();
            v_Notice.CURP = txtCURP.Text.Trim();
            try
            {
                MovementNoticeBLL v_BLL = new MovementNoticeBLL(v_LoginInfo);
                // An id above zero updates the notice; otherwise Insert returns the new id, which
                // the redirect below uses.
                if (v_Notice.IdMovementNotice > 0)
                    v_BLL.Update(v_Notice);
                else
                    v_Notice.IdMovementNotice = v_BLL.Insert(v_Notice);
                // Passing false avoids ending the response inside the try. The redirect reopens
                // the saved notice by id, so refreshing the page does not insert it again.
                Response.Redirect("Pag_MovementNotice.aspx?IdMovementNotice=" + v_Notice.IdMovementNotice, false);
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Returns to the search without saving anything typed on the form.
            Response.Redirect("Pag_SearchMovementNotice.aspx");
        }
    }
}
