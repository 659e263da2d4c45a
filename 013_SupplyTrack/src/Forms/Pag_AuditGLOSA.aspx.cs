/*
 * Drives a drill-down audit page for GLOSA records, where each record belongs to a three-digit
 * table code that decides which of its fields are shown and used as a lookup key. SetHeaderbyTable
 * titles and re-shows the detail columns, then GridList_RowDataBound fills each row's labels and
 * hidden key fields for that table code and hides the columns the code does not use. Clicking a
 * row posts back to GridList_SelectedIndexChanged, which joins the selected GridNivel3 row (file
 * id, patente, pedimento, aduana, table code) with the keys stored in the clicked GridList row
 * into a GLOSAFinder, fills the audit grid and shows trNivel4. GridAudit_RowDataBound then reads
 * the same GridNivel3 selection again and paints in red each compared value that isValidCells
 * rejects.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        #region Grid

        /// <summary>
        /// Turns each bound GLOSA item into display labels Var1 to Var3 and hidden keys hdnValue1
        /// and hdnValue2; the hidden values are what GridList_SelectedIndexChanged reads back for
        /// the same table code, so a case here and its case there must stay in step.
        /// </summary>
        protected void GridList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Only data rows get the pointer cursor and click handler; header and footer rows
                // pass through untouched.
                e.Row.Attributes.Add("OnMouseOver", "this.style.cursor = 'pointer';");

                // The whole row posts back as if its "index" LinkButton in the first cell were
                // clicked, so a click anywhere on the row triggers that button's postback.
                System.Web.UI.WebControls.LinkButton lnkBtn = ((System.Web.UI.WebControls.LinkButton)(e.Row.Cells[0].FindControl("index")));
                e.Row.Attributes["OnClick"] = Page.ClientScript.GetPostBackClientHyperlink(lnkBtn, string.Empty);

                // The data item is cast directly, so the grid must be bound to GLOSA objects; a
                // row with a null Table, or a code with no case below (for example 501 or 507),
                // keeps empty labels and hidden fields.
                GLOSA glosa = (GLOSA)e.Row.DataItem;
                String table = glosa.Table;
                if (table!=null)
                {
                    switch (table)
                    {
                        // Transport: the transport identifier is both shown in the third column
                        // and kept as the lookup key.
                        case "502"://Transporte
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.CarrierName;
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.CarrierCountry;
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.TransportIdentifier;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.TransportIdentifier;
                            break;
                        // Hiding a column through GridList.Columns affects the whole grid, not
                        // just this row, so single-value tables end up showing only Var1;
                        // SetHeaderbyTable sets these columns visible again, so it has to run
                        // before the grid is bound or these hides are undone.
                        case "503"://GUIA
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.GuideNumber;
                            this.GridList.Columns[2].Visible = false;
                            this.GridList.Columns[3].Visible = false;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.GuideNumber;
                            break;
                        // Container rows show number and type, and only the third column is
                        // hidden.
                        case "504"://CONTAINER
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.ContainerNumber;
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.ContainerType.ToString();
                            this.GridList.Columns[3].Visible = false;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.ContainerNumber;
                            break;
                        // Invoice rows need two keys, the invoice number and the supplier RFC,
                        // because the selection handler sets both on the finder.
                        case "505"://INVOICE
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.InvoiceNumber;
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.InvoiceDate.ToString();
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.Supplier;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.InvoiceNumber;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue2")).Value = glosa.SupplierRFC;
                            break;
                        // Dates: the label shows the date in the current culture, but the key is
                        // split into the date type and the date in the sortable "s" pattern
                        // (yyyy-MM-ddTHH:mm:ss), so the handler receives a format that does not
                        // depend on culture.
                        case "506"://DATES
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.OperationDate.ToString();
                            this.GridList.Columns[2].Visible = false;
                            this.GridList.Columns[3].Visible = false;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.TypeDate.ToString();
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue2")).Value = glosa.OperationDate.ToString("s");
                            break;
                        // Both 509 and 510 use KeyContributions as the key; they differ only in
                        // the second and third columns (rate and rate type versus payment method
                        // and amount).
                        case "509"://Contribution
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.KeyContributions.ToString();
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.RateContribution.ToString();
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.TypeRate.ToString();
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.KeyContributions.ToString();
                            break;
                        case "510"://Contribution
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.KeyContributions.ToString();
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.MethodPayment.ToString();
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.Ammount.ToString();
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.KeyContributions.ToString();
                            break;
                        // Observations text is used whole as both label and key, so the key can be
                        // as long as the observation itself.
                        case "511"://Obsevaciones
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.Observations;
                            this.GridList.Columns[2].Visible = false;
                            this.GridList.Columns[3].Visible = false;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.Observations;
                            break;
                        // The quantity is stored through ToString and read back by decimal.Parse
                        // in the selection handler, so both run under the same current culture.
                        case "512"://Mercancias
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.MerchandiseQty.ToString();
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.OriginalFraction;
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.OriginalUM;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.MerchandiseQty.ToString();
                            break;
                        // Recipient rows are keyed by RFC, not by the displayed name.
                        case "520"://Destinatario
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.Recipient;
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.RecipientRFC;
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.RecipientCountry;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.RecipientRFC;
                            break;
                        // Keyed by FractionSecuency; the fraction also goes into hdnValue2, but
                        // the 551 case in the selection handler reads only hdnValue1.
                        case "551"://DatosMercancía
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.FractionSecuency.ToString();
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.MerchandiseDescription;
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.KeyDocument;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.FractionSecuency.ToString();
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue2")).Value = glosa.Fraction.ToString();
                            break;
                        // The label shows the fraction while the keys are the fraction sequence
                        // and KeyCase.
                        case "554"://Guias Transporte
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.Fraction;
                            this.GridList.Columns[2].Visible = false;
                            this.GridList.Columns[3].Visible = false;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.FractionSecuency.ToString();
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue2")).Value = glosa.KeyCase;
                            break;
                        // Here the fraction is shown in Var1 and read back from that label,
                        // trimmed, by the selection handler, with only the sequence in the hidden
                        // field.
                        case "556"://Contribucion
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.Fraction;
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.KeyContributions.ToString();
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.RateContribution.ToString();
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.FractionSecuency.ToString();
                            break;
                        // The selection handler parses Var1 back to an int for KeyContributions,
                        // so this label must hold only the number.
                        case "557"://Contribucion Fraccion
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.KeyContributions.ToString();
                            ((Label)e.Row.Cells[2].FindControl("Var2")).Text = glosa.MethodPayment.ToString();
                            ((Label)e.Row.Cells[3].FindControl("Var3")).Text = glosa.Ammount.ToString();
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.FractionSecuency.ToString();
                            break;
                        // Same layout and key as 511: a single observations column.
                        case "558":
                            ((Label)e.Row.Cells[1].FindControl("Var1")).Text = glosa.Observations;
                            this.GridList.Columns[2].Visible = false;
                            this.GridList.Columns[3].Visible = false;
                            ((HiddenField)e.Row.Cells[1].FindControl("hdnValue1")).Value = glosa.Observations;
                            break;
                    }   
                }
            }
        }

        /// <summary>
        /// Builds the audit query from two selections: GridNivel3 supplies the file and table
        /// context, and GridList supplies the record-specific key for that table code.
        /// </summary>
        protected void GridList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both grids need a selected row; SelectedIndex is -1 when nothing is selected, and
            // indexing Rows with it throws.
            GridViewRow row1 = this.GridNivel3.Rows[this.GridNivel3.SelectedIndex];

            HiddenField hdnIdFile = (HiddenField)row1.Cells[0].FindControl("hdnIdFile");
            // A positive hidden file id wins; zero or a negative value falls back to the IdFile
            // query-string value. int.Parse throws if either text is not an integer or the
            // query-string value is missing.
            int idFile = int.Parse(hdnIdFile.Value) > 0 ? int.Parse(hdnIdFile.Value) : int.Parse(Request.QueryString["IdFile"]);

            GLOSAFinder finder = new GLOSAFinder();

            HiddenField hdnPedimento = (HiddenField)row1.Cells[1].FindControl("hdnPedimento");
            HiddenField hdnPatente = (HiddenField)row1.Cells[1].FindControl("hdnPatente");
            HiddenField hdnAduana = (HiddenField)row1.Cells[1].FindControl("hdnAduana");
            Label lblIdTable = (Label)row1.Cells[0].FindControl("lblIdTable");

            // These fields come from the level-3 row, so they are the same for every record
            // clicked in GridList under that row.
            finder.Patente = hdnPatente.Value;
            finder.Pedimento = hdnPedimento.Value;
            finder.CustomSection = hdnAduana.Value;
            finder.IdField = idFile;
            finder.Table = lblIdTable.Text;

            // The clicked detail row, whose hidden fields were filled in GridList_RowDataBound for
            // the same table code.
            GridViewRow row = this.GridList.Rows[this.GridList.SelectedIndex];

            HiddenField hdnValue1 = (HiddenField)row.Cells[1].FindControl("hdnValue1");
            HiddenField hdnValue2 = (HiddenField)row.Cells[1].FindControl("hdnValue2");
            Label lblVar1 = (Label)row.Cells[1].FindControl("Var1");

            // Each case reads back the keys written for that code during binding; codes with no
            // case (including any not shown in GridList) query with only the level-3 context.
            switch (lblIdTable.Text)
            {
                case "502":
                    finder.TransportIdentifier = hdnValue1.Value;
                    break;
                case "503":
                    finder.GuideNumber = hdnValue1.Value;
                    break;
                case "504":
                    finder.ContainerNumber = hdnValue1.Value;
                    break;
                case "505":
                    finder.InvoiceNumber = hdnValue1.Value;
                    finder.SupplierRFC = hdnValue2.Value;
                    break;
                case "506":
                    // hdnValue1 holds TypeDate.ToString() and hdnValue2 the "s"-pattern date, so
                    // both parse without depending on the current culture.
                    finder.TypeDate = int.Parse(hdnValue1.Value);
                    finder.Date = hdnValue2.Value;
                    break;
                case "509":
                    finder.KeyContributions = int.Parse(hdnValue1.Value);
                    break;
                case "510":
                    finder.KeyContributions = int.Parse(hdnValue1.Value);
                    break;
                case "511":
                    finder.Observations = hdnValue1.Value;
                    break;
                case "512":
                    // decimal.Parse uses the current culture, the same one that formatted the
                    // value during binding.
                    finder.MerchandiseQty = decimal.Parse(hdnValue1.Value);
                    break;
                case "520":
                    finder.RecipientRFC = hdnValue1.Value;
                    break;
                case "551":
                    finder.FractionSecuency = int.Parse(hdnValue1.Value);
                    break;
                case "554":
                    finder.FractionSecuency = int.Parse(hdnValue1.Value);
                    finder.KeyCase = hdnValue2.Value;
                    break;
                // The fraction is taken from the visible label because binding did not put it in a
                // hidden field for this code.
                case "556":
                    finder.FractionSecuency = int.Parse(hdnValue1.Value);
                    finder.Fraction = lblVar1.Text.Trim();
                    break;
                case "557":
                    finder.FractionSecuency = int.Parse(hdnValue1.Value);
                    // int.Parse throws if the label holds anything but an integer, for example
                    // surrounding spaces are allowed but a decimal point is not.
                    finder.KeyContributions = int.Parse(lblVar1.Text);
                    break;
                case "558":
                    finder.Observations = hdnValue1.Value;
                    break;
                default:
                    break;
            }

            // FillGridAudit runs the query; trNivel4 is made visible only after it returns, so an
            // exception leaves the audit row hidden.
            FillGridAudit(finder);
            trNivel4.Visible = true;


        }

        /// <summary>
        /// Each audit row holds a field name in cell 0, the GLOSA value in cell 1 and the compared
        /// value in cell 2; only cell 2 is colored red when the pair fails isValidCells.
        /// </summary>
        protected void GridAudit_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.HorizontalAlign = HorizontalAlign.Left;

                // The table code again comes from GridNivel3's current selection, so it must still
                // be selected when the audit grid binds.
                GridViewRow row1 = this.GridNivel3.Rows[this.GridNivel3.SelectedIndex];
                Label lblIdTable = (Label)row1.Cells[0].FindControl("lblIdTable");
                // Table 501 compares with an empty field name, so every numeric value gets the ±2
                // tolerance, and the CurpCustomBroker row is never checked.
                if (lblIdTable.Text == "501")
                {
                    if (e.Row.Cells[0].Text != Resources.SupplyTrack.CurpCustomBroker)
                    {
                        if (!isValidCells(e.Row.Cells[1].Text, e.Row.Cells[2].Text, string.Empty))
                        {
                            e.Row.Cells[2].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                else if (lblIdTable.Text != "507" && lblIdTable.Text != "508" && lblIdTable.Text != "552" && lblIdTable.Text != "553" && lblIdTable.Text != "555" && lblIdTable.Text != "701" && lblIdTable.Text != "702" && lblIdTable.Text != "551")
                {
                    // For these codes the field name is passed, so QuantityUMC and QuantityUMT
                    // rows need an exact match while other numbers get ±2. Codes 507, 508, 552,
                    // 553, 555, 701 and 702 reach none of the checks and are never colored.
                    if (!isValidCells(e.Row.Cells[1].Text, e.Row.Cells[2].Text, e.Row.Cells[0].Text))
                    {
                        e.Row.Cells[2].ForeColor = System.Drawing.Color.Red;
                    }
                }
                else if (lblIdTable.Text != "511" && lblIdTable.Text != "507" && lblIdTable.Text != "508" && lblIdTable.Text != "552" && lblIdTable.Text != "553" && lblIdTable.Text != "555" && lblIdTable.Text != "701" && lblIdTable.Text != "702" && lblIdTable.Text != "551")
                {
                    if (!isValidCells(e.Row.Cells[1].Text, e.Row.Cells[2].Text, string.Empty))
                    {
                        e.Row.Cells[2].ForeColor = System.Drawing.Color.Red;
                    }
                }
                else if (lblIdTable.Text == "551")
                {
                    // For 551, descriptive fields (part number, brand, model, origin, destination,
                    // buyer, seller) are skipped; every other field is compared with the ±2
                    // tolerance.
                    if (e.Row.Cells[0].Text != Resources.SupplyTrack.PartNumber && e.Row.Cells[0].Text != Resources.SupplyTrack.Brand && e.Row.Cells[0].Text != Resources.SupplyTrack.Model && e.Row.Cells[0].Text != Resources.SupplyTrack.Origin && e.Row.Cells[0].Text != Resources.SupplyTrack.Destination && e.Row.Cells[0].Text != Resources.SupplyTrack.Buyer && e.Row.Cells[0].Text != Resources.SupplyTrack.Seller)
                    {
                        if (!isValidCells(e.Row.Cells[1].Text, e.Row.Cells[2].Text, string.Empty))
                        {
                            e.Row.Cells[2].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when both values are non-empty and match, numerically or as normalized
        /// text; any other outcome is false and shows as a red mismatch.
        /// </summary>
        private static bool isValidCells(string strCellGlosa, string strCellBrimelor, string strNameField)
        {
            // Empty on either side counts as a mismatch. A bound cell with no value usually
            // renders as "&nbsp;", which is not empty here and goes on to the text comparison.
            if (!String.IsNullOrEmpty(strCellGlosa) && !String.IsNullOrEmpty(strCellBrimelor))
            {
                CultureInfo ci = new CultureInfo(LoginInfo.DefaultCulture);
                // The single pair "N/A" against "0" skips every comparison and falls through to
                // false.
                if (strCellGlosa != "N/A" || strCellBrimelor != "0")
                {
                    decimal glosaDecimal, brimelorDecimal;
                    // Both values must parse as decimals; TryParse here uses the current culture,
                    // not ci. If either fails, the pair is compared as text.
                    if (decimal.TryParse(strCellGlosa, out glosaDecimal) && decimal.TryParse(strCellBrimelor, out brimelorDecimal))
                    {
                        if (strNameField != string.Empty)
                        {
                            string strNameFieldUMC = Resources.SupplyTrack.QuantityUMC;
                            string strNameFieldUMT = Resources.SupplyTrack.QuantityUMT;
                            // Any named field other than the two quantity units gets a tolerance
                            // of 2 either way, for example GLOSA 100 accepts 98 through 102, so
                            // 101.5 matches and 102.01 does not.
                            if ((strNameField != strNameFieldUMC) && (strNameField != strNameFieldUMT))
                            {
                                if (glosaDecimal - 2 <= brimelorDecimal && glosaDecimal + 2 >= brimelorDecimal)
                                {
                                    return true;
                                }
                            }
                            else if (strNameField == strNameFieldUMC || strNameField == strNameFieldUMT)
                            {
                                // Quantities in UMC or UMT must be exactly equal: 100 against
                                // 100.5 is a mismatch.
                                if (glosaDecimal == brimelorDecimal) return true;
                            }
                        }
                        else if (glosaDecimal - 2 <= brimelorDecimal && glosaDecimal + 2 >= brimelorDecimal)
                        {
                            // With no field name the same ±2 window applies, as in the 501 and 551
                            // checks.
                            return true;
                        }
                    }
                    else
                    {
                        // Cell text comes HTML-encoded from the grid, so it is decoded first, for
                        // example "&amp;" becomes "&" before being stripped.
                        strCellGlosa = HttpUtility.HtmlDecode(strCellGlosa);
                        strCellBrimelor = HttpUtility.HtmlDecode(strCellBrimelor);
                        Regex rgx = new Regex("[^a-zA-Z0-9 ]");
                        // FormD splits accented letters into base letter plus combining mark, and
                        // the regex then drops the mark, so "José" becomes "Jose".
                        strCellGlosa = strCellGlosa.Normalize(NormalizationForm.FormD);
                        strCellBrimelor = strCellBrimelor.Normalize(NormalizationForm.FormD);
                        // Everything except ASCII letters, digits and plain spaces is removed,
                        // including punctuation and the non-breaking space from a decoded
                        // "&nbsp;".
                        strCellGlosa = rgx.Replace(strCellGlosa, string.Empty);
                        strCellBrimelor = rgx.Replace(strCellBrimelor, string.Empty);
                        // Upper-casing makes the match case-insensitive; spaces are kept, so "SA
                        // DE CV" and "SADECV" still differ.
                        strCellGlosa = strCellGlosa.ToUpper(ci);
                        strCellBrimelor = strCellBrimelor.ToUpper(ci);
                        // Example: "S.A. de C.V." and "sa de cv" both end as "SA DE CV" and match.
                        strCellGlosa = CleanInput(strCellGlosa);
                        strCellBrimelor = CleanInput(strCellBrimelor);

                        if (strCellGlosa == strCellBrimelor)
                        {
                            return true;
                        }
                    }
                }
            }
            // Reached for an empty side, the N/A-with-0 pair, numbers outside the window, unequal
            // unit quantities, or text that still differs after normalizing.
            return false;
        }

        /// <summary>
        /// Removes every period, comma and hyphen, so "1,234.50-" becomes "123450".
        /// </summary>
        private static string CleanInput(string strIn)
        {
            // Replace invalid characters with empty strings.
            try
            {
                return Regex.Replace(strIn, @"[\.\,-]", string.Empty);
            }
            catch (SupplyTrackUnhandledException ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Makes columns 1 to 3 visible again and titles them for the table code; codes with one
        /// value set only column 1, leaving columns 2 and 3 to be hidden row by row in
        /// GridList_RowDataBound.
        /// </summary>
        protected void SetHeaderbyTable(string table)
        {
            // Visibility is reset because hides from binding a previous table code stay on the
            // grid columns; without this reset, switching from a one-column table to a
            // three-column table would keep two columns hidden.
            GridList.Columns[1].Visible = true;
            GridList.Columns[2].Visible = true;
            GridList.Columns[3].Visible = true;

            // Headers follow the labels filled for each code in GridList_RowDataBound, so a new
            // code needs a case in both places.
            switch (table)
            {
                case "502":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.CarrierName;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.CarrierCountry;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.TransportIdentifier;                    
                    break;
                // Only column 1 gets a header; the old texts of columns 2 and 3 stay but those
                // columns are hidden when rows bind.
                case "503":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.GuideNumber;
                    break;
                case "504":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.ContainerNumber;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.ContainerType;
                    break;
                case "505":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.InvoiceNumber;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.InvoiceDate;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.Supplier;
                    break;
                case "506":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.OperationDate;
                    break;
                case "509":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.KeyContributions;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.RateContribution;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.TypeRate;
                    break;
                case "510":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.KeyContributions;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.PaymentForm;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.Amount;
                    break;
                case "511":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.Observations;
                    break;
                case "512":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.DownloadedMerchandise;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.OriginalFraction;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.UnitMeasure;
                    break;
                case "520":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.Recipient;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.RecipientRFC;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.RecipientCountry;
                    break;
                case "551":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.FractionSecuency;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.MerchandiseDescription;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.KeyDocument;
                    break;
                case "554":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.Fraction;
                    break;
                case "556":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.Fraction;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.KeyContributions;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.RateContribution;
                    break;
                case "557":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.KeyContributions;
                    GridList.Columns[2].HeaderText = Resources.SupplyTrack.PaymentForm;
                    GridList.Columns[3].HeaderText = Resources.SupplyTrack.Amount;
                    break;
                case "558":
                    GridList.Columns[1].HeaderText = Resources.SupplyTrack.Observations;
                    break;
                // An unknown code leaves every header as it was, with all three columns visible.
                default:
                    break;
            }
        }

        #endregion        
    }
}
