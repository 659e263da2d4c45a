/*
 * A user control that collects report filters: a year, optional patent, transport type and
 * customs-office choices, and three-way paid and invoice choices. The containing page first calls
 * CargarCampos to fill the lists. GetFields then copies the chosen values into ViewState-backed
 * properties, turning each placeholder row or "both" radio into null. The *SelectedValue methods
 * push saved values back into the controls, so they only work once the lists are loaded.
 * ClearFields restores the defaults.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.BLL.Internal;

namespace SupplyTrack.WEB.Controls
{
    public class ReporteVolumetricoFilter : System.Web.UI.UserControl
    {
        /// <summary>
        /// Protected fields named like the markup's controls so the page framework wires them to
        /// the declared controls by ID.
        /// </summary>
        protected DropDownList ddlYear;
        protected DropDownList ddlPatent;
        protected DropDownList ddlTransportType;
        protected RadioButton rbPedPagados;
        protected RadioButton rbPedNoPagados;
        protected RadioButton rbPedBoth;
        protected DropDownList ddlAduana;
        protected RadioButton rbFacturasConPed;
        protected RadioButton rbFacturasSinPed;
        protected RadioButton rbFacturasBoth;

        public int Year
        {
            // Convert.ToInt32 turns a missing ViewState entry into 0, so Year reads 0 until
            // GetFields has run.
            get { return Convert.ToInt32(ViewState["Year"]); }
            set { ViewState["Year"] = value; }
        }

        public int? Patente
        {
            // Unboxing a missing entry yields null, which GetFields uses to mean "no filter"; note
            // the ViewState key is "Patent", not "Patente".
            get { return (int?)ViewState["Patent"]; }
            set { ViewState["Patent"] = value; }
        }

        public int? TransportType
        {
            get { return (int?)ViewState["TransportType"]; }
            set { ViewState["TransportType"] = value; }
        }

        /// <summary>
        /// Holds 1 for paid, 0 for unpaid and null for both, as set by GetFields.
        /// </summary>
        public int? PayedPedimentos
        {
            get { return (int?)ViewState["PayedPedimentos"]; }
            set { ViewState["PayedPedimentos"] = value; }
        }

        public int? Aduana
        {
            get { return (int?)ViewState["Aduana"]; }
            set { ViewState["Aduana"] = value; }
        }

        /// <summary>
        /// Holds 1 for invoices with a pedimento, 0 for invoices without one and null for both.
        /// </summary>
        public int? RelatedInvoices
        {
            get { return (int?)ViewState["RelatedInvoices"]; }
            set { ViewState["RelatedInvoices"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (!IsPostBack)
            {
               
                    
            }
           
        }

        /// <summary>
        /// Needs the lists already filled, since index 0 must be the placeholder row and the
        /// current year must be among the year items.
        /// </summary>
        public void ClearFields()
        {
            ddlYear.SelectedValue = Convert.ToString(DateTime.Today.Year);
            ddlPatent.SelectedIndex = 0;
            ddlTransportType.SelectedIndex = 0;
            rbPedBoth.Checked = true;
            ddlAduana.SelectedIndex = 0;
            rbFacturasBoth.Checked = true;

        }

        /// <summary>
        /// Every optional list treats index 0 as the "(-----)" row inserted by its fill method and
        /// stores null for it. The stored value comes from SelectedValue, not from the item text.
        /// </summary>
        public void GetFields()
        {
            //Datos obligatorios
            Year = Convert.ToInt32(ddlYear.SelectedValue);

            //Datos opcionales
            if (ddlPatent.SelectedIndex == 0)
            {
                Patente = null;
            }
            else
            {
                Patente = Convert.ToInt32(ddlPatent.SelectedValue);
            }


            if (ddlTransportType.SelectedIndex == 0)
            {
                TransportType = null;
            }
            else
            {
                TransportType = Convert.ToInt32(ddlTransportType.SelectedValue);
            }


            // Radios are tested in order. For example, with rbPedNoPagados checked the first test
            // fails and the second stores 0; with neither of the first two checked, null is
            // stored.
            if (rbPedPagados.Checked)
            {
                PayedPedimentos = 1;
            }
            else if (rbPedNoPagados.Checked)
            {
                PayedPedimentos = 0;
            }
            else
            {
                PayedPedimentos = null;
            }
            
            
            if (ddlAduana.SelectedIndex == 0)
            {
                Aduana = null;
            }
            else
            {
                Aduana = Convert.ToInt32(ddlAduana.SelectedValue);
            }

            // Same three-way mapping as the paid filter: with, without, or null for both.
            if (rbFacturasConPed.Checked)
            {
                RelatedInvoices = 1;
            }
            else if (rbFacturasSinPed.Checked)
            {
                RelatedInvoices = 0;
            }
            else
            {
                RelatedInvoices = null;
            }
        }

        /// <summary>
        /// Fills every dropdown on each call. When flag is false the radio texts and checked states
        /// are left untouched, which lets a caller keep earlier radio choices.
        /// </summary>
        public void CargarCampos(bool flag) 
        {
            LlenarDDLAño();
            LLenarDDLTransporte();
            LlenarDDLPatentes();
            LlenarDDLAduana();

            if (flag == true)
            {
                LLenarRadioButtons();
            }
        }
        
        #region "DDL"

        public void LlenarDDLAño()
        {
            ddlYear.Items.Clear();

            // Yields 41 items, from twenty years before the current year to twenty years after,
            // with text and value both set to the year.
            for (int year = DateTime.Today.Year-20; year <= DateTime.Today.Year+20;year++)
            {
                ddlYear.Items.Add(new ListItem(Convert.ToString(year), Convert.ToString(year)));
            }

            ddlYear.SelectedValue = Convert.ToString(DateTime.Today.Year);
        }
        public void LlenarDDLPatentes()
        {
            ddlPatent.Items.Clear();
            // Clearing any pending selection before binding keeps a stale value from being applied
            // to the new items, where the list control would reject a value it cannot find.
            ddlPatent.SelectedValue = null;

            // Patents depend on the login info plus the session's "Tipo" and "IdCompania". A
            // missing "IdCompania" converts to 0.
            DataSet dataSet = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentePorEntidadSesion(
                                           ApplicationSettings.ConnectionString, getLoginInfo(),
                                            Convert.ToString(Session["Tipo"]),
                                           Convert.ToInt32( Session["IdCompania"]));

            ddlPatent.DataTextField = "Numero";
            ddlPatent.DataValueField = "IdPatente";
            ddlPatent.DataSource = dataSet;
            ddlPatent.DataBind();
            const string option = "(-----)";

            // The placeholder is added after DataBind so binding does not wipe it. Its value "-1"
            // is only a marker, since GetFields tests the index.
            ddlPatent.Items.Insert(0, option);
            ddlPatent.Items[0].Value = "-1";
            ddlPatent.SelectedValue = "-1";
        }

        public void LLenarDDLTransporte()
        {
            ddlTransportType.Items.Clear();
            ddlTransportType.SelectedValue = null;

            // Reads catalog domain 3 in the user's culture, ordered by the business layer.
            IList<Catalogo> l_lstTransportType = new CatalogoBLL(getLoginInfo()).SelectCatOrdered(new Catalogo { IdDominio = 3, Culture = getLoginInfo().Culture });

            // When the catalog is null the list stays empty, with no placeholder row.
            if (l_lstTransportType != null)
            {
                // Only "en-US" binds the Name column; every other culture binds Nombre.
                if (getLoginInfo().Culture == "en-US")
                {
                    ddlTransportType.DataTextField = ("Name");
                }
                else
                {
                    ddlTransportType.DataTextField = ("Nombre");
                }

                ddlTransportType.DataValueField = "IdCatalogo";
                ddlTransportType.DataSource = l_lstTransportType;
                ddlTransportType.DataBind();
                const string option = "(-----)";
                ddlTransportType.Items.Insert(0, option);
                ddlTransportType.Items[0].Value = ("-1");
                ddlTransportType.SelectedValue = ("-1");
            }
        }


        public void LLenarRadioButtons()
        {
            rbPedPagados.Text = Resources.SupplyTrack.PedimentosPagados;
            rbPedNoPagados.Text = Resources.SupplyTrack.PedimentosNoPagados;
            rbPedBoth.Text = Resources.SupplyTrack.Both;
            rbPedBoth.Checked = true;

            rbFacturasConPed.Text = Resources.SupplyTrack.InvoicesWithPedimento;
            rbFacturasSinPed.Text = Resources.SupplyTrack.InvoicesWithoutPedimento;
            rbFacturasBoth.Text = Resources.SupplyTrack.Both;
            rbFacturasBoth.Checked = true;
        }

        public void LlenarDDLAduana()
        {
            // Any exception while loading is swallowed, which can leave the customs-office list
            // empty or partly filled.
            try
            {
                ddlAduana.Items.Clear();
                ddlAduana.SelectedValue = null;

                IList<Catalogo> l_lstAduana = new CatalogoBLL(getLoginInfo()).SelectCatOrdered(new Catalogo { IdDominio = 44, Culture = getLoginInfo().Culture });

                if (l_lstAduana != null)
                {
                    if (getLoginInfo().Culture == "en-US")
                    {
                        foreach (var dataItem in l_lstAduana)
                        {
                            // Rewrites the catalog objects in place so the shown text reads
                            // "StringVar1 / name". For example, an item with StringVar1 "A" and
                            // Name "B" displays "A / B".
                            dataItem.StringVar1 = dataItem.StringVar1 +" / "+ dataItem.Name;
                        }
                    }
                    else
                    {
                        foreach (var dataItem in l_lstAduana)
                        {
                            dataItem.StringVar1 = dataItem.StringVar1 +" / "+ dataItem.Nombre;
                        }
                    }

                    ddlAduana.DataTextField = ("StringVar1");
                    ddlAduana.DataValueField = "IdCatalogo";
                    ddlAduana.DataSource = l_lstAduana;
                    ddlAduana.DataBind();
                    const string option = "(-----)";
                    ddlAduana.Items.Insert(0, option);
                    ddlAduana.Items[0].Value = ("-1");
                    ddlAduana.SelectedValue = ("-1");
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Static and read straight from the current session. It returns null when "objLoginInfo"
        /// is absent, and the fill methods then dereference it for Culture.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo loginInfo;
            loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return loginInfo;

        }

        /// <summary>
        /// The value must be one of the loaded year strings, so LlenarDDLAño has to run first.
        /// </summary>
        public void ddlAñoSelectedValue(string value)
        {
            ddlYear.SelectedValue = value;
        }

        /// <summary>
        /// Expects an IdPatente value from the bound list, or "-1" for the placeholder.
        /// </summary>
        public void ddlPatenteSelectedValue(string value)
        {
            ddlPatent.SelectedValue = value;
        }

        public void ddlTransporteSelectedValue(string value)
        {
            ddlTransportType.SelectedValue = value;
        }


        /// <summary>
        /// Every branch sets all three labels before checking one radio, so the texts exist even if
        /// LLenarRadioButtons was skipped. "1" selects paid, "0" selects unpaid, and any other
        /// value, null included, selects both.
        /// </summary>
        public void rbPayedPedimentosSelectedValue(string value)
        {

            if (value == "1")
            {
                rbPedPagados.Text = Resources.SupplyTrack.PedimentosPagados;
                rbPedNoPagados.Text = Resources.SupplyTrack.PedimentosNoPagados;
                rbPedBoth.Text = Resources.SupplyTrack.Both;
                rbPedPagados.Checked = true;
            }
            else if (value == "0")
            {
                rbPedPagados.Text = Resources.SupplyTrack.PedimentosPagados;
                rbPedNoPagados.Text = Resources.SupplyTrack.PedimentosNoPagados;
                rbPedBoth.Text = Resources.SupplyTrack.Both;
                rbPedNoPagados.Checked = true;
            }
            else
            {
                rbPedPagados.Text = Resources.SupplyTrack.PedimentosPagados;
                rbPedNoPagados.Text = Resources.SupplyTrack.PedimentosNoPagados;
                rbPedBoth.Text = Resources.SupplyTrack.Both;
                rbPedBoth.Checked = true;
            }

            
        }

        /// <summary>
        /// Expects an IdCatalogo value from the customs-office list, or "-1" for the placeholder.
        /// </summary>
        public void ddlAduanaSelectedValue(string value)
        {
            ddlAduana.SelectedValue = value;
        }

        /// <summary>
        /// Mirrors rbPayedPedimentosSelectedValue for the invoice radios: "1" selects with, "0"
        /// selects without, and anything else selects both.
        /// </summary>
        public void rbRelatedInvoicesSelectedValue(string value)
        {
            if (value == "1")
            {
                rbFacturasConPed.Checked = true;
                rbFacturasConPed.Text = Resources.SupplyTrack.InvoicesWithPedimento;
                rbFacturasSinPed.Text = Resources.SupplyTrack.InvoicesWithoutPedimento;
                rbFacturasBoth.Text = Resources.SupplyTrack.Both;
            }
            else if (value == "0")
            {
                rbFacturasSinPed.Checked = true;
                rbFacturasConPed.Text = Resources.SupplyTrack.InvoicesWithPedimento;
                rbFacturasSinPed.Text = Resources.SupplyTrack.InvoicesWithoutPedimento;
                rbFacturasBoth.Text = Resources.SupplyTrack.Both;
            }
            else
            {
                rbFacturasBoth.Checked = true;
                rbFacturasConPed.Text = Resources.SupplyTrack.InvoicesWithPedimento;
                rbFacturasSinPed.Text = Resources.SupplyTrack.InvoicesWithoutPedimento;
                rbFacturasBoth.Text = Resources.SupplyTrack.Both;
            }
        }
    }
}
