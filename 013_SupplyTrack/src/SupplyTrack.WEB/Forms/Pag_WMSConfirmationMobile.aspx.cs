/*
 * Runs the mobile confirmation step of a warehouse reception kept in session. Each detail not yet
 * added is shown as a block of table rows, with a link back to the reception form and a delete
 * checkbox. The page also collects the broker, the import/export form number, the payment date and
 * the exchange rate. LoadDetails rebuilds the table on every request, so the checkboxes made in
 * code exist when btnDeleteItem_Click reads them. btnApply_Click validates the fields, copies the
 * session reception header into a new Reception and sends each pending detail through
 * ReceptionBLL.AddReceptionMobile, then redirects once none are left pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_WMSConfirmationMobile : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The reception number and today's exchange rate are filled only on the first request,
            // so a rate the user has edited survives postbacks.
            if (!this.IsPostBack)
            {
                var reception = Pag_WMSConfirmationMobile.getReception();
                this.lblReceptionNumber.Text = reception.Number;
                // Returning false cancels the button's postback; instead the browser goes back to
                // the reception form for the same reception number.
                this.btnAddItem.Attributes.Add("onclick", "window.location = \"Pag_WMSReceptionMobile.aspx?ReceptionNumber=" + reception.Number + "\"; return false;");
                var exchangeRateBLL = new TipoCambioBLL(Pag_WMSConfirmationMobile.getLoginInfo());
                var exchangeRate = exchangeRateBLL.SelectExchangeRate(DateTime.Today);
                this.txbExchangeRate.Text = exchangeRate.TipoDeCambio.ToString();
            }
            // Runs on postbacks too. The checkboxes are created in code and must be added again
            // before click handlers run, or their posted Checked state is not restored.
            this.LoadDetails();
        }

        // Button Click Events

        protected void btnApply_Click(object sender, EventArgs e)
        {
            var receptionBLL = new ReceptionBLL(Pag_WMSConfirmationMobile.getLoginInfo());
            var receptionParameter = new Reception();
            var reception = Pag_WMSConfirmationMobile.getReception();
            receptionBLL.ParentPage = this;
            receptionParameter.IdReception = reception.IdReception;
            receptionParameter.Number = reception.Number;
            receptionParameter.IdCompany = reception.IdCompany;
            receptionParameter.IdLocation = reception.IdLocation;
            receptionParameter.Login = reception.Login;
            receptionParameter.Remarks = reception.Remarks;
            receptionParameter.Status = reception.Status;
            receptionParameter.SystemDate = reception.SystemDate;
            receptionParameter.CurrentTime = reception.CurrentTime;
            receptionParameter.Date = reception.Date;
            // The parameter carries only header fields, with empty detail and package lists; the
            // details are sent one at a time in the loop below.
            receptionParameter.LstReceptionDetails = new List<ReceptionDetail>();
            receptionParameter.LstBLPackage = new List<BLPackage>();
            receptionParameter.CompanyNumber = reception.CompanyNumber;
            receptionParameter.LocationNumber = reception.LocationNumber;
            bool saveReception = true;
            receptionParameter.ImportExportFormNumber = this.txbImportExportForm.Text;
            receptionParameter.CustomsBroker = this.txbBroker.Text;
            // Validations
            if (saveReception)
                saveReception = this.ValidateInformation();
            // Goes on only when ValidateInformation accepts both the payment date and the exchange
            // rate; otherwise the error labels it showed stay visible and nothing is saved.
            if (saveReception)
            {
                decimal exchangeRate;
                // ValidateInformation has already checked this text, so the parse here succeeds;
                // an empty payment date leaves PaymentDate unset.
                decimal.TryParse(this.txbExchangeRate.Text, out exchangeRate);
                receptionParameter.ExchangeRate = exchangeRate;
                if (!string.IsNullOrEmpty(this.txbPaymentDate.Text))
                {
                    DateTime paymentDate;
                    DateTime.TryParseExact(this.txbPaymentDate.Text, Resources.SupplyTrack.DateFormat, new System.Globalization.CultureInfo(Pag_WMSConfirmationMobile.getLoginInfo().Culture), System.Globalization.DateTimeStyles.None, out paymentDate);
                    receptionParameter.PaymentDate = paymentDate;
                }
                try
                {
                    // Only details not yet marked Added are sent, so pressing Apply again after a
                    // partial failure retries just the remaining ones. Each detail's Added flag
                    // becomes whatever AddReceptionMobile returns.
                    foreach (var detail in reception.LstReceptionDetails)
                    {
                        if (!detail.Added)
                            detail.Added = receptionBLL.AddReceptionMobile(receptionParameter, detail);
                    }
                    // The parameter object was passed to every AddReceptionMobile call, so any
                    // reception id set on it there is copied back to the session reception.
                    reception.IdReception = receptionParameter.IdReception;

                    var pendingInserted = (from d in reception.LstReceptionDetails
                                           where d.Added == false
                                           select d).ToList();
                    // If any detail is still not added, the browser shows an alert; a fresh GUID
                    // key keeps each registration distinct. When all were added, Redirect with
                    // true ends the response, so the session store and reload below run only on
                    // the alert path.
                    if (pendingInserted.Count > 0)
                        ScriptManager.RegisterStartupScript(this, typeof(Page), Guid.NewGuid().ToString(), "alert('" + Resources.SupplyTrack.ItemsNotFound + "');", true);
                    else
                    {
                        Response.Redirect("~/WEB/Forms/Pag_WMSReceptionMobile.aspx", true);
                    }
                        
                    Session["Reception"] = reception;
                    this.LoadDetails();
                }
                catch (SupplyTrackValidationException stVex)
                {
                    this.lblMessage.Text = stVex.Message;
                }
                catch (SupplyTrackException)
                {
                    // Any non-validation error shows the generic text "Error" instead of its
                    // message.
                    this.lblMessage.Text = "Error";
                }
                catch (Exception)
                {
                    this.lblMessage.Text = "Error";
                }
            }
        }

        // Private Methods

        private bool ValidateInformation()
        {
            bool valid = true;
            var today = DateTime.Today;
            var login = Pag_WMSConfirmationMobile.getLoginInfo();
            if (!string.IsNullOrEmpty(this.txbPaymentDate.Text))
            {
                // Parses with the DateFormat resource and the login's culture. An unparseable date
                // shows lblIncorrectDate and moves focus to the field; an empty date is accepted.
                if (!DateTime.TryParseExact(this.txbPaymentDate.Text, Resources.SupplyTrack.DateFormat, new System.Globalization.CultureInfo(login.Culture), System.Globalization.DateTimeStyles.None, out today))
                {
                    this.lblIncorrectDate.Visible = true;
                    this.txbPaymentDate.Focus();
                    valid = false;
                }
                else
                {
                    this.lblIncorrectDate.Visible = false;
                }
            }
            decimal exchangeRate;
            // Empty, non-numeric or negative rates fail and zero passes: "-1" fails, while "0" and
            // "17.5" pass. The text is parsed with the current culture's number format.
            if (string.IsNullOrEmpty(this.txbExchangeRate.Text) || !decimal.TryParse(this.txbExchangeRate.Text, out exchangeRate) || exchangeRate < 0)
            {
                this.lblInvalidExchangeRate.Visible = true;
                valid = false;
                this.txbExchangeRate.Focus();
            }
            else
            {
                lblInvalidExchangeRate.Visible = false;
            }
            // Both checks always run, so both error labels can show at once; when both fail, focus
            // ends on the exchange rate field.
            return valid;
        }

        private void LoadDetails()
        {
            var reception = Pag_WMSConfirmationMobile.getReception();
            var tr = new HtmlTableRow();
            var td = new HtmlTableCell();
            // Clearing first prevents duplicate rows, since this runs on every load and again
            // after apply or delete.
            this.tblItems.Rows.Clear();
            foreach (var detail in reception.LstReceptionDetails)
            {
                // Each pending detail yields eleven rows: the item button with its checkbox, eight
                // caption/value rows from AddRow, the received quantity row and an empty spacer
                // row.
                if (!detail.Added)
                {
                    tr = new HtmlTableRow();
                    td = new HtmlTableCell();
                    td.ColSpan = 1;
                    td.Width = "75px";
                    var btn = new HtmlInputButton();
                    btn.Value = "Item " + detail.ItemNumber.ToString();
                    btn.Attributes.Add("onclick", "window.location = \"Pag_WMSReceptionMobile.aspx?ReceptionNumber=" + reception.Number + "&Item=" + detail.ItemNumber.ToString() + "\"");
                    btn.Attributes.Add("class", "LinkUnderlineButton");
                    td.Controls.Add(btn);
                    tr.Cells.Add(td);
                    td = new HtmlTableCell();
                    td.ColSpan = 1;
                    td.Width = "75px";
                    var chb = new CheckBox();
                    // The id is "chbItem" plus the item number; btnDeleteItem_Click cuts off those
                    // seven letters to get the number back.
                    chb.ID = ("chbItem" + detail.ItemNumber.ToString());
                    td.Controls.Add(chb);
                    tr.Cells.Add(td);
                    this.tblItems.Rows.Add(tr);
                    this.AddRow(Resources.SupplyTrack.Supplier, detail.SupplierCustomer);
                    this.AddRow(Resources.SupplyTrack.WaybillNo, detail.TrackingNumber);
                    this.AddRow(Resources.SupplyTrack.InvoiceNo, detail.InvoiceNumber);
                    this.AddRow(Resources.SupplyTrack.PartNo, detail.PartModelNumber);
                    this.AddRow(Resources.SupplyTrack.Storehouse, detail.StorehouseName);
                    this.AddRow(Resources.SupplyTrack.Quantity, detail.PackedQuantity.ToString());
                    this.AddRow(Resources.SupplyTrack.NumberOfPackages, detail.NumberOfPackages.ToString());
                    this.AddRow(Resources.SupplyTrack.TypeOfPackage, detail.PackageTypeName);

                    tr = new HtmlTableRow();
                    td = new HtmlTableCell();
                    td.Width = "75px";
                    td.EnableViewState = true;
                    var lbl = new Label();
                    lbl.Width = 75;
                    lbl.Text = Resources.SupplyTrack.ReceivedQuantity;
                    lbl.Attributes.Add("class", "labelMobile");
                    lbl.EnableViewState = true;
                    td.Controls.Add(lbl);
                    tr.Cells.Add(td);
                    td = new HtmlTableCell();
                    td.Width = "75px";
                    td.EnableViewState = true;
                    lbl = new Label();
                    // Flags a gap between received and packed quantity: packed 10 and received 8
                    // gets labelMobileError, while 10 and 10 gets labelMobile.
                    lbl.CssClass = detail.QuantityCUM != detail.PackedQuantity ? "labelMobileError" : "labelMobile" ;
                    lbl.Width = 75;
                    lbl.Text = detail.QuantityCUM.ToString();
                    td.Controls.Add(lbl);
                    tr.Cells.Add(td);
                    this.tblItems.Rows.Add(tr);
                    tr = new HtmlTableRow();
                    td = new HtmlTableCell();
                    td.Height = "5px";
                    td.EnableViewState = true;
                    tr.Cells.Add(td);
                    this.tblItems.Rows.Add(tr);
                }
            }
        }

        /// <summary>
        /// Appends one two-cell row, with the caption in a Label and the value as the second cell's
        /// inner text.
        /// </summary>
        private void AddRow(string Name, string value)
        {
            var tr = new HtmlTableRow();
            var td = new HtmlTableCell();
            tr = new HtmlTableRow();
            td = new HtmlTableCell();
            td.Width = "75px";
            td.EnableViewState = true;
            var lbl = new Label();
            lbl.Width = 75;
            lbl.Attributes.Add("class", "labelMobile");
            lbl.Text = Name;
            lbl.EnableViewState = true;
            td.Controls.Add(lbl);
            tr.Cells.Add(td);
            td = new HtmlTableCell();
            td.Width = "75px";
            td.EnableViewState = true;
            td.Attributes.Add("class", "labelMobile");
            td.InnerText = value;
            tr.Cells.Add(td);
            this.tblItems.Rows.Add(tr);
        }

        protected void btnDeleteItem_Click(object sender, EventArgs e)
        {
            var reception = Pag_WMSConfirmationMobile.getReception();
            // Walks every cell of the rebuilt table and acts only on cells whose first control is
            // a checkbox, which only the item header rows have.
            foreach (HtmlTableRow tr in this.tblItems.Controls)
            {
                foreach (HtmlTableCell td in tr.Controls)
                {
                    if (td.Controls.Count > 0 && td.Controls[0] is CheckBox)
                    {
                        var chb = (CheckBox)td.Controls[0];
                        if (chb.ID.Contains("chbItem") && chb.Checked)
                        {
                            // "chbItem12".Substring(7) gives "12", the item number of that block.
                            var itemNumber = int.Parse(td.Controls[0].ID.Substring(7));
                            var itemIndex = -1;
                            var i = 0;
                            // Finds the list position of the detail with that item number; if none
                            // matches, itemIndex stays -1 and nothing is removed.
                            while (i < reception.LstReceptionDetails.Count && itemIndex < 1)
                            {
                                if (reception.LstReceptionDetails[i].ItemNumber == itemNumber)
                                {
                                    itemIndex = i;
                                }
                                i++;
                            }
                            if (itemIndex >= 0)
                                reception.LstReceptionDetails.RemoveAt(itemIndex);
                        }
                    }
                }
            }
            // The updated reception is stored and the table rebuilt, so removed items disappear at
            // once.
            Session["Reception"] = reception;
            this.LoadDetails();
        }

        public static LoginInfo getLoginInfo()
        {
            // Reads the login held in session; a missing entry gives null from the cast.
            var login = (LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
            return login;
        }

        public static SupplyTrack.Objects.Reception getReception()
        {
            var reception = (SupplyTrack.Objects.Reception)System.Web.HttpContext.Current.Session["reception"];
            return reception;
        }
    }
}
