/*
 * Code-behind for a popup page that lists the patents SelectPatent returns for the entity named by
 * the IdEntidad query-string value, and lets the user attach the selected ones to that entity. On
 * first load, Page_Load sets the culture from the session, checks roles through Restricciones,
 * localizes the grid headers and fills the grid through CargarGrid. On Add, btnAgregar_Click
 * builds a PatentXEntity for each checked row and saves it through PatentXEntityBLL, then makes
 * the opener window post back and closes the popup. Validation exceptions are shown through the
 * cust validator.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Data.Common;

namespace SupplyTrack.Formas
{
    public partial class AgregarPatentes : SupplyTrackPage
    {
        #region Initialization

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Both cultures come from Session["culture"], and the resource manager is rebuilt
                // on every request, postbacks included. Only SupplyTrackValidationException is
                // caught here; any other error propagates.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
                    Restricciones();

                    // These indexes must match the grid's column layout. btnAgregar_Click also
                    // reads the patent number from cell 2, the type list from cell 7 and the
                    // checkbox from cell 8.
                    grdPatentes.Columns[1].HeaderText = LocRM.GetString("Pais");
                    grdPatentes.Columns[2].HeaderText = LocRM.GetString("Numero");
                    grdPatentes.Columns[3].HeaderText = LocRM.GetString("Nombre");
                    grdPatentes.Columns[7].HeaderText = LocRM.GetString("Tipo");
                    grdPatentes.Columns[5].HeaderText = LocRM.GetString("RFC");
                    grdPatentes.Columns[6].HeaderText = LocRM.GetString("CURP");

                    CargarGrid();
                    btnAgregar.Text = LocRM.GetString("Agregar");
                    // When no patents exist, CargarGrid binds nothing. Items.Count then stays 0,
                    // so both the table and the Add button are hidden.
                    tblCustoms.Visible = grdPatentes.Items.Count > 0;
                    btnAgregar.Visible = grdPatentes.Items.Count > 0;
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = exc.Message;
                cust.IsValid = false;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        #endregion Initialization

        #region GUI Events

        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs in the browser after the save. It posts back the opener page with the event
                // target CargarPatentes, then closes this popup.
                const string script = "<script>javascript: window.opener.__doPostBack('CargarPatentes','');window.close();</script>";
                int id;
                int companyid;
                char type;
                int entityid;
                TextBox textBox;

                foreach (DataGridItem row in grdPatentes.Items)
                {
                    // Only checked rows are saved. The patent id comes from the grid's DataKeys at
                    // the row's index, the entity from the query string and the company from the
                    // login.
                    if (((CheckBox)row.Cells[8].FindControl("chkAgregar")).Checked)
                    {
                        id = int.Parse(grdPatentes.DataKeys[row.ItemIndex].ToString());
                        companyid = getLoginInfo().IdCompany;
                        type = Convert.ToChar(((DropDownList)row.Cells[7].FindControl("cboTipo")).SelectedValue);
                        entityid = int.Parse(Request.QueryString["IdEntidad"]);

                        PatentXEntityBLL bll = new PatentXEntityBLL(getLoginInfo());

                        PatentXEntity patentxEntity = new PatentXEntity();
                        patentxEntity.IdPatent = id;
                        patentxEntity.IdEntity = entityid;
                        patentxEntity.Type = type;
                        patentxEntity.IdCompany = companyid;
                        patentxEntity.Number = row.Cells[2].Text.ToString();

                        // Name, RFC and CURP come from optional row controls. If a control is
                        // missing, its property keeps its default value instead of failing.
                        textBox = row.FindControl("txtNombre") as TextBox;
                        if (textBox != null)
                        {
                            patentxEntity.Name = textBox.Text.Trim();
                        }
                        textBox = row.FindControl("txtRFC") as TextBox;
                        if (textBox != null)
                        {
                            patentxEntity.RFC = textBox.Text.Trim();
                        }
                        textBox = row.FindControl("txtCURP") as TextBox;
                        if (textBox != null)
                        {
                            patentxEntity.CURP = textBox.Text.Trim();
                        }

                        IList<PatentXEntity> validate = bll.SelectEntidadXPatenteByCompanyPatenteType(new PatentXEntity { IdCompany = companyid, IdPatent = id, Type = '1', CURP = null });
                        if (validate.Count == 0)
                        {
                            bll.AplicarPatentesXEntidad(patentxEntity);
                        }
                        else
                        {
                            IList<PatentXEntity> validateCURP  = bll.SelectEntidadXPatenteByCompanyPatenteType(new PatentXEntity { IdCompany = companyid, IdPatent = id, Type = patentxEntity.Type, CURP = patentxEntity.CURP });
                            bll.AplicarPatentesXEntidad(patentxEntity);
                        }
                    }
                }
                // Registered only after every checked row has been saved. A validation exception
                // skips this step, so rows saved before it stay applied and the popup stays open.
                ClientScript.RegisterStartupScript(this.GetType(), "my", script);
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = exc.Message;
                cust.IsValid = false;
            }
        }

        #endregion GUI Events

        /// <summary>
        /// A user without the list role is redirected to noacceso.aspx, which ends the request. A
        /// user without the create role only gets a disabled Add button, which Page_Load may still
        /// show.
        /// </summary>
        private void Restricciones()
        {
            const int ROLE_LIST = 1563;
            const int ROLE_CREATE = 1564;

            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("" + ROLE_LIST)) Response.Redirect("noacceso.aspx?OcultarMenu=1");
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("" + ROLE_CREATE)) btnAgregar.Enabled = false;
        }

        /// <summary>
        /// Reads the first row of the entity query, so it throws if clsEntidad.Consultar returns no
        /// rows. It sets the flag that matches the Tipo letter: A CustomBroker, L Customer, C
        /// Company, P Supplier, T Carrier. Any other letter leaves only Culture and Active set on
        /// the finder.
        /// </summary>
        public IList<PatenteType> DescripcionTipo()
        {
            DataSet data = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdEntidad"].ToString()));
            DataRow row = data.Tables[0].Rows[0];
            PatenteType patenttype = new PatenteType();
            PatenteTypeBLL bll = new PatenteTypeBLL(getLoginInfo());

            patenttype.Culture = getLoginInfo().Culture;
            patenttype.Active = true;

            switch (row["Tipo"].ToString())
            {
                case "A": patenttype.CustomBroker = true; break;
                case "L": patenttype.Customer = true; break;
                case "C": patenttype.Company = true; break;
                case "P": patenttype.Supplier = true; break;
                case "T": patenttype.Carrier = true; break;
            }

            System.Collections.Generic.IList<PatenteType> select = bll.Select(patenttype);

            return select;
        }

        /// <summary>
        /// Queries patents for the query-string entity in the login's culture. An empty result sets
        /// the NoHayPatentes error instead of binding, and validation errors pass through
        /// getSupplyTrackErrorMessage.
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                PatentXEntityBLL bll = new PatentXEntityBLL(getLoginInfo());
                PatentXEntityFinder PXE = new PatentXEntityFinder();
                PXE.Culture = getLoginInfo().Culture;
                PXE.IdEntity = int.Parse(Request.QueryString["IdEntidad"]);
                IList<PatentXEntity> resultData = bll.SelectPatent(PXE);
                if (resultData.Count == 0)
                {
                    cust.ErrorMessage = LocRM.GetString("NoHayPatentes");
                    cust.IsValid = false;
                }
                else
                {
                    grdPatentes.DataSource = resultData;
                    grdPatentes.DataBind();
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(exc.Message); ;
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Returns true when VerificaPXE returns at least one row for the finder, and false for an
        /// empty list.
        /// </summary>
        public bool validarPXE(PatentXEntityFinder PXE) {
            PatentXEntityBLL bll = new PatentXEntityBLL(getLoginInfo());
            IList<PatentXEntity> data = bll.VerificaPXE(PXE);

            bool result = false;
            if (data.Count > 0)
            { result = true; }

            return result;

        }
    }
}
