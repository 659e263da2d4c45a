/*
 * Runs a customs-clearance search page. Filters come from three text boxes, or from a shipment id
 * in the query string. The page fetches consolidated and non-consolidated clearance lists through
 * CustomsClearanceBLL. It folds adjacent rows that share a prepedimento and DODA into one row with
 * comma-joined values, sorts the first list and appends the second, and binds the result to
 * grdDesaduanamiento. Row dates are set either inline (edit, update, cancel commands) or for every
 * checked row through btnApply_Click. Both paths update, delete or insert clearance records and
 * then call DesplegarDesaduanamiento again to rebind. Handlers read grid cells by position, so
 * they depend on the grid's column order.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Linq;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CustomsClearance : SupplyTrackPage
    {
        /// <summary>
        /// Shipment id taken from the "Id" query-string value, or -1 when there is none; it is
        /// re-read from the request on every access. Every handler branches on IdShipment &gt; 0 to
        /// decide whether to search by that shipment's tracking number. A non-numeric value makes
        /// Int32.Parse throw a FormatException.
        /// </summary>
        private Int32 IdShipment
        {
            get
            {
                if (Request.QueryString["Id"] != null)
                    return Int32.Parse(Request.QueryString["Id"].ToString());
                else return -1;
            }
            set { IdShipment = value; }
        }

        /// <summary>
        /// Checks access, restores search fields carried through Session, and on the first request
        /// runs the initial search and sets the visibility of btnDesaduanamiento.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            SecurityBLL security = new SecurityBLL(loginInfo);

            // Role "1774" is needed to open the page at all; role "1775" (checked later) controls
            // the editing features.
            if (!security.IsInRole("1774"))
            {
                // Response.Redirect with only a URL ends the current response, so nothing below
                // runs for a user without the role.
                Response.Redirect("~/Formas/noacceso.aspx");
            }

            // These three Session keys are filled by btnSearch_Click just before it redirects.
            // Each value is copied into its box and removed at once, so it applies to one request
            // only. This part runs on postbacks too, because it sits before the IsPostBack check.
            if (Session["NumeroIntegracionCC"] != null)
            {
                txtIntegrationNumber.Text = Session["NumeroIntegracionCC"].ToString();
                Session.Remove("NumeroIntegracionCC");
            }
            if (Session["NumeroTraficoCC"] != null)
            {
                txtNumeroTrafico.Text = Session["NumeroTraficoCC"].ToString();
                Session.Remove("NumeroTraficoCC");
            }
            if (Session["NumeroPedimentoCC"] != null)
            {
                txtPedimentNumber.Text = Session["NumeroPedimentoCC"].ToString();
                Session.Remove("NumeroPedimentoCC");
            }
            if (!this.Page.IsPostBack)
            {
                // With a shipment id, the tracking box is filled only long enough for
                // DesplegarDesaduanamiento to read it as a filter, then emptied again so the box
                // does not show it.
                if (IdShipment > 0)
                {
                    ShipmentTrafico tc = new ShipmentTrafico();
                    ShipmentTraficoBLL tcb = new ShipmentTraficoBLL(LoginInfo.CurrentLoginInfo);
                    tc = tcb.SelectShipmentByID(IdShipment);
                    txtNumeroTrafico.Text = tc.TrackingNumber.ToString();
                    DesplegarDesaduanamiento();
                    txtNumeroTrafico.Text = string.Empty;
                }
                // Example: after a search redirect that restored a pedimento number from Session,
                // this box is non-empty, so a second search rebinds the grid with the typed
                // filters. With only a shipment id, all three boxes are empty again here, and the
                // shipment results stay bound.
                if (!string.IsNullOrEmpty(txtPedimentNumber.Text) || !string.IsNullOrEmpty(txtNumeroTrafico.Text) || !string.IsNullOrEmpty(txtIntegrationNumber.Text))
                {
                    DesplegarDesaduanamiento();
                }

                // btnDesaduanamiento is shown only to holders of role "1775"; on postbacks its
                // visibility comes from view state.
                if (security.IsInRole("1775"))
                {
                    btnDesaduanamiento.Visible = true;
                }
                else
                {
                    btnDesaduanamiento.Visible = false;
                }
            }
        }

        /// <summary>
        /// Resets all filters and hides the result table. Binding an empty string as the data
        /// source leaves the grid with no items, because an empty string enumerates nothing.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            txtNumeroTrafico.Text = string.Empty;
            txtPedimentNumber.Text = string.Empty;
            txtIntegrationNumber.Text = string.Empty;
            tblGrdDesaduanamiento.Visible = false;
            grdDesaduanamiento.DataSourceID = "";
            grdDesaduanamiento.DataSource = "";
            grdDesaduanamiento.DataBind();
        }

        /// <summary>
        /// On a shipment-specific URL the typed filters would be overridden by the shipment's
        /// tracking number. Instead they are stored in Session and the page is reloaded with no Id
        /// in its address. IdShipment is then -1, and Page_Load restores the values and runs the
        /// search.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            if (IdShipment > 0)
            {
                Session["NumeroPedimentoCC"] = txtPedimentNumber.Text;
                Session["NumeroTraficoCC"] = txtNumeroTrafico.Text;
                Session["NumeroIntegracionCC"] = txtIntegrationNumber.Text;
                ResponseRedirect(ApplicationSettings.SiteAddress + "/web/forms/Pag_CustomsClearance.aspx");
            }
            else
            {
                // Without a shipment id the search runs in place with whatever is in the three
                // boxes.
                DesplegarDesaduanamiento();
            }
        }

        /// <summary>
        /// Applies the date chosen in the page-level dialog calendar to every grid row whose
        /// chkSeleccion box is checked. It follows the same update, delete and re-insert rules as
        /// grdDesaduanamiento_UpdateCommand, then rebinds. Unchecked rows are left untouched.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            // If nothing was picked, SelectedDate is the default DateTime. The checks below
            // compare its text against two culture renderings to treat it as "no date".
            DateTime fechaSelectCalendar = calFechaDesaduanamiento.SelectedDate;
            DateTime fecha = Convert.ToDateTime(fechaSelectCalendar.ToString());
            foreach (DataGridItem item in grdDesaduanamiento.Items)
            {
                // The checkbox is looked up in cell 10 of each data item; only checked rows are
                // processed.
                if (((CheckBox)item.Cells[10].FindControl("chkSeleccion")).Checked == true)
                {
                    string username = LoginInfo.CurrentLoginInfo.Login.ToString();
                    CustomsClearanceBLL customsclearanceBLL = new CustomsClearanceBLL();
                    int updateCompletado = 0;

                    // The code treats cell 7 as the row's existing clearance id text, which is a
                    // single id or a comma list for merged rows. An empty cell 7 means the row has
                    // no clearance yet, so it skips straight to the insert block. The two literals
                    // match the default date's text in an "a.m." style culture and in en-US.
                    if (item.Cells[7].Text != "" && fecha.ToString() != "01/01/0001 12:00:00 a.m." && fecha.ToString() != "1/1/0001 12:00:00 AM")
                    {
                        // All(char.IsDigit) separates single-id rows from merged rows: "12"
                        // passes, but "12, 15" fails on the comma and space. An empty cell 4 also
                        // passes, because All is true when there are no characters.
                        if (item.Cells[4].Text.ToString().All(char.IsDigit))
                        {
                            CustomsClearance customsclearance = new CustomsClearance
                            {
                                IdDesaduanamiento = Convert.ToInt32(item.Cells[7].Text),
                                FechaDesaduanamiento = Convert.ToDateTime(fecha.ToString())
                            };
                            // A plain date update marks the row done (updateCompletado = 1). The
                            // two DODA branches below undo that: they delete records and reset the
                            // flag to 0, so the insert block re-creates them with the new date.
                            customsclearanceBLL.UpdateFechaDesaduanamiento(customsclearance);
                            updateCompletado = 1;
                            // DODA row (cell 2 set) with no cell-12 value: only the clearance
                            // record from cell 7 is removed before re-insert.
                            if (item.Cells[12].Text == "" && item.Cells[2].Text != "")
                            {
                                Int32 idDesaduanamiento = int.Parse(item.Cells[7].Text);
                                CustomsClearance customsclearances = new CustomsClearance { IdDesaduanamiento = idDesaduanamiento };
                                customsclearanceBLL.DeleteDesaduanamientoById(customsclearances);
                                updateCompletado = 0;
                            }
                            else if (item.Cells[2].Text != "")
                            {
                                // DODA row whose cell 12 is set: deletes the clearance, the
                                // records for the Remesa id in cell 0, and the record for the
                                // cell-12 id, then re-inserts. int.Parse requires cell 0 to hold a
                                // single number here.
                                Int32 idRemesaDelete = int.Parse(item.Cells[0].Text);
                                Int32 idDesaduanamiento = int.Parse(item.Cells[7].Text);
                                CustomsClearance customsclearances = new CustomsClearance { IdDesaduanamiento = idDesaduanamiento };
                                customsclearanceBLL.DeleteDesaduanamientoById(customsclearances);
                                customsclearanceBLL.DeleteDesaduanamientoByIdRemesa(idRemesaDelete);
                                if (item.Cells[12].Text != "")
                                {
                                    Int32 idDodaDes = int.Parse(item.Cells[12].Text);
                                    customsclearanceBLL.DeleteDesaduanamientoByIdDodaDes(idDodaDes);
                                }
                                updateCompletado = 0;
                            }
                        }
                        else
                        {
                            // Merged rows carry comma lists in cells 0 and 7. Both strings are
                            // passed whole to the DeleteMultiple calls, and the row is re-inserted
                            // below as one record.
                            string idDesaduanamientoMultiple = item.Cells[7].Text;
                            string idRemesaDelete = item.Cells[0].Text;
                            customsclearanceBLL.DeleteMultipleDesaduanamientoByIdRemesa(idRemesaDelete);
                            customsclearanceBLL.DeleteMultipleDesaduanamientoById(idDesaduanamientoMultiple);
                            updateCompletado = 0;
                        }
                    }

                    // Reached by rows that had no clearance (nothing was updated) and by rows
                    // whose records were just deleted. Rows updated in place skip the insert.
                    if (updateCompletado != 1)
                    {
                        if (fecha.ToString() != "" && fecha.ToString() != "01/01/0001 12:00:00 a.m." && fecha.ToString() != "1/1/0001 12:00:00 AM")
                        {
                            // The row now has a date, so its delete button is made visible.
                            item.Cells[8].FindControl("btnDelete").Visible = true;
                            // The insert target depends on which id the row carries. DODA in cell
                            // 2 comes first, then the Remesa id in cell 0, and otherwise the
                            // prepedimento id in cell 1.
                            if (item.Cells[2].Text != "")
                            {
                                CustomsClearance customsclearance = new CustomsClearance
                                {
                                    IdDODA = Convert.ToInt32(item.Cells[2].Text),
                                    IntegrationNumber = item.Cells[5].Text.ToString(),
                                    TrackingNumber = item.Cells[6].Text.ToString(),
                                    FechaDesaduanamiento = Convert.ToDateTime(fecha.ToString()),
                                    Login = username.ToString()
                                };
                                // DODA inserts also pass the integration number from cell 5 and
                                // the tracking number from cell 6. After inserting, the row's DODA
                                // warning icon is hidden.
                                customsclearanceBLL.InsertDesaduanamientoXDODA(customsclearance);
                                item.Cells[8].FindControl("imgWarningDODA").Visible = false;
                            }
                            else
                            {
                                if (item.Cells[0].Text != "")
                                {
                                    CustomsClearance customsclearance = new CustomsClearance
                                    {
                                        IdRemesa = Convert.ToInt32(item.Cells[0].Text.ToString()),
                                        TrackingNumber = item.Cells[6].Text.ToString(),
                                        FechaDesaduanamiento = Convert.ToDateTime(fecha.ToString()),
                                        Login = username.ToString()
                                    };

                                    // Remesa inserts need cell 0 to be a single integer;
                                    // Convert.ToInt32 throws on a comma list.
                                    customsclearanceBLL.InsertDesaduanamientoXRemesa(customsclearance);
                                }
                                else
                                {
                                    CustomsClearance customsclearance = new CustomsClearance
                                    {
                                        IdPrepedimento = Convert.ToInt32(item.Cells[1].Text.ToString()),
                                        TrackingNumber = item.Cells[6].Text.ToString(),
                                        FechaDesaduanamiento = Convert.ToDateTime(fecha.ToString()),
                                        Login = username.ToString()
                                    };
                                    customsclearanceBLL.InsertDesaduanamientoXPrepedimento(customsclearance);
                                }
                            }
                        }
                    }
                    // Returns the row's action buttons to their non-editing state: update and
                    // cancel hidden, edit shown.
                    ImageButton imgbtnSmallUpdateGrid = new ImageButton();
                    imgbtnSmallUpdateGrid = (ImageButton)item.Cells[9].FindControl("imgbtnUpdateGrid");
                    imgbtnSmallUpdateGrid.Visible = false;

                    ImageButton imgbtnSmallCancelGrid = new ImageButton();
                    imgbtnSmallCancelGrid = (ImageButton)item.Cells[9].FindControl("imgbtnCancelGrid");
                    imgbtnSmallCancelGrid.Visible = false;

                    ImageButton imgbtnSmallEditarGrid = new ImageButton();
                    imgbtnSmallEditarGrid = (ImageButton)item.Cells[9].FindControl("imgbtnEditarGrid");
                    imgbtnSmallEditarGrid.Visible = true;
                    // fecha already holds the chosen date, so resetting the dialog calendar to the
                    // default date here does not change the date used for later checked rows.
                    calFechaDesaduanamiento.SelectedDate = new DateTime();
                }
            }

            // Rebinds with fresh data. A shipment id is handled as in Page_Load: its tracking
            // number is used as a temporary filter and the box is then cleared.
            if (IdShipment > 0)
            {
                ShipmentTrafico tc = new ShipmentTrafico();
                ShipmentTraficoBLL tcb = new ShipmentTraficoBLL(LoginInfo.CurrentLoginInfo);
                tc = tcb.SelectShipmentByID(IdShipment);
                txtNumeroTrafico.Text = tc.TrackingNumber.ToString();
                DesplegarDesaduanamiento();
                txtNumeroTrafico.Text = string.Empty;
            }
            else
            {
                DesplegarDesaduanamiento();
            }
        }

        /// <summary>
        /// Deletes the one clearance record whose id was placed in hdnIdSEDeletePOPD, then rebinds
        /// the grid in the same way as the other handlers.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // int.Parse throws a FormatException if the hidden field is empty or not numeric.
            Int32 idDesaduanamiento = int.Parse(hdnIdSEDeletePOPD.Value);
            CustomsClearance customsclearance = new CustomsClearance { IdDesaduanamiento = idDesaduanamiento };
            CustomsClearanceBLL customsclearanceBLL = new CustomsClearanceBLL();
            customsclearanceBLL.DeleteDesaduanamientoById(customsclearance);

            if (IdShipment > 0)
            {
                ShipmentTrafico tc = new ShipmentTrafico();
                ShipmentTraficoBLL tcb = new ShipmentTraficoBLL(LoginInfo.CurrentLoginInfo);
                tc = tcb.SelectShipmentByID(IdShipment);
                txtNumeroTrafico.Text = tc.TrackingNumber.ToString();
                DesplegarDesaduanamiento();
                txtNumeroTrafico.Text = string.Empty;
            }
            else
            {
                DesplegarDesaduanamiento();
            }
        }

        #region Methods
        /// <summary>
        /// Runs the search and binds the grid. At least one filter box must be non-empty, otherwise
        /// only tblResult is shown. Two lists are fetched and each is reshaped into a fixed column
        /// layout, with adjacent duplicates folded. The consolidated table is sorted by
        /// RemesaOrder, and the non-consolidated rows are appended after it.
        /// </summary>
        private void DesplegarDesaduanamiento()
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            CustomsClearanceBLL customsclearanceBLL = new CustomsClearanceBLL();

            if (txtIntegrationNumber.Text != "" || txtNumeroTrafico.Text != "" || txtPedimentNumber.Text != "")
            {
                IList<CustomsClearance> customsclearance;
                IList<CustomsClearance> customsclearance2;

                // Empty boxes are passed as null rather than as an empty string.
                CustomsClearenceParams cc = new CustomsClearenceParams
                {
                    TrackingNumber = string.IsNullOrEmpty(txtNumeroTrafico.Text.ToString()) ? (string)null : txtNumeroTrafico.Text.ToString(),
                    NumeroPedimento = string.IsNullOrEmpty(txtPedimentNumber.Text.ToString()) ? (string)null : txtPedimentNumber.Text.ToString(),
                    IntegrationNumber = string.IsNullOrEmpty(txtIntegrationNumber.Text.ToString()) ? (string)null : txtIntegrationNumber.Text.ToString()
                };
                customsclearance = customsclearanceBLL.ObtenerDesaduanamientoConsolidado(cc);

                CustomsClearenceParams ccnc = new CustomsClearenceParams
                {
                    TrackingNumber = string.IsNullOrEmpty(txtNumeroTrafico.Text.ToString()) ? (string)null : txtNumeroTrafico.Text.ToString(),
                    NumeroPedimento = string.IsNullOrEmpty(txtPedimentNumber.Text.ToString()) ? (string)null : txtPedimentNumber.Text.ToString(),
                    IntegrationNumber = string.IsNullOrEmpty(txtIntegrationNumber.Text.ToString()) ? (string)null : txtIntegrationNumber.Text.ToString()
                };
                customsclearance2 = null;
                // The non-consolidated list is fetched with a parameter object identical to the
                // one above.
                customsclearance2 = customsclearanceBLL.ObtenerDesaduanamientoNoConsolidado(ccnc);

                // Column positions in these tables follow the property order that TypeDescriptor
                // reports for CustomsClearance. Every numeric index below (0 to 19) depends on
                // that order.
                DataTable customsclearancedt = ConvertToDataTable(customsclearance2);
                DataTable customsclearancedconddt = ConvertToDataTable(customsclearance);

                #region dtRemesa
                // Output layout for consolidated rows. It has 14 columns; the last, RemesaOrder,
                // is the sort key and holds the first comma-separated piece of the source Remesa
                // text.
                DataTable tablatotaldtremesa = new DataTable();

                DataColumnCollection dtremesaColumns = tablatotaldtremesa.Columns;
                dtremesaColumns.AddRange(new DataColumn[14] {
                    new DataColumn("IdRemesa", typeof (string)),
					new DataColumn("IdPrepedimento",typeof (string)),
					new DataColumn("IdDODA", typeof (string)),
					new DataColumn("Pedimento", typeof (string)),
					new DataColumn("Remesa", typeof (string)),
					new DataColumn("TransactionNumber", typeof (string)),
					new DataColumn("TrackingNumber", typeof (string)),
					new DataColumn("FechaDesaduanamiento", typeof (string)),
					new DataColumn("IdDesaduanamiento", typeof (string)),
				    new DataColumn("TipoOperacion", typeof (string)),
                    new DataColumn("idDodaDes", typeof (string)),
                    new DataColumn("IntegrationNumber", typeof (string)),
                    new DataColumn("IdPartialShipment", typeof (string)),
                    new DataColumn("RemesaOrder", typeof (string))
				});

                // Each source row is compared only with the row just before it, so rows fold
                // together only when they arrive adjacent. A row folds into the last output row
                // when its column 1 (copied to IdPrepedimento) and column 3 (copied to IdDODA) are
                // both non-empty and equal to the previous row's.
                for (int k = 0; k < customsclearancedconddt.Rows.Count; k++)
                {
                    if (k > 0)
                    {
                        if (customsclearancedconddt.Rows[k][1].ToString().Equals(customsclearancedconddt.Rows[k - 1][1].ToString()) && !string.IsNullOrEmpty(customsclearancedconddt.Rows[k][1].ToString()))
                        {
                            if (customsclearancedconddt.Rows[k][3].ToString().Equals(customsclearancedconddt.Rows[k - 1][3].ToString()) && !string.IsNullOrEmpty(customsclearancedconddt.Rows[k][3].ToString()))
                            {
                                // A fold always targets the last output row, which is the one
                                // produced or extended by source row k-1.
                                DataRow dataRemesa = tablatotaldtremesa.Rows[tablatotaldtremesa.Rows.Count - 1];
                                // Example: two adjacent source rows with the same prepedimento and
                                // DODA and Remesa values "101" and "102" become one output row
                                // whose Remesa reads "101, 102". The source column 2 values are
                                // appended to IdRemesa in the same way.
                                dataRemesa[4] = dataRemesa[4] + ", " + customsclearancedconddt.Rows[k][4];
                                DataRow dataIDDODA = tablatotaldtremesa.Rows[tablatotaldtremesa.Rows.Count - 1];
                                dataIDDODA[0] = dataIDDODA[0] + ", " + customsclearancedconddt.Rows[k][2];
                                // Empty column 0 values are not appended, so the IdDesaduanamiento
                                // list can be shorter than the Remesa list.
                                if (!string.IsNullOrEmpty(customsclearancedconddt.Rows[k][0].ToString()))
                                {
                                    DataRow dataRemesaIDS = tablatotaldtremesa.Rows[tablatotaldtremesa.Rows.Count - 1];
                                    dataRemesaIDS[8] = dataRemesaIDS[8] + ", " + customsclearancedconddt.Rows[k][0];
                                }
                                // A merged row keeps a date only while consecutive source rows
                                // agree on column 5; a mismatch blanks FechaDesaduanamiento. Only
                                // the latest pair is compared, so dates d, e, e leave e, while d,
                                // d, e leave blank.
                                if (customsclearancedconddt.Rows[k][5].ToString().Equals(customsclearancedconddt.Rows[k - 1][5].ToString()))
                                {
                                    tablatotaldtremesa.Rows[tablatotaldtremesa.Rows.Count - 1][7] = customsclearancedconddt.Rows[k][5].ToString();
                                }
                                else
                                {
                                    tablatotaldtremesa.Rows[tablatotaldtremesa.Rows.Count - 1][7] = "";
                                }
                            }
                            else
                            {
                                // Split(',') never returns an empty array, so index 0 always
                                // exists; "105,106" gives "105" as the RemesaOrder.
                                string splitRemesa = customsclearancedconddt.Rows[k][4].ToString();
                                string[] splitremesadt = splitRemesa.Split(',');

                                // A row with a DODA but no integration number gets the text "(Sin
                                // referencia)". It is written into the source table before the
                                // copy, so it shows in the grid.
                                if (!string.IsNullOrEmpty(customsclearancedconddt.Rows[k][3].ToString()))
                                {
                                    if (string.IsNullOrEmpty(customsclearancedconddt.Rows[k][14].ToString()))
                                    {
                                        customsclearancedconddt.Rows[k][14] = "(Sin referencia)";
                                    }
                                }
                                // Source-to-output mapping: 2→IdRemesa, 1→IdPrepedimento,
                                // 3→IdDODA, 15→Pedimento, 4→Remesa, 17→TransactionNumber,
                                // 12→TrackingNumber, 5→FechaDesaduanamiento, 0→IdDesaduanamiento,
                                // 11→TipoOperacion, 16→idDodaDes, 14→IntegrationNumber.
                                // IdPartialShipment stays null for consolidated rows.
                                tablatotaldtremesa.Rows.Add(customsclearancedconddt.Rows[k][2],
                                                            customsclearancedconddt.Rows[k][1],
                                                            customsclearancedconddt.Rows[k][3],
                                                            customsclearancedconddt.Rows[k][15],
                                                            customsclearancedconddt.Rows[k][4],
                                                            customsclearancedconddt.Rows[k][17],
                                                            customsclearancedconddt.Rows[k][12],
                                                            customsclearancedconddt.Rows[k][5],
                                                            customsclearancedconddt.Rows[k][0],
                                                            customsclearancedconddt.Rows[k][11],
                                                            customsclearancedconddt.Rows[k][16],
                                                            customsclearancedconddt.Rows[k][14],
                                                            null,
                                                            splitremesadt[0]);

                            }
                        }
                        else
                        {
                            // The prepedimento differs from the previous row's, or is empty, so a
                            // new output row starts. It uses the same placeholder rule and mapping
                            // as above.
                            string splitRemesa = customsclearancedconddt.Rows[k][4].ToString();
                            string[] splitremesadt = splitRemesa.Split(',');

                            if (!string.IsNullOrEmpty(customsclearancedconddt.Rows[k][3].ToString()))
                            {
                                if (string.IsNullOrEmpty(customsclearancedconddt.Rows[k][14].ToString()))
                                {
                                    customsclearancedconddt.Rows[k][14] = "(Sin referencia)";
                                }
                            }
                            tablatotaldtremesa.Rows.Add(customsclearancedconddt.Rows[k][2],
                                                        customsclearancedconddt.Rows[k][1],
                                                        customsclearancedconddt.Rows[k][3],
                                                        customsclearancedconddt.Rows[k][15],
                                                        customsclearancedconddt.Rows[k][4],
                                                        customsclearancedconddt.Rows[k][17],
                                                        customsclearancedconddt.Rows[k][12],
                                                        customsclearancedconddt.Rows[k][5],
                                                        customsclearancedconddt.Rows[k][0],
                                                        customsclearancedconddt.Rows[k][11],
                                                        customsclearancedconddt.Rows[k][16],
                                                        customsclearancedconddt.Rows[k][14],
                                                        null,
                                                        splitremesadt[0]);

                        }
                    }
                    else
                    {
                        // The first source row has nothing to compare with and always starts a new
                        // output row.
                        string splitRemesa = customsclearancedconddt.Rows[k][4].ToString();
                        string[] splitremesadt = splitRemesa.Split(',');

                        if (!string.IsNullOrEmpty(customsclearancedconddt.Rows[k][3].ToString()))
                        {
                            if (string.IsNullOrEmpty(customsclearancedconddt.Rows[k][14].ToString()))
                            {
                                customsclearancedconddt.Rows[k][14] = "(Sin referencia)";
                            }
                        }
                        tablatotaldtremesa.Rows.Add(customsclearancedconddt.Rows[k][2],
                                                    customsclearancedconddt.Rows[k][1],
                                                    customsclearancedconddt.Rows[k][3],
                                                    customsclearancedconddt.Rows[k][15],
                                                    customsclearancedconddt.Rows[k][4],
                                                    customsclearancedconddt.Rows[k][17],
                                                    customsclearancedconddt.Rows[k][12],
                                                    customsclearancedconddt.Rows[k][5],
                                                    customsclearancedconddt.Rows[k][0],
                                                    customsclearancedconddt.Rows[k][11],
                                                    customsclearancedconddt.Rows[k][16],
                                                    customsclearancedconddt.Rows[k][14],
                                                    null,
                                                    splitremesadt[0]);
                    }

                }
                #endregion

                #region dtTotal

                // Same layout as the consolidated table but without RemesaOrder. These rows are
                // appended after the sorted consolidated rows and are not sorted themselves.
                DataTable tablatotaldt = new DataTable();

                DataColumnCollection dtColumns = tablatotaldt.Columns;
                dtColumns.AddRange(new DataColumn[13] {
                    new DataColumn("IdRemesa", typeof (string)),
					new DataColumn("IdPrepedimento",typeof (string)),
					new DataColumn("IdDODA", typeof (string)),
					new DataColumn("Pedimento", typeof (string)),
					new DataColumn("Remesa", typeof (string)),
					new DataColumn("TransactionNumber", typeof (string)),
					new DataColumn("TrackingNumber", typeof (string)),
					new DataColumn("FechaDesaduanamiento", typeof (string)),
					new DataColumn("IdDesaduanamiento", typeof (string)),
				    new DataColumn("TipoOperacion", typeof (string)),
                    new DataColumn("idDodaDes", typeof (string)),
                    new DataColumn("IntegrationNumber", typeof (string)),
                    new DataColumn("IdPartialShipment", typeof (string)),
                    
				});

                // Same folding rule as the loop above, with two differences. The Remesa text comes
                // from source column 19, and IdPartialShipment from column 18. Merged rows collect
                // a comma list of partial-shipment ids instead of extending IdRemesa.
                for (int j = 0; j < customsclearancedt.Rows.Count; j++)
                {
                    if (j > 0)
                    {
                        if (customsclearancedt.Rows[j][1].ToString().Equals(customsclearancedt.Rows[j - 1][1].ToString()) && !string.IsNullOrEmpty(customsclearancedt.Rows[j][1].ToString()))
                        {
                            if (customsclearancedt.Rows[j][3].ToString().Equals(customsclearancedt.Rows[j - 1][3].ToString()) && !string.IsNullOrEmpty(customsclearancedt.Rows[j][3].ToString()))
                            {
                                DataRow dataRemesa = tablatotaldt.Rows[tablatotaldt.Rows.Count - 1];
                                dataRemesa[4] = dataRemesa[4] + ", " + customsclearancedt.Rows[j][19];
                                DataRow dataIDDodaDes = tablatotaldt.Rows[tablatotaldt.Rows.Count - 1];
                                // IdPartialShipment grows as a comma list like Remesa, so merged
                                // rows carry several partial-shipment ids in one cell.
                                dataIDDodaDes[12] = dataIDDodaDes[12] + ", " + customsclearancedt.Rows[j][18];
                                if (!string.IsNullOrEmpty(customsclearancedt.Rows[j][0].ToString()))
                                {
                                    DataRow dataRemesaIDS = tablatotaldt.Rows[tablatotaldt.Rows.Count - 1];
                                    dataRemesaIDS[8] = dataRemesaIDS[8] + ", " + customsclearancedt.Rows[j][0];
                                }
                                if (customsclearancedt.Rows[j][5].ToString().Equals(customsclearancedt.Rows[j - 1][5].ToString()))
                                {
                                    tablatotaldt.Rows[tablatotaldt.Rows.Count - 1][7] = customsclearancedt.Rows[j][5].ToString();
                                }
                                else
                                {
                                    tablatotaldt.Rows[tablatotaldt.Rows.Count - 1][7] = "";
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(customsclearancedt.Rows[j][3].ToString()))
                                {
                                    if (string.IsNullOrEmpty(customsclearancedt.Rows[j][14].ToString()))
                                    {
                                        customsclearancedt.Rows[j][14] = "(Sin referencia)";
                                    }
                                }
                                // The mapping matches the consolidated one except that Remesa
                                // comes from column 19 and IdPartialShipment from column 18.
                                tablatotaldt.Rows.Add(customsclearancedt.Rows[j][2],
                                                    customsclearancedt.Rows[j][1],
                                                    customsclearancedt.Rows[j][3],
                                                    customsclearancedt.Rows[j][15],
                                                    customsclearancedt.Rows[j][19],
                                                    customsclearancedt.Rows[j][17],
                                                    customsclearancedt.Rows[j][12],
                                                    customsclearancedt.Rows[j][5],
                                                    customsclearancedt.Rows[j][0],
                                                    customsclearancedt.Rows[j][11],
                                                    customsclearancedt.Rows[j][16],
                                                    customsclearancedt.Rows[j][14],
                                                    customsclearancedt.Rows[j][18]);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(customsclearancedt.Rows[j][3].ToString()))
                            {
                                if (string.IsNullOrEmpty(customsclearancedt.Rows[j][14].ToString()))
                                {
                                    customsclearancedt.Rows[j][14] = "(Sin referencia)";
                                }
                            }

                            tablatotaldt.Rows.Add(customsclearancedt.Rows[j][2],
                                        customsclearancedt.Rows[j][1],
                                        customsclearancedt.Rows[j][3],
                                        customsclearancedt.Rows[j][15],
                                        customsclearancedt.Rows[j][19],
                                        customsclearancedt.Rows[j][17],
                                        customsclearancedt.Rows[j][12],
                                        customsclearancedt.Rows[j][5],
                                        customsclearancedt.Rows[j][0],
                                        customsclearancedt.Rows[j][11],
                                        customsclearancedt.Rows[j][16],
                                        customsclearancedt.Rows[j][14],
                                        customsclearancedt.Rows[j][18]);
                        }
                    }
                    else
                    {
                        // As in the first loop, the first row always opens a new output row.
                        if (!string.IsNullOrEmpty(customsclearancedt.Rows[j][3].ToString()))
                        {
                            if (string.IsNullOrEmpty(customsclearancedt.Rows[j][14].ToString()))
                            {
                                customsclearancedt.Rows[j][14] = "(Sin referencia)";
                            }
                        }
                        tablatotaldt.Rows.Add(customsclearancedt.Rows[j][2],
                                            customsclearancedt.Rows[j][1],
                                            customsclearancedt.Rows[j][3],
                                            customsclearancedt.Rows[j][15],
                                            customsclearancedt.Rows[j][19],
                                            customsclearancedt.Rows[j][17],
                                            customsclearancedt.Rows[j][12],
                                            customsclearancedt.Rows[j][5],
                                            customsclearancedt.Rows[j][0],
                                            customsclearancedt.Rows[j][11],
                                            customsclearancedt.Rows[j][16],
                                            customsclearancedt.Rows[j][14],
                                            customsclearancedt.Rows[j][18]);
                    }

                }

                #endregion

                #region MergeTotal
                // Clone copies the columns without any rows, and an empty table is what allows
                // RemesaOrder's DataType to be changed.
                var tablatotal = tablatotaldtremesa;
                var tablatotal2 = tablatotal.Clone(); // copy the structure only
                tablatotal2.Columns["RemesaOrder"].DataType = Type.GetType("System.Int32"); // change the type to Int32

                foreach (DataRow row in tablatotal.Rows) // we loaded all Int32 values.
                    tablatotal2.ImportRow(row);

                tablatotal2.AcceptChanges(); // we accept all changes
                var sortedView = tablatotal2.DefaultView; // convert to DefaultView
                // Sorting as Int32 puts "9" before "10"; sorted as strings, "10" would come first.
                sortedView.Sort = "RemesaOrder ASC"; // do the sort
                var tablatotal3 = sortedView.ToTable(); // take out the sorted table from the sortedView

                // Merge matches columns by name and appends tablatotaldt's rows after the sorted
                // ones, leaving their RemesaOrder null. With no primary key on either table, no
                // rows are matched or replaced.
                tablatotal3.Merge(tablatotaldt);
                #endregion

                // If there are results, the grid is shown and tblResult is hidden; otherwise the
                // reverse. In the empty case an empty source is bound so no earlier rows remain.
                if (tablatotal3.Rows.Count > 0)
                {
                    grdDesaduanamiento.DataSource = tablatotal3;
                    grdDesaduanamiento.DataBind();
                    tblResult.Visible = false;
                    tblGrdDesaduanamiento.Visible = true;
                }
                else
                {
                    tblResult.Visible = true;
                    tblGrdDesaduanamiento.Visible = false;
                    grdDesaduanamiento.DataSourceID = "";
                    grdDesaduanamiento.DataSource = "";
                    grdDesaduanamiento.AllowPaging = false;
                    grdDesaduanamiento.DataBind();
                }
            }
            else
            {
                // No filter was entered: tblResult is shown and the grid's current data is left as
                // it is.
                tblResult.Visible = true;
                tblGrdDesaduanamiento.Visible = false;
            }
        }


        /// <summary>
        /// Builds a DataTable with one column per property of T, in TypeDescriptor order, and one
        /// row per item. Nullable property types are unwrapped because DataColumn does not accept
        /// Nullable&lt;T&gt;. Null values are stored as DBNull.Value. An empty list yields a table
        /// with columns and no rows.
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

        /// <summary>
        /// Puts one row into inline edit without setting EditItemIndex. It shows the row's own
        /// calendar with its current date selected, swaps the edit button for update and cancel,
        /// and hides delete. The local calFechaDesaduanamiento shadows the page's dialog calendar
        /// of the same name, so only the row's control is changed.
        /// </summary>
        protected void grdDesaduanamiento_EditCommand(object source, DataGridCommandEventArgs e)
        {
            DrameTec.Calendar2.Calendar calFechaDesaduanamiento = new DrameTec.Calendar2.Calendar();
            calFechaDesaduanamiento = (DrameTec.Calendar2.Calendar)e.Item.Cells[8].FindControl("calFechaDesaduanamiento");
            ((Control)calFechaDesaduanamiento).Visible = true;
            TextBox txtFechaDesaduanamiento = new TextBox();
            txtFechaDesaduanamiento = (TextBox)e.Item.Cells[8].FindControl("txtFechaDesaduanamiento");
            // The row text uses the short-date plus HH:mm form set in ItemDataBound, which
            // Convert.ToDateTime parses in the current culture.
            if (!string.IsNullOrEmpty(txtFechaDesaduanamiento.Text))
            {
                calFechaDesaduanamiento.SelectedDate = Convert.ToDateTime(txtFechaDesaduanamiento.Text);
            }


            ImageButton imgbtnSmallUpdateGrid = new ImageButton();
            imgbtnSmallUpdateGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnUpdateGrid");
            imgbtnSmallUpdateGrid.Visible = true;
            ImageButton imgbtnSmallCancelGrid = new ImageButton();
            imgbtnSmallCancelGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnCancelGrid");
            imgbtnSmallCancelGrid.Visible = true;

            ImageButton imgbtnSmallEditarGrid = new ImageButton();
            imgbtnSmallEditarGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnEditarGrid");
            imgbtnSmallEditarGrid.Visible = false;

            e.Item.Cells[8].FindControl("btnDelete").Visible = false;

        }

        /// <summary>
        /// Saves the inline-edited date for one row and then rebinds. It needs either text in the
        /// row's date box or a calendar choice. With neither, the calendar is shown again along
        /// with the imgFechaDesVal marker, and nothing is saved.
        /// </summary>
        protected void grdDesaduanamiento_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            string username = LoginInfo.CurrentLoginInfo.Login.ToString();
            CustomsClearanceBLL customsclearanceBLL = new CustomsClearanceBLL();
            int updateCompletado = 0;
            Image imgFechaDesVal = (Image)e.Item.Cells[8].FindControl("imgFechaDesVal");

            DrameTec.Calendar2.Calendar calFechaDesaduanamiento = new DrameTec.Calendar2.Calendar();
            calFechaDesaduanamiento = (DrameTec.Calendar2.Calendar)e.Item.Cells[8].FindControl("calFechaDesaduanamiento");
            ((Control)calFechaDesaduanamiento).Visible = false;
            TextBox txtFechaDesaduanamiento = new TextBox();
            txtFechaDesaduanamiento = (TextBox)e.Item.Cells[8].FindControl("txtFechaDesaduanamiento");

            if (!string.IsNullOrEmpty(txtFechaDesaduanamiento.Text) || calFechaDesaduanamiento.SelectedDate != DateTime.MinValue)
            {
                // When the text still equals the calendar value in display form, the calendar
                // takes the parsed text, which has no seconds. When the user picked a different
                // date, the calendar value wins, because the text is overwritten from it next.
                if (txtFechaDesaduanamiento.Text == (calFechaDesaduanamiento.SelectedDate.ToShortDateString() + ' ' + calFechaDesaduanamiento.SelectedDate.ToString("HH:mm")))
                {
                    calFechaDesaduanamiento.SelectedDate = Convert.ToDateTime(txtFechaDesaduanamiento.Text);
                }
                imgFechaDesVal.Visible = false;
            }
            else
            {
                ((Control)calFechaDesaduanamiento).Visible = true;
                imgFechaDesVal.Visible = true;
                return;
            }

            // From here the calendar value is the date saved; the text is only its string form,
            // parsed again below.
            txtFechaDesaduanamiento.Text = calFechaDesaduanamiento.SelectedDate.ToString();

            // Same rules as btnApply_Click. A single-id row gets an in-place date update. DODA
            // rows are deleted and re-inserted. Merged rows, which fail the digit test, lose every
            // listed clearance and Remesa record before re-insert.
            if (e.Item.Cells[7].Text != "" && calFechaDesaduanamiento.SelectedDate != DateTime.MinValue)
            {
                if (e.Item.Cells[4].Text.ToString().All(char.IsDigit))
                {

                    CustomsClearance customsclearance = new CustomsClearance
                    {
                        IdDesaduanamiento = Convert.ToInt32(e.Item.Cells[7].Text),
                        FechaDesaduanamiento = Convert.ToDateTime(txtFechaDesaduanamiento.Text.ToString())
                    };
                    customsclearanceBLL.UpdateFechaDesaduanamiento(customsclearance);
                    updateCompletado = 1;
                    if (e.Item.Cells[12].Text == "" && e.Item.Cells[2].Text != "")
                    {
                        Int32 idDesaduanamiento = int.Parse(e.Item.Cells[7].Text);
                        CustomsClearance customsclearances = new CustomsClearance { IdDesaduanamiento = idDesaduanamiento };
                        customsclearanceBLL.DeleteDesaduanamientoById(customsclearances);
                        updateCompletado = 0;
                    }
                    else if (e.Item.Cells[2].Text != "")
                    {
                        // The Remesa records are deleted only when cell 0 has a value, and before
                        // the clearance record itself.
                        if (!string.IsNullOrEmpty(e.Item.Cells[0].Text))
                        {
                            Int32 idRemesa = int.Parse(e.Item.Cells[0].Text);
                            customsclearanceBLL.DeleteDesaduanamientoByIdRemesa(idRemesa);
                        }
                        Int32 idDesaduanamiento = int.Parse(e.Item.Cells[7].Text);
                        CustomsClearance customsclearances = new CustomsClearance { IdDesaduanamiento = idDesaduanamiento };
                        customsclearanceBLL.DeleteDesaduanamientoById(customsclearances);
                        if (e.Item.Cells[12].Text != "")
                        {
                            Int32 idDodaDes = int.Parse(e.Item.Cells[12].Text);
                            customsclearanceBLL.DeleteDesaduanamientoByIdDodaDes(idDodaDes);
                        }
                        updateCompletado = 0;
                    }
                }
                else
                {
                    string idDesaduanamientoMultiple = e.Item.Cells[7].Text;
                    string idRemesaDelete = e.Item.Cells[0].Text;
                    customsclearanceBLL.DeleteMultipleDesaduanamientoByIdRemesa(idRemesaDelete);
                    customsclearanceBLL.DeleteMultipleDesaduanamientoById(idDesaduanamientoMultiple);
                    updateCompletado = 0;
                }
            }
            else if (e.Item.Cells[7].Text != "" && txtFechaDesaduanamiento.Text != "01/01/0001 12:00:00 a.m." && txtFechaDesaduanamiento.Text != "1/1/0001 12:00:00 AM")
            {
                // Reached only when cell 7 has a value but the calendar holds the default date.
                // The text then holds the default date's string, which the two literals exclude in
                // those two culture forms.
                if (e.Item.Cells[4].Text.ToString().All(char.IsDigit))
                {

                    CustomsClearance customsclearance = new CustomsClearance
                    {
                        IdDesaduanamiento = Convert.ToInt32(e.Item.Cells[7].Text),
                        FechaDesaduanamiento = Convert.ToDateTime(txtFechaDesaduanamiento.Text.ToString())
                    };
                    customsclearanceBLL.UpdateFechaDesaduanamiento(customsclearance);
                    updateCompletado = 1;
                    if (e.Item.Cells[12].Text == "" && e.Item.Cells[2].Text != "")
                    {
                        Int32 idDesaduanamiento = int.Parse(e.Item.Cells[7].Text);
                        CustomsClearance customsclearances = new CustomsClearance { IdDesaduanamiento = idDesaduanamiento };
                        customsclearanceBLL.DeleteDesaduanamientoById(customsclearances);
                        updateCompletado = 0;
                    }
                    else if (e.Item.Cells[2].Text != "")
                    {
                        Int32 idRemesa = int.Parse(e.Item.Cells[0].Text);
                        Int32 idDesaduanamiento = int.Parse(e.Item.Cells[7].Text);
                        CustomsClearance customsclearances = new CustomsClearance { IdDesaduanamiento = idDesaduanamiento };
                        customsclearanceBLL.DeleteDesaduanamientoById(customsclearances);
                        customsclearanceBLL.DeleteDesaduanamientoByIdRemesa(idRemesa);
                        if (e.Item.Cells[12].Text != "")
                        {
                            Int32 idDodaDes = int.Parse(e.Item.Cells[12].Text);
                            customsclearanceBLL.DeleteDesaduanamientoByIdDodaDes(idDodaDes);
                        }
                        updateCompletado = 0;
                    }
                }
                else
                {
                    // In this branch merged rows delete only the listed clearance ids, not the
                    // Remesa records.
                    string idDesaduanamientoMultiple = e.Item.Cells[7].Text;
                    customsclearanceBLL.DeleteMultipleDesaduanamientoById(idDesaduanamientoMultiple);
                    updateCompletado = 0;
                }
            }

            // The insert target depends on which id is present: DODA (cell 2), then Remesa (cell
            // 0), then partial shipment (cell 14), otherwise prepedimento (cell 1). This is the
            // only handler that inserts by partial shipment.
            if (updateCompletado != 1)
            {
                if (txtFechaDesaduanamiento != null)
                {
                    // The insert runs only when the row has text and the calendar holds a real
                    // date.
                    if (txtFechaDesaduanamiento.Text != "" && calFechaDesaduanamiento.SelectedDate != DateTime.MinValue)
                    {
                        e.Item.Cells[8].FindControl("btnDelete").Visible = true;
                        if (e.Item.Cells[2].Text != "")
                        {
                            CustomsClearance customsclearance = new CustomsClearance
                            {
                                IdDODA = Convert.ToInt32(e.Item.Cells[2].Text),
                                IntegrationNumber = e.Item.Cells[5].Text.ToString(),
                                TrackingNumber = e.Item.Cells[6].Text.ToString(),
                                FechaDesaduanamiento = Convert.ToDateTime(txtFechaDesaduanamiento.Text.ToString()),
                                Login = username.ToString()
                            };
                            customsclearanceBLL.InsertDesaduanamientoXDODA(customsclearance);
                            e.Item.Cells[8].FindControl("imgWarningDODA").Visible = false;
                        }
                        else
                        {
                            if (e.Item.Cells[0].Text != "")
                            {
                                CustomsClearance customsclearance = new CustomsClearance
                                {
                                    IdRemesa = Convert.ToInt32(e.Item.Cells[0].Text.ToString()),
                                    TrackingNumber = e.Item.Cells[6].Text.ToString(),
                                    FechaDesaduanamiento = Convert.ToDateTime(txtFechaDesaduanamiento.Text.ToString()),
                                    Login = username.ToString()
                                };
                                customsclearanceBLL.InsertDesaduanamientoXRemesa(customsclearance);
                            }
                            else if (e.Item.Cells[14].Text != "")
                            {
                                CustomsClearance customsclearance = new CustomsClearance
                                {
                                    IdPartialShipment = Convert.ToInt32(e.Item.Cells[14].Text.ToString()),
                                    TrackingNumber = e.Item.Cells[6].Text.ToString(),
                                    FechaDesaduanamiento = Convert.ToDateTime(txtFechaDesaduanamiento.Text.ToString()),
                                    Login = username.ToString()
                                };
                                customsclearanceBLL.InsertDesaduanamientoXPartialShipment(customsclearance);
                            }
                            else
                            {
                                CustomsClearance customsclearance = new CustomsClearance
                                {
                                    IdPrepedimento = Convert.ToInt32(e.Item.Cells[1].Text.ToString()),
                                    TrackingNumber = e.Item.Cells[6].Text.ToString(),
                                    FechaDesaduanamiento = Convert.ToDateTime(txtFechaDesaduanamiento.Text.ToString()),
                                    Login = username.ToString()
                                };
                                customsclearanceBLL.InsertDesaduanamientoXPrepedimento(customsclearance);
                            }
                        }
                    }
                }
            }

            // Rebinds with the latest data, using the shipment's tracking number as a temporary
            // filter as in Page_Load.
            if (IdShipment > 0)
            {
                ShipmentTrafico tc = new ShipmentTrafico();
                ShipmentTraficoBLL tcb = new ShipmentTraficoBLL(LoginInfo.CurrentLoginInfo);
                tc = tcb.SelectShipmentByID(IdShipment);
                txtNumeroTrafico.Text = tc.TrackingNumber.ToString();
                DesplegarDesaduanamiento();
                txtNumeroTrafico.Text = string.Empty;
            }
            else
            {
                DesplegarDesaduanamiento();
            }

            // Restores the non-editing button state and resets the row calendar to the default
            // date.
            ImageButton imgbtnSmallUpdateGrid = new ImageButton();
            imgbtnSmallUpdateGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnUpdateGrid");
            imgbtnSmallUpdateGrid.Visible = false;

            ImageButton imgbtnSmallCancelGrid = new ImageButton();
            imgbtnSmallCancelGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnCancelGrid");
            imgbtnSmallCancelGrid.Visible = false;

            ImageButton imgbtnSmallEditarGrid = new ImageButton();
            imgbtnSmallEditarGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnEditarGrid");
            imgbtnSmallEditarGrid.Visible = true;
            calFechaDesaduanamiento.SelectedDate = new DateTime();
        }

        /// <summary>
        /// Leaves edit mode for the row without saving. It hides and clears the row calendar,
        /// restores the edit button and hides the validation marker. Delete is shown again only
        /// when the row still has a date.
        /// </summary>
        protected void grdDesaduanamiento_CancelCommand(object sender, DataGridCommandEventArgs e)
        {
            grdDesaduanamiento.EditItemIndex = -1;

            TextBox txtFechaDesaduanamiento = new TextBox();
            txtFechaDesaduanamiento = (TextBox)e.Item.Cells[8].FindControl("txtFechaDesaduanamiento");

            DrameTec.Calendar2.Calendar calFechaDesaduanamiento = new DrameTec.Calendar2.Calendar();
            calFechaDesaduanamiento = (DrameTec.Calendar2.Calendar)e.Item.Cells[8].FindControl("calFechaDesaduanamiento");
            ((Control)calFechaDesaduanamiento).Visible = false;
            calFechaDesaduanamiento.SelectedDate = new DateTime();

            ImageButton imgbtnSmallUpdateGrid = new ImageButton();
            imgbtnSmallUpdateGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnUpdateGrid");
            imgbtnSmallUpdateGrid.Visible = false;

            ImageButton imgbtnSmallCancelGrid = new ImageButton();
            imgbtnSmallCancelGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnCancelGrid");
            imgbtnSmallCancelGrid.Visible = false;

            ImageButton imgbtnSmallEditarGrid = new ImageButton();
            imgbtnSmallEditarGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnEditarGrid");
            imgbtnSmallEditarGrid.Visible = true;

            Image imgFechaDesVal = (Image)e.Item.Cells[8].FindControl("imgFechaDesVal");
            imgFechaDesVal.Visible = false;
            if (txtFechaDesaduanamiento != null)
            {
                if (txtFechaDesaduanamiento.Text != "")
                {
                    e.Item.Cells[8].FindControl("btnDelete").Visible = true;
                }
            }

        }

        protected void grdDesaduanamiento_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
        }

        /// <summary>
        /// Runs for every grid item, including the header, and FindControl returns null where an
        /// item lacks a control. It formats the date, sets the DODA warnings, may write records
        /// through UpdateSameDodaDifDate, and reconciles merged Remesa dates. It also wires the
        /// popup links and enables the edit controls only for role "1775".
        /// </summary>
        protected void grdDesaduanamiento_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            CustomsClearanceBLL customsclearanceBLL = new CustomsClearanceBLL();
            IList<CustomsClearance> clearance;
            TextBox txtFechaDesaduanamiento = new TextBox();
            txtFechaDesaduanamiento = (TextBox)e.Item.Cells[8].FindControl("txtFechaDesaduanamiento");
            ImageButton imgbtnSmallEditarGrid = new ImageButton();
            imgbtnSmallEditarGrid = (ImageButton)e.Item.Cells[9].FindControl("imgbtnEditarGrid");
            CheckBox chkAllSeleccion = new CheckBox();
            chkAllSeleccion = (CheckBox)e.Item.Cells[10].FindControl("chkAllSeleccion");
            CheckBox chkSeleccion = new CheckBox();
            chkSeleccion = (CheckBox)e.Item.Cells[10].FindControl("chkSeleccion");

            // DataGrid renders empty bound values as "&nbsp;". Setting them to null makes the cell
            // read back as empty, so comparisons with "" in this method and in later handlers
            // treat the cell as blank.
            for (int i = 0; i < e.Item.Cells.Count; i++)
            {
                if (e.Item.Cells[i].Text == "&nbsp;")
                    e.Item.Cells[i].Text = null;
            }

            if (txtFechaDesaduanamiento != null)
            {
                if (txtFechaDesaduanamiento.Text != "")
                {
                    // The display form is short date plus 24-hour HH:mm. UpdateCommand and the
                    // Remesa check below compare against this same form, so it must stay the same
                    // in all three places.
                    txtFechaDesaduanamiento.Text = Convert.ToDateTime(txtFechaDesaduanamiento.Text).ToShortDateString() + ' ' + Convert.ToDateTime(txtFechaDesaduanamiento.Text).ToString("HH:mm");
                    if (new SecurityBLL(loginInfo).IsInRole("1775"))
                    {
                        e.Item.Cells[8].FindControl("btnDelete").Visible = true;
                        // A DODA row (cell 2 set) with no cell-12 value gets the DODA warning
                        // icon.
                        if (e.Item.Cells[2].Text != "" && e.Item.Cells[12].Text == "")
                        {
                            e.Item.Cells[8].FindControl("imgWarningDODA").Visible = true;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(e.Item.Cells[7].ToString()) && txtFechaDesaduanamiento.Text == "")
                {
                    if (new SecurityBLL(loginInfo).IsInRole("1775"))
                    {
                        if (e.Item.Cells[2].Text != "" && e.Item.Cells[7].Text != "")
                        {
                            // No date is shown for this DODA row, so every id in cell 7's comma
                            // list is passed to UpdateSameDodaDifDate. This database call happens
                            // during binding, for each such row, every time the grid is bound.
                            string idDesa = e.Item.Cells[7].Text;
                            string[] idDesasplit = idDesa.Split(',');
                            foreach (String idDesac in idDesasplit)
                            {
                                // int.Parse allows surrounding white space, so " 15" taken from a
                                // ", "-joined list still parses.
                                int idDesad = int.Parse(idDesac);
                                customsclearanceBLL.UpdateSameDodaDifDate(idDesad);
                            }
                            e.Item.Cells[8].FindControl("imgWarningDODA").Visible = true;
                        }
                    }
                }
            }
            // Skips the header row, which is recognised by its cell-0 caption.
            if (e.Item.Cells[0].Text != "Id Remesa")
            {
                // Only merged rows reach the loop: a comma list fails the all-digits test, while a
                // single id or an empty cell passes it.
                if (!e.Item.Cells[0].Text.ToString().All(char.IsDigit))
                {
                    string idRemesa = e.Item.Cells[0].Text;
                    string idRemesa2 = idRemesa;
                    // Example: "4, 7" splits into "4" and " 7"; both are trimmed and looked up
                    // separately.
                    string[] idRemesaSplit = idRemesa2.Split(',');
                    for (int j = 0; j < idRemesaSplit.Length; j++)
                    {
                        if (!string.IsNullOrEmpty(idRemesaSplit[j].Trim()))
                        {
                            int idRemesaInt = Convert.ToInt32(idRemesaSplit[j].Trim());
                            clearance = customsclearanceBLL.GetDesaduanamientoByIdRemesa(idRemesaInt);
                            DataTable cleardt = ConvertToDataTable(clearance);


                            if (clearance.Count != 0)
                            {
                                // Column 5 of the first record returned for each Remesa is
                                // formatted like the displayed date. Once any Remesa's date
                                // differs, the box is cleared and later comparisons against ""
                                // fail too. A merged row therefore shows a date only when every
                                // Remesa with records agrees with it.
                                string fecha = Convert.ToDateTime(cleardt.Rows[0][5].ToString()).ToShortDateString() + ' ' + Convert.ToDateTime(cleardt.Rows[0][5].ToString()).ToString("HH:mm");
                                if (txtFechaDesaduanamiento.Text == fecha.ToString())
                                {
                                    if (e.Item.Cells[12].Text != "")
                                    {
                                        e.Item.Cells[8].FindControl("imgWarningDODA").Visible = true;
                                    }
                                }
                                else
                                {
                                    // In both outcomes the DODA warning icon is shown when cell 12
                                    // has a value.
                                    txtFechaDesaduanamiento.Text = "";
                                    if (e.Item.Cells[12].Text != "")
                                    {
                                        e.Item.Cells[8].FindControl("imgWarningDODA").Visible = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            LinkButton lkbPedimento = new LinkButton();
            lkbPedimento = (LinkButton)e.Item.Cells[3].FindControl("lkbPedimento");
            if (lkbPedimento != null)
            {
                // The popup URL takes the prepedimento id from cell 1 and the operation type from
                // cell 11. The trailing return false stops the link from posting back.
                lkbPedimento.OnClientClick = "window.open('../../formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + e.Item.Cells[1].Text + "&IdTipoOperacion=" + e.Item.Cells[11].Text + "','Pedimento','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
            }
            LinkButton lkbDODA = new LinkButton();
            lkbDODA = (LinkButton)e.Item.Cells[5].FindControl("lkbDODA");
            if (lkbDODA != null)
            {
                // The DODA popup takes its id from cell 2 and also returns false to stay on the
                // page.
                lkbDODA.OnClientClick = "window.open('../../WEB/Forms/Pag_DODA.aspx?IdDODA=" + e.Item.Cells[2].Text + "','DODA','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
            }

            // The edit image and both selection boxes are enabled only for role "1775"; each check
            // builds a new SecurityBLL.
            if (imgbtnSmallEditarGrid != null)
            {
                if (new SecurityBLL(loginInfo).IsInRole("1775"))
                {
                    imgbtnSmallEditarGrid.Visible = true;
                }
                else
                {
                    imgbtnSmallEditarGrid.Visible = false;
                }
            }

            if (chkAllSeleccion != null)
            {
                if (new SecurityBLL(loginInfo).IsInRole("1775"))
                {
                    chkAllSeleccion.Enabled = true;
                }
                else
                {
                    chkAllSeleccion.Enabled = false;
                }
            }

            if (chkSeleccion != null)
            {
                if (new SecurityBLL(loginInfo).IsInRole("1775"))
                {
                    chkSeleccion.Enabled = true;
                }
                else
                {
                    chkSeleccion.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Moves to the requested page and runs the search again, which rebinds the grid at that
        /// page with the current filter boxes.
        /// </summary>
        public void grdDesaduanamiento_IndexChanged(object obj, DataGridPageChangedEventArgs e)
        {
            grdDesaduanamiento.CurrentPageIndex = e.NewPageIndex;
            DesplegarDesaduanamiento();
        }
        #endregion

    }
}
