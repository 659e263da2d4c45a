/*
 * Maintains a company's certifications. On first load it fills the certification dropdown and the
 * grid of temporal codes, and the Apply, Search, Clear and New handlers read the form fields and
 * call CompanyCertificationBLL. The hidden field hdnIdCompanyCertification carries state across
 * postbacks: a value of zero or less makes Apply insert a new record, while a positive id makes
 * Apply update that record and its code details. That positive id is set after an insert or when a
 * row is picked in grdCompanyCertification. Each handler fetches LoginInfo from session and builds
 * its own BLL object, and typed dates are parsed as MM/dd/yyyy under the user's culture.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanyCertification : Page 
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The dropdown and code grid are bound only on the first request, not on postbacks.
            if(!IsPostBack)
            {
                LoginInfo objLoginInfo = getLoginInfo();
                IList<Certification> listCertification = new List<Certification>();
                CompanyCertificationBLL objPortBLL = new CompanyCertificationBLL(objLoginInfo);
                Certification objCertification = new Certification();
                listCertification = objPortBLL.GetCertifications(objLoginInfo.Culture);
                ddlCertification.DataTextField = "Description";
                ddlCertification.DataValueField = "IdCertification";
                ddlCertification.DataSource = listCertification;
                ddlCertification.DataBind();
                // A placeholder item "(---)" with value -1 is appended after the bound
                // certifications and selected, so a Search with no choice sends IdCertification
                // -1.
                ddlCertification.Items.Add("(---)");
                ddlCertification.Items[ddlCertification.Items.Count - 1].Value = "-1";
                ddlCertification.SelectedValue = "-1";
                CargarGridViewCode();
            }
            // Button captions are set on every request, postbacks included.
            btnApply.Text = Resources.SupplyTrack.Apply;
            btnSearch.Text = Resources.SupplyTrack.Search;
        }

        /// <summary>
        /// Reads the LoginInfo stored under the session key "objLoginInfo". If the key is absent
        /// the cast yields null, and callers that then read Culture or IdCompany throw
        /// NullReferenceException.
        /// </summary>
        public static LoginInfo getLoginInfo()
        {
            LoginInfo objLoginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return objLoginInfo;
        }

        /// <summary>
        /// Resets the form fields and code grid, then rebinds grdCompanyCertification using a
        /// filter whose only set criterion is IdCompanyCertification -2. Unlike OnClicK_New it
        /// leaves hdnIdCompanyCertification as it is, so a following Apply still updates the
        /// previously selected record when that value is positive.
        /// </summary>
        protected void OnClicK_Clear(object sender, EventArgs e)
        {        
            LoginInfo objLoginInfo = getLoginInfo();
            CargarGridViewCode();
            chkActive.Checked = true;
            ddlCertification.SelectedValue = "-1";
            // new DateTime() is DateTime.MinValue, used as the cleared calendar value.
            dteStartDate.SelectedDate = new DateTime();
            dteEndDate.SelectedDate = new DateTime();
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            lblError.Text = string.Empty;

            CompanyCertificationBLL objCompanyCertification = new CompanyCertificationBLL(objLoginInfo);
            CompanyCertification cc = new CompanyCertification();
            cc.IdCompanyCertification = -2; 

            IList<CompanyCertification> listCC = new List<CompanyCertification>();
            listCC = objCompanyCertification.SelectCompanyCertification(cc);
            grdCompanyCertification.DataSource = listCC;
            grdCompanyCertification.DataBind();
        }

        /// <summary>
        /// Performs the same reset as OnClicK_Clear and also sets hdnIdCompanyCertification to -1,
        /// so the next Apply takes the insert branch.
        /// </summary>
        protected void OnClicK_New(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            CargarGridViewCode();
            chkActive.Checked = true;
            ddlCertification.SelectedValue = "-1";
            dteStartDate.SelectedDate = new DateTime();
            dteEndDate.SelectedDate = new DateTime();
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            hdnIdCompanyCertification.Value = "-1";
            lblError.Text = string.Empty;

            CompanyCertificationBLL objCompanyCertification = new CompanyCertificationBLL(objLoginInfo);
            CompanyCertification cc = new CompanyCertification();
            cc.IdCompanyCertification = -2;

            IList<CompanyCertification> listCC = new List<CompanyCertification>();
            listCC = objCompanyCertification.SelectCompanyCertification(cc);
            grdCompanyCertification.DataSource = listCC;
            grdCompanyCertification.DataBind();
        }

        /// <summary>
        /// Loads the company's temporal codes through SelectTemporalCodes(IdCompany) into grdCodes,
        /// with the code in column 0 and the temporality in column 1. OnClicK_Apply later reads
        /// back each row's Temporality text box and IdClave hidden field.
        /// </summary>
        protected void CargarGridViewCode()
        {
            LoginInfo objLoginInfo = getLoginInfo();
            IList<CompanyCertificationDetail> listCertificationDetail = new List<CompanyCertificationDetail>();
            CompanyCertificationBLL objCompanyCertificationBLL = new CompanyCertificationBLL(objLoginInfo);
            listCertificationDetail = objCompanyCertificationBLL.SelectTemporalCodes(objLoginInfo.IdCompany);
            
            grdCodes.Columns[0].HeaderText = Resources.SupplyTrack.Code;
            grdCodes.Columns[1].HeaderText = Resources.SupplyTrack.Temporality;
            grdCodes.DataSource = listCertificationDetail;
            grdCodes.DataBind();        
        }

        /// <summary>
        /// Validates the dates and asks ExistsCertification whether a matching certification exists
        /// for them. It then collects a temporality per code row and inserts or updates the record.
        /// Any exception in the block, such as a malformed date or an id outside the Int16 range,
        /// ends in the generic DateError message.
        /// </summary>
        protected void OnClicK_Apply(object sender, EventArgs e)
        {
            try
            {
                LoginInfo objLoginInfo = getLoginInfo();
                CompanyCertificationBLL objCompanyCertificationBLL = new CompanyCertificationBLL(objLoginInfo);

                DateTime StartDate = new DateTime();
                DateTime EndDate = new DateTime();
                // dtNull becomes the nullable end date: the parsed EndDate when one is typed, null
                // otherwise.
                DateTime? dtNull = new DateTime?(new DateTime());
                // The start date is required: ParseExact throws FormatException on empty or
                // non-matching text, and that exception lands in the catch below.
                StartDate = DateTime.ParseExact(txtStartDate.Text, "MM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture(objLoginInfo.Culture));
                // insert gates the save. It starts true, turns false once an end date is present,
                // and becomes true again only if that end date is after the start.
                bool insert = true;

                bool exists = false;
                int diasIguales;

                if (!string.IsNullOrEmpty(txtEndDate.Text))
                {
                    EndDate = DateTime.ParseExact(txtEndDate.Text, "MM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture(objLoginInfo.Culture));
                    insert = false;
                    diasIguales = StartDate.CompareTo(EndDate);
                    dtNull = new DateTime?(EndDate);

                    // CompareTo returns 0 for equal dates and a positive value when the start is
                    // later, so an end date on or before the start date shows DateError and saves
                    // nothing.
                    if (diasIguales == 0 || diasIguales > 0)
                    {
                        lblError.Text = Resources.SupplyTrack.DateError;
                    }
                    else
                    {
                        insert = true;
                    }
                }
                else
                {
                    dtNull = null;
                }

                if (insert == true)
                {
                    IList<CompanyCertificationDetail> listCCD = new List<CompanyCertificationDetail>();
                    CompanyCertification objCompanyCertification = new CompanyCertification();

                    // hdnIdCompanyCertification is passed as the current id, which is -1 for a
                    // record not yet saved.
                    exists = objCompanyCertificationBLL.ExistsCertification(StartDate, dtNull, objLoginInfo.IdCompany, Int16.Parse(hdnIdCompanyCertification.Value));

                    if (!exists)
                    {
                        // Each code row contributes one detail. exists is reused as the flag that
                        // every row parsed, so a grid with no rows leaves it false and nothing is
                        // saved.
                        foreach (GridViewRow row in grdCodes.Rows)
                        {
                            CompanyCertificationDetail temp = new CompanyCertificationDetail();
                            TextBox txtTemporality = (TextBox)row.FindControl("Temporality");
                            string temporality = txtTemporality.Text;

                            // A blank temporality counts as 0. For example "12" gives 12, while
                            // "x" stops the loop with ErrorTemporalities and nothing is saved.
                            if (string.IsNullOrEmpty(temporality))
                            {
                                temporality = "0";
                            }

                            int tempTest;
                            if (int.TryParse(temporality, out tempTest))
                            {
                                HiddenField hdf = (HiddenField)row.FindControl("IdClave");
                                // The IdClave hidden field must hold an integer, or int.Parse
                                // throws into the catch.
                                temp.IdClave = int.Parse(hdf.Value.ToString());
                                temp.Temporality = tempTest;
                                listCCD.Add(temp);
                                exists = true;
                            }
                            else
                            {
                                lblError.Text = Resources.SupplyTrack.ErrorTemporalities;
                                exists = false;
                                break;
                            }
                        }

                        if (exists == true)
                        {
                            #region insert update
                            // A hidden id of zero or less means no saved record is loaded. The
                            // header is inserted first, then its new id is looked up with
                            // SelectIdCompanyCertification and kept in the hidden field so later
                            // Apply clicks update it.
                            if (int.Parse(hdnIdCompanyCertification.Value) <= 0)
                            {
                                objCompanyCertification.IdCompany = objLoginInfo.IdCompany;
                                // The selected dropdown value must parse as Int16; the placeholder
                                // value -1 does.
                                objCompanyCertification.IdCertification = Int16.Parse(ddlCertification.SelectedValue.ToString());
                                objCompanyCertification.StartDate = new DateTime?(StartDate);
                                objCompanyCertification.EndDate = dtNull;
                                objCompanyCertification.Active = chkActive.Checked;
                                objCompanyCertificationBLL.InsertCompanyCertification(objCompanyCertification);

                                hdnIdCompanyCertification.Value = Convert.ToString(objCompanyCertificationBLL.SelectIdCompanyCertification(objCompanyCertification));

                                // The details are collected before the header id exists, so each
                                // one is given that id here before the batch insert.
                                foreach (CompanyCertificationDetail item in listCCD)
                                {
                                    CompanyCertificationDetail temp = item;

                                    temp.IdCompanyCertification = Int16.Parse(hdnIdCompanyCertification.Value);
                                }

                                objCompanyCertificationBLL.InsertListaDetallesCertification(listCCD);

                                IList<CompanyCertification> listCC = new List<CompanyCertification>();

                                // The grid is refreshed by querying with the just-inserted object
                                // as the filter.
                                listCC = objCompanyCertificationBLL.SelectCompanyCertification(objCompanyCertification);

                                grdCompanyCertification.Columns[1].HeaderText = Resources.SupplyTrack.Certifications;
                                grdCompanyCertification.Columns[2].HeaderText = Resources.SupplyTrack.StartDate;
                                grdCompanyCertification.Columns[3].HeaderText = Resources.SupplyTrack.EndDate2;
                                grdCompanyCertification.DataSource = listCC;
                                grdCompanyCertification.DataBind();
                                lblError.Text = string.Empty;
                            }
                            else
                            {
                                // On the update path the header is rewritten under the id from the
                                // hidden field, and the details are then updated with that same
                                // id.
                                objCompanyCertification.IdCompany = objLoginInfo.IdCompany;
                                objCompanyCertification.IdCertification = Int16.Parse(ddlCertification.SelectedValue.ToString());
                                objCompanyCertification.StartDate = new DateTime?(StartDate);
                                objCompanyCertification.EndDate = dtNull;
                                objCompanyCertification.Active = chkActive.Checked;
                                objCompanyCertification.IdCompanyCertification = Int16.Parse(hdnIdCompanyCertification.Value);
                                objCompanyCertificationBLL.Update(objCompanyCertification);

                                foreach (CompanyCertificationDetail item in listCCD)
                                {
                                    CompanyCertificationDetail temp = item;

                                    temp.IdCompanyCertification = Int16.Parse(hdnIdCompanyCertification.Value);
                                }

                                objCompanyCertificationBLL.UpdateCompanyCertificationDetail(listCCD);
                                lblError.Text = string.Empty;
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        lblError.Text = Resources.SupplyTrack.CompanyCertificationExists;
                    }
                }
            }
            catch
            {
                lblError.Text = Resources.SupplyTrack.DateError;
            }
        }

        /// <summary>
        /// Builds a filter from the dropdown, the Active box, the company and any typed dates; an
        /// empty date box becomes a null criterion. Unlike in Apply, a malformed date is not caught
        /// here.
        /// </summary>
        protected void OnClicK_Search(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            IList<Certification> listCertification = new List<Certification>();
            lblError.Text = string.Empty;
            CompanyCertificationBLL objSearchCertification = new CompanyCertificationBLL(objLoginInfo);
            IList<CompanyCertification> listaCC = new List<CompanyCertification>();
            CompanyCertification cc = new CompanyCertification();

            // With the placeholder selected this sends IdCertification -1.
            cc.IdCertification = Int16.Parse(ddlCertification.SelectedValue);
            cc.Active = chkActive.Checked;

            if(string.IsNullOrEmpty(txtEndDate.Text.ToString()))
            {
                cc.EndDate = null;
            }
            else
            {
                cc.EndDate = DateTime.ParseExact(txtEndDate.Text, "MM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture(objLoginInfo.Culture));
            }

            if (string.IsNullOrEmpty(txtStartDate.Text.ToString()))
            {
                cc.StartDate = null;
            }
            else
            {
                cc.StartDate = DateTime.ParseExact(txtStartDate.Text, "MM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture(objLoginInfo.Culture));
            }

            cc.IdCompany = objLoginInfo.IdCompany;
            listaCC = objSearchCertification.SelectCompanyCertification(cc);

            grdCompanyCertification.Columns[1].HeaderText = Resources.SupplyTrack.Certifications;
            grdCompanyCertification.Columns[2].HeaderText = Resources.SupplyTrack.StartDate;
            grdCompanyCertification.Columns[3].HeaderText = Resources.SupplyTrack.EndDate2;
            grdCompanyCertification.DataSource = listaCC;
            grdCompanyCertification.DataBind();
        }

        /// <summary>
        /// Loads the picked row back into the form. It re-queries with the row's code and dates
        /// plus the current Active box and company, and takes the last result. It then fills the
        /// dates, dropdown, Active box, hidden id and code grid from that record.
        /// </summary>
        protected void grdCompanyCertification_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            GridViewRow row = grdCompanyCertification.SelectedRow;
            LoginInfo objLoginInfo = getLoginInfo();
            
            CompanyCertificationBLL objSearchCertification = new CompanyCertificationBLL(objLoginInfo);

            IList<CompanyCertification> listaCC = new List<CompanyCertification>();
            IList<CompanyCertificationDetail> listaCCD = new List<CompanyCertificationDetail>();
            CompanyCertification cc = new CompanyCertification();

            cc.Code = row.Cells[1].Text;
            // Cell texts are converted with Convert.ToDateTime under the current thread culture.
            cc.StartDate = new DateTime?(Convert.ToDateTime(row.Cells[2].Text));
            // GridView renders an empty cell as "&nbsp;", so that text counts as no end date.
            if (!string.IsNullOrEmpty(row.Cells[3].Text) && row.Cells[3].Text != "&nbsp;")
            {
                cc.EndDate = new DateTime?(Convert.ToDateTime(row.Cells[3].Text));
            }
            else
            {
                cc.EndDate = null;
            }

            // The Active criterion comes from the checkbox as it currently stands, not from the
            // selected row.
            cc.Active = chkActive.Checked;
            cc.IdCompany = objLoginInfo.IdCompany;
            listaCC = objSearchCertification.SelectCompanyCertification(cc);

            // When several records match, the last one wins. When none match, cc stays the filter
            // object, keeping CompanyCertification's default IdCompanyCertification.
            foreach(CompanyCertification item in listaCC)
            {
                cc = item;
            }

            dteStartDate.SelectedDate = Convert.ToDateTime(cc.StartDate);

            if (!string.IsNullOrEmpty( row.Cells[3].Text) && row.Cells[3].Text != "&nbsp;")
            {
                dteEndDate.SelectedDate = Convert.ToDateTime(cc.EndDate);
            }
            else
            {
                dteEndDate.SelectedDate = new DateTime();
                txtEndDate.Text = string.Empty;
            }

            // The value must match an existing dropdown item, or the assignment throws.
            ddlCertification.SelectedValue = cc.IdCertification.ToString();
            listaCCD = objSearchCertification.SelectCompanyCertificationDetail(cc.IdCompanyCertification);
            chkActive.Checked = cc.Active;
            // Storing the id here makes the next Apply update this record instead of inserting
            // one.
            hdnIdCompanyCertification.Value = cc.IdCompanyCertification.ToString();

            grdCodes.Columns[0].HeaderText = Resources.SupplyTrack.Code;
            grdCodes.Columns[1].HeaderText = Resources.SupplyTrack.Temporality;
            grdCodes.DataSource = listaCCD;
            grdCodes.DataBind();
        }
    }
}
