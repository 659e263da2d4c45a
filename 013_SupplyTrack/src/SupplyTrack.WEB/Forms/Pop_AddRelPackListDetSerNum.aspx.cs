/*
 * A popup page where the user records serial numbers for one invoice detail and links them to one
 * packing-list detail, up to a quantity given in the query string. On the first load, Page_Load
 * stores the two ids and the quantity in ViewState and calls loadData, which fills the left list
 * with available serials and the right list with serials already linked. Add and Delete write
 * serial numbers to the data store at once. The four move buttons change only the list boxes.
 * Apply then compares both lists with the stored state and inserts or deletes links. Every handler
 * builds its LoginInfo from the session through login().
 */
#region Using
using System;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Configuration;
using System.Reflection;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public class Pop_AddRelPackListDetSerNum : SupplyTrackPage
    {
        #region Page Controls

        protected ResourceManager LocRM;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpAddPackingList;
        protected HtmlGenericControl lblTitle;
        protected HtmlInputButton btnClose;
        protected Label lblSerNum;
        protected TextBox txtSerNum;
        protected RequiredFieldValidator rfvSerNum;
        protected Button btnAdd;
        protected Label lblItemtoRelate;
        protected Label lblItemRelated;
        protected Label lblSerialNumberRelate;
        protected Label lblSerialNumberRelated;
        protected ListBox lsbItemtoRelate;
        protected Button btnAddRelation;
        protected Button btnDeleteRelation;
        protected Button btnAddAllRelation;
        protected Button btndeleteAllRelation;
        protected ListBox lsbItemRelated;
        protected Button btnApply;
        protected Button btnDelete;
        protected Label lblExceptions;
        protected ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The culture name comes from the session and a missing key throws.
            // CreateSpecificCulture turns a neutral name such as "es" into a specific culture for
            // formatting, while the UI culture uses the name as given.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
            // The resource base name is read from the AppStrings app setting. Every label and
            // error text goes through LocRM, so it is rebuilt on each request before any GetString
            // call.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            Page.Title = LocRM.GetString("RelacionPackingListNumeroSerie");
            // The label is cleared on each request, so messages appended with += show only for the
            // current postback.
            lblExceptions.Text = String.Empty;
            // On postbacks the ids come from ViewState, so the query string is read only on the
            // first request.
            if (!IsPostBack)
            {
                // All three parameters are required. Without them only "Error" is shown, the lists
                // stay empty and the labels are never set.
                if (Request.QueryString["idDetailInvoice"] != null &&
                    Request.QueryString["idPackingListDetail"] != null &&
                    Request.QueryString["qty"] != null)
                {
                    ViewState["idDetailInvoice"] = int.Parse(Request.QueryString["idDetailInvoice"]);
                    ViewState["idPackingListDetail"] = int.Parse(Request.QueryString["idPackingListDetail"]);
                    // Removes the dot and the three characters after it, so "12.000" becomes "12"
                    // and parses to 12. The value must have exactly three decimals: "12.0000"
                    // would leave "120". A value with fewer than three decimals, or with no dot,
                    // makes Remove throw ArgumentOutOfRangeException.
                    ViewState["qty"] = int.Parse(Request.QueryString["qty"].ToString().Remove(Request.QueryString["qty"].ToString().IndexOf('.'), 4));
                    loadData();
                }
                else
                {
                    lblExceptions.Text += "Error";
                    return;
                }
                lblSerNum.Text = LocRM.GetString("NoSerie");
                lblItemtoRelate.Text = LocRM.GetString("ElementoRelacionar");
                lblItemRelated.Text = LocRM.GetString("ElementosRelacionados");
                // Shows the target quantity. The next line shows how many serials loadData has
                // already linked.
                lblSerialNumberRelate.Text = LocRM.GetString("NumeroSerieRelacionar") + ": " + ViewState["qty"].ToString();
                lblSerialNumberRelated.Text = LocRM.GetString("NumeroSerieRelacionados") + ": " + lsbItemRelated.Items.Count.ToString();
                lblTitle.InnerHtml = LocRM.GetString("RelacionPackingListNumeroSerie");
                btnAdd.Text = LocRM.GetString("Agregar");
                btnDelete.Text = LocRM.GetString("Eliminar");
                btnApply.Text = LocRM.GetString("Aplicar");
                rfvSerNum.ToolTip = LocRM.GetString("infoRequerido");
            }
        }

        #endregion

        #region Page Methods

        /// <summary>
        /// Builds the caller identity from three session keys. IdCompania must parse as an int, and
        /// a missing key throws NullReferenceException.
        /// </summary>
        protected LoginInfo login()
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
            return loginInfo;
        }

        /// <summary>
        /// Rebinds both lists from the stored data, which drops any moves in the list boxes that
        /// Apply has not saved. Each query has its own try, so a validation failure in one still
        /// lets the other list bind. Other exception types are not caught and propagate.
        /// </summary>
        protected void loadData()
        {
            LoginInfo loginInfo = login();

            PartModelSerialNumberBLL partModelSerialNumberBLL = new PartModelSerialNumberBLL(loginInfo);

            try
            {
                lsbItemtoRelate.DataSource = partModelSerialNumberBLL.SelectAvailable((int)ViewState["idDetailInvoice"], (int)ViewState["idPackingListDetail"]);
                lsbItemtoRelate.DataTextField = "SerialNumber";
                // Item values are serial-number ids, which the handlers read back with int.Parse.
                lsbItemtoRelate.DataValueField = "IdSerialNumber";
                lsbItemtoRelate.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text += getSupplyTrackErrorMessage(ex.Message);
            }

            RelPackageIdentifierSerialNumberBLL relPackageIdentifierSerialNumberBLL = new RelPackageIdentifierSerialNumberBLL(loginInfo);

            try
            {
                lsbItemRelated.DataSource = relPackageIdentifierSerialNumberBLL.SelectRelated((int)ViewState["idPackingListDetail"]);
                lsbItemRelated.DataTextField = "SerialNumber";
                lsbItemRelated.DataValueField = "IdSerialNumber";
                lsbItemRelated.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text += getSupplyTrackErrorMessage(ex.Message);
            }
        }


        #endregion

        #region Page Controls Events

        protected void btnDelete_Click(object sender, EventArgs e)
        {

            LoginInfo loginInfo = login();

            PartModelSerialNumberBLL partModelSerialNumberBLL = new PartModelSerialNumberBLL(loginInfo);
            PartModelSerialNumber partModelSerialNumber = new PartModelSerialNumber();

            // Continues when either list has a selection. With both lists unselected it shows
            // message 1BLL182 instead.
            if (!(lsbItemtoRelate.SelectedIndex == -1 && lsbItemRelated.SelectedIndex == -1))  
	        {

                if (lsbItemtoRelate.SelectedIndex != -1)
                {
                    // A serial selected in the left list has no link to this packing detail, so
                    // only the serial-number row is deleted.
                    partModelSerialNumber.IdSerialNumber = int.Parse(lsbItemtoRelate.SelectedValue.ToString());

                    try
                    {
                        partModelSerialNumberBLL.PhysicalDelete(partModelSerialNumber);
                    }
                    catch (Exception ex)
                    {
                        // Messages that start with "1BLL" are used as resource keys. Any other
                        // message is shown raw, with its location, under a fixed prefix.
                        if (ex.Message.StartsWith("1BLL"))
                            lblExceptions.Text += LocRM.GetString(ex.Message);
                        else
                            lblExceptions.Text += "Error - Tier:BLL; Location:Pop_AddRelPackListDetSerNum.aspx.cs; Method:btnDelete_Click.Delete;<br/>" + ex.Message + "<br/>";
                    }
                }


                // For a selected linked serial, the link is deleted first and then the serial
                // itself. Both calls share one try, so if the link delete throws, the serial is
                // not deleted. The same partModelSerialNumber object is reused with its id
                // overwritten.
                if (!(lsbItemRelated.SelectedIndex == -1))
                {
                    partModelSerialNumber.IdSerialNumber = int.Parse(lsbItemRelated.SelectedValue.ToString());
                    RelPackageIdentifierSerialNumberBLL relPackageIdentifierSerialNumberBLL = new RelPackageIdentifierSerialNumberBLL(loginInfo);
                    RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber = new RelPackageIdentifierSerialNumber();

                    relPackageIdentifierSerialNumber.IdSerialNumber = int.Parse(lsbItemRelated.SelectedValue.ToString());
                    relPackageIdentifierSerialNumber.IdPackingListDetail = (int)ViewState["idPackingListDetail"];
                    relPackageIdentifierSerialNumber.IdInvoiceDetail = (int)ViewState["idDetailInvoice"];
                    try
                    {
                        relPackageIdentifierSerialNumberBLL.PhysicalDelete(relPackageIdentifierSerialNumber);
                        partModelSerialNumberBLL.PhysicalDelete(partModelSerialNumber);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.StartsWith("1BLL"))
                            lblExceptions.Text += LocRM.GetString(ex.Message);
                        else
                            lblExceptions.Text += "Error - Tier:BLL; Location:Pop_AddRelPackListDetSerNum.aspx.cs; Method:btnDelete_Click.Delete;<br/>" + ex.Message + "<br/>";
                    }
                }
                // Reloads both lists after the deletes, which also discards any unsaved moves.
                loadData();
	        }
            else
            {
                lblExceptions.Text += LocRM.GetString("1BLL182");
                return;
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = login();

            PartModelSerialNumberBLL partModelSerialNumberBLL = new PartModelSerialNumberBLL(loginInfo);
            PartModelSerialNumber partModelSerialNumber = new PartModelSerialNumber();

            partModelSerialNumber.SerialNumber = txtSerNum.Text.Trim();
            partModelSerialNumber.IdInvoiceDetail = (int)ViewState["idDetailInvoice"];
            // Stays 0 if InsertSerialNumber throws the validation exception caught below.
            int idPartModelSerialNumber = 0;

            try
            {
                idPartModelSerialNumber = partModelSerialNumberBLL.InsertSerialNumber(partModelSerialNumber);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text += getSupplyTrackErrorMessage(ex.Message);
            }

            // The new serial is appended only to the left list, without a reload, so it can be
            // moved straight to the right list.
            lsbItemtoRelate.Items.Add(new ListItem(txtSerNum.Text.Trim(), idPartModelSerialNumber.ToString()));
            txtSerNum.Text = String.Empty;
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {

            LoginInfo loginInfo = login();
            RelPackageIdentifierSerialNumberBLL relPackageIdentifierSerialNumberBLL = new RelPackageIdentifierSerialNumberBLL(loginInfo);
            RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber = new RelPackageIdentifierSerialNumber();

            PartModelSerialNumberBLL partModelSerialNumberBLL = new PartModelSerialNumberBLL(loginInfo);
            // Reads the stored state once, before any change, so both loops compare the list boxes
            // against the same snapshot. No try wraps this handler, so any failure propagates out
            // of it.
            IList<PartModelSerialNumber> available = partModelSerialNumberBLL.SelectAvailable((int)ViewState["idDetailInvoice"], (int)ViewState["idPackingListDetail"]);
            IList<RelPackageIdentifierSerialNumber> related = relPackageIdentifierSerialNumberBLL.SelectRelated((int)ViewState["idPackingListDetail"]);
            bool found;
            // Each right-list item that is not already stored as linked gets a link inserted.
            // Example: stored links {5} and right list {5, 7} inserts only 7.
            foreach (ListItem li in lsbItemRelated.Items)
            {
                found = false;
                foreach (RelPackageIdentifierSerialNumber RelPackageIdentifierSerialNumber in related)
                {
                    if (RelPackageIdentifierSerialNumber.IdSerialNumber == int.Parse(li.Value))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    relPackageIdentifierSerialNumber = new RelPackageIdentifierSerialNumber();
                    relPackageIdentifierSerialNumber.IdSerialNumber = int.Parse(li.Value);
                    relPackageIdentifierSerialNumber.IdPackingListDetail = (int)ViewState["idPackingListDetail"];
                    relPackageIdentifierSerialNumber.IdInvoiceDetail = (int)ViewState["idDetailInvoice"];
                    relPackageIdentifierSerialNumberBLL.Insert(relPackageIdentifierSerialNumber);
                }
            }
            // Each left-list item that is not among the stored available serials must have been
            // moved back from the right, so its link is deleted. Example: available {3} and left
            // list {3, 5} deletes the link for 5.
            foreach (ListItem li in lsbItemtoRelate.Items)
            {
                found = false;
                foreach (PartModelSerialNumber partModelSerialNumber in available)
                    if (partModelSerialNumber.IdSerialNumber == int.Parse(li.Value))
                        found = true;

                if (!found)
                {
                    relPackageIdentifierSerialNumber = new RelPackageIdentifierSerialNumber();
                    relPackageIdentifierSerialNumber.IdSerialNumber = int.Parse(li.Value);
                    relPackageIdentifierSerialNumber.IdPackingListDetail = (int)ViewState["idPackingListDetail"];
                    relPackageIdentifierSerialNumber.IdInvoiceDetail = (int)ViewState["idDetailInvoice"];
                    relPackageIdentifierSerialNumberBLL.PhysicalDelete(relPackageIdentifierSerialNumber);
                }
            }
            // Rebinds both lists so they match what was just saved.
            loadData();
        }

        protected void btnAddRelation_Click(object sender, EventArgs e)
        {
            if (!(lsbItemtoRelate.SelectedIndex == -1))
            {
                // Items to move are gathered here because removing from lsbItemtoRelate.Items
                // while enumerating it would throw InvalidOperationException.
                ListItemCollection deleteItems = new ListItemCollection();

                foreach (ListItem item in lsbItemtoRelate.Items)
                {
                    if (item.Selected)
                    {
                        // The quantity limit is checked per item. Example: with qty 3, two items
                        // already linked and three selected, the first item moves and message
                        // 1BLL181 is appended twice. Items that are over the limit stay in the
                        // left list.
                        if (lsbItemRelated.Items.Count < (int)ViewState["qty"])
                        {
                            deleteItems.Add(new ListItem(item.Text, item.Value));
                            lsbItemRelated.Items.Add(new ListItem(item.Text, item.Value));
                        }
                        else
                            lblExceptions.Text += LocRM.GetString("1BLL181");
                    }
                }
                foreach (ListItem item in deleteItems)
                    lsbItemtoRelate.Items.Remove(new ListItem(item.Text, item.Value));
                lblSerialNumberRelated.Text = LocRM.GetString("NumeroSerieRelacionados") + ": " + lsbItemRelated.Items.Count.ToString();
            }
            else
            {
                lblExceptions.Text += LocRM.GetString("1BLL182");
                return;
            }
        }

        /// <summary>
        /// Moves selected items from the right list back to the left. This direction has no
        /// quantity limit.
        /// </summary>
        protected void btnDeleteRelation_Click(object sender, EventArgs e)
        {
            if (!(lsbItemRelated.SelectedIndex == -1))
            {
                ListItemCollection deleteItems = new ListItemCollection();

                foreach (ListItem item in lsbItemRelated.Items)
                {
                    if (item.Selected)
                    {
                        deleteItems.Add(new ListItem(item.Text, item.Value));
                        lsbItemtoRelate.Items.Add(new ListItem(item.Text, item.Value));
                    }
                }
                // The same collect-then-remove order is used as in btnAddRelation_Click, and
                // removal again matches by Text and Value.
                foreach (ListItem item in deleteItems)
                    lsbItemRelated.Items.Remove(new ListItem(item.Text, item.Value));
                lblSerialNumberRelated.Text = LocRM.GetString("NumeroSerieRelacionados") + ": " + lsbItemRelated.Items.Count.ToString();
            }
            else
            {
                lblExceptions.Text += LocRM.GetString("1BLL182");
                return;
            }
        }

        protected void btnAddAllRelation_Click(object sender, EventArgs e)
        {
            int cont = 0;
            // The count is captured first because the left list shrinks as items move, and each
            // pass takes Items[0]. Example: with qty 5, three items linked and four available, two
            // items move before the quantity stops the loop.
            int size = lsbItemtoRelate.Items.Count;
            while (cont < size && lsbItemRelated.Items.Count < (int)ViewState["qty"])
            {
                lsbItemRelated.Items.Add(new ListItem(lsbItemtoRelate.Items[0].Text, lsbItemtoRelate.Items[0].Value));
                lsbItemtoRelate.Items.Remove(new ListItem(lsbItemtoRelate.Items[0].Text, lsbItemtoRelate.Items[0].Value));
                cont++;
            }
            lblSerialNumberRelated.Text = LocRM.GetString("NumeroSerieRelacionados") + ": " + lsbItemRelated.Items.Count.ToString();
        }

        /// <summary>
        /// Copies every linked item back to the left list, then clears the right list. The clear
        /// comes after the loop because it would otherwise empty the collection being read. Nothing
        /// is saved until Apply.
        /// </summary>
        protected void btndeleteAllRelation_Click(object sender, EventArgs e)
        {
            foreach (ListItem item in lsbItemRelated.Items)
                lsbItemtoRelate.Items.Add(new ListItem(item.Text, item.Value));
            lsbItemRelated.Items.Clear();
            lblSerialNumberRelated.Text = LocRM.GetString("NumeroSerieRelacionados") + ": " + lsbItemRelated.Items.Count.ToString();
        }

        #endregion
    }
}
