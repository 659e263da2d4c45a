/*
 * Shows and edits one line of a customer inventory, or creates a new line. Which one depends on
 * the query string: a "detail" GUID loads an existing line, and an "inventory" GUID prepares a new
 * line under that inventory. On first load, Page_Load fills the controls from the detail view and
 * copies ids, the parent GUID and a closed flag into hidden fields so they survive postbacks. It
 * then locks editing if the inventory is closed and calls PoblarGrid to bind the settlements
 * recorded against the line. btnApply_Click inserts or updates the line depending on the same
 * query keys and re-reads the inventory's closed state before writing.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Resources;
using System.Configuration;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CostumerInventoryDetail : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt at the end of every request from the assembly resource set named by the
        /// "AppStrings" app setting.
        /// </summary>
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // These resets run on postbacks too, so the delete button stays disabled and the
            // details panel hidden unless a handler calls PoblarGrid during the same request.
            lblActionError.Visible = false;
            lblActionError.Text = "";
            btnDelete.Enabled = false;
            pnlDetails.Visible = false;

            if (!IsPostBack)
            {
                // When both keys are present, "detail" wins and the page edits an existing line.
                if (Request.QueryString["detail"] != null)
                {

                    Guid goid;
                    try
                    {
                        // A malformed GUID throws FormatException here, which the catch below
                        // shows in lblActionError.
                        goid = new Guid(Request.QueryString["detail"]);

                        SupplyTrack.BLL.CustomerInventoryBLL oSC = new SupplyTrack.BLL.CustomerInventoryBLL(getLoginInfo());

                        SupplyTrack.Objects.CustomerInventoryDetailView oCIDV = oSC.SelectDetailViewByGuid(goid);
                        if (oCIDV != null)
                        {
                            lnkNumberValue.Text = oCIDV.CustomerInventoryNumber;
                            txtQuantity.Text = oCIDV.QuantityText;
                            lblCurrentQuantityValue.Text = oCIDV.PendingQuantityText;
                            lblIssueDateValue.Text = oCIDV.CustomerInventoryIssueDateText;
                            // The hidden fields carry these values across postbacks: PoblarGrid
                            // parses IdCustomerInventoryDetail and lnkNumberValue_Click parses
                            // GuidCustomer.
                            IdCustomerInventoryDetail.Value = oCIDV.IdCustomerInventoryDetail.ToString();
                            IdCustomerInventory.Value = oCIDV.IdCustomerInventory.ToString();
                            GuidCustomer.Value = oCIDV.CustomerInventoryGuid.ToString();

                            // Only the autocomplete's id is set here; Rellenar supplies its
                            // display text and ConsultarUnidadMedida the unit labels.
                            txtModel.valueID = oCIDV.IdModel.ToString();
                            Rellenar(oCIDV.IdModel);
                            ConsultarUnidadMedida(oCIDV.IdUnit);

                            CustomerInventoryView oCIV = oSC.SelectInventoryViewByGuid(oCIDV.CustomerInventoryGuid);
                            // Stored as the string "1" or "0", which PoblarGrid and
                            // tblItems_RowDataBound compare against "0".
                            IsClose.Value = oCIV.Closed ? "1" : "0";
                            // A closed inventory makes the line read-only: no new record, no
                            // apply, no settling, no quantity or model edits.
                            if (oCIV.Closed)
                            {
                                btnNuevo.Visible = false;
                                btnApply.Enabled = false;
                                btnSettleDetails.Enabled = false;


                                txtQuantity.Enabled = false;

                                btnDelete.Enabled = false;
                                btnSettleDetails.Enabled = false;
                                txtModel.Enabled(false);


                            }
                            else
                            {
                                btnNuevo.Visible = true;
                                btnApply.Enabled = true;
                                btnSettleDetails.Enabled = true;

                            }

                            // Must follow the hidden-field assignments, because PoblarGrid reads
                            // IdCustomerInventoryDetail and IsClose.
                            PoblarGrid();




                        }
                        else
                        {
                            btnDelete.Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {

                        lblActionError.Text = ex.Message;
                        lblActionError.Visible = true;
                    }


                }
                else if (Request.QueryString["inventory"] != null)
                {
                    

                    Guid goid;
                    try
                    {
                        // For a new line only the parent inventory id is stored; the input
                        // controls stay empty and no grid is bound.
                        goid = new Guid(Request.QueryString["inventory"]);

                        SupplyTrack.BLL.CustomerInventoryBLL oSC = new SupplyTrack.BLL.CustomerInventoryBLL(getLoginInfo());

                        SupplyTrack.Objects.CustomerInventoryView oCIDV = oSC.SelectInventoryViewByGuid(goid);
                        if (oCIDV != null)
                        {
                            IdCustomerInventory.Value = oCIDV.IdCustomerInventory.ToString();

                        }
                       

                    }
                    catch (Exception ex)
                    {


                    }



                }
            }

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings.Get("AppStrings"), Assembly.GetExecutingAssembly());



        }

        /// <summary>
        /// Fetches the catalogue entry with the given id and writes its name into both unit labels.
        /// The English Name is used only when the culture is exactly "en-US", so "en-GB" falls
        /// through to Nombre.
        /// </summary>
        private void ConsultarUnidadMedida(int IdUnit)
        {
           CatalogoBLL oC = new CatalogoBLL(getLoginInfo());
           Catalogo oCA = new Catalogo();
           oCA.IdCatalogo = IdUnit;
           oCA = oC.selectObjCatalogo(oCA);

           if (getLoginInfo().Culture == "en-US")
           {
               lblUnitQuantity.Text   =oCA.Name;
               lblUnitCurrentQuantity.Text  = oCA.Name;
           }
           else
           {
               lblUnitQuantity.Text =  oCA.Nombre;
               lblUnitCurrentQuantity.Text  =  oCA.Nombre;
           }

            


        }

        /// <summary>
        /// Binds the settlements of the current line and shows the panel only when there is at
        /// least one. Delete is enabled only for an open inventory with no settlements. For
        /// example, an open line with 2 settlements shows the grid and keeps delete disabled.
        /// </summary>
        private void PoblarGrid()
        {
            CustomerInventoryBLL obj_CustomerInventoryBLL = new CustomerInventoryBLL(getLoginInfo());
            IList<CustomerInventorySettlingView> lISV = obj_CustomerInventoryBLL.SelectSettlingViewsByDetail(int.Parse(IdCustomerInventoryDetail.Value));
            if (lISV.Count > 0) pnlDetails.Visible = true;

            tblItems.DataSource = lISV;
            tblItems.DataBind();
            if(IsClose.Value == "0" && lISV.Count == 0)
            {
                btnDelete.Enabled = true;

            }
        }

        /// <summary>
        /// Shows "company part number / description" in the model box. The text is set only when
        /// the lookup returns exactly one part whose IdUMP is not -1; in every other case the text
        /// is left unchanged.
        /// </summary>
        private void Rellenar(int idParte)
        {
            ParteBLL opBLL = new ParteBLL(getLoginInfo());
            Parte oP = new Parte();
            oP.IdParte = idParte;
            IList<Parte> lP = opBLL.SelectPartById(oP);
            if (lP.Count == 1)
            {
                if (lP[0].IdUMP != -1)
                {
                    txtModel.Text = lP[0].NumeroParteCompania + " / " + lP[0].DescParte;
                }
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Deletes each settlement whose row checkbox in cell 8 is ticked, reading its id from the
        /// label in cell 0, then rebinds the grid. Cell 8 is hidden for closed inventories by
        /// tblItems_RowDataBound. An exception stops the loop, so settlements deleted before it
        /// stay deleted and the message appears in lblActionDetailsError.
        /// </summary>
        protected void btnRelationDelete_Click(object sender, EventArgs e)
        {
            lblActionDetailsError.Visible = false;
            lblActionDetailsError.Text = "";
            CustomerInventoryBLL obj_CustomerInventoryBLL = new CustomerInventoryBLL(getLoginInfo());

            try
            {
                // Row indexes are those of the grid as bound before this postback, so deletions
                // inside the loop do not shift them.
                for (var i = 0; i < tblItems.Rows.Count; i++)
                {
                    CheckBox ck = (CheckBox)tblItems.Rows[i].Cells[8].FindControl("ckdSeleccionado");

                    if (ck.Checked)
                    {
                        Label idCustomerInventorySettling = (Label)tblItems.Rows[i].Cells[0].FindControl("IdCustomerInventorySettling");
                        obj_CustomerInventoryBLL.DeleteSettling(int.Parse(idCustomerInventorySettling.Text));


                    }
                }

                PoblarGrid();
            }
            catch (Exception ex)
            {

                lblActionDetailsError.Visible = true;
                lblActionDetailsError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clears the three error labels and checks that a model is selected and the quantity
        /// parses. It then inserts a new line under the "inventory" query key or updates the line
        /// under the "detail" key.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            lblActionError.Text = "";
            lblActionError.Visible = false;
            lblModelError.Text = "";
            lblModelError.Visible = false;
            lblQuantityError.Text = "";
            lblQuantityError.Visible = false;

            CustomerInventoryBLL obj_CustomerInventoryBLL = new CustomerInventoryBLL(getLoginInfo());

            try
            {
                if (txtModel.valueID != null)
                {
                    float quantityFloat;
                    // TryParse and the later float.Parse read the same text with the current
                    // culture, so the parsed value matches the one validated here.
                    if (float.TryParse(txtQuantity.Text, out quantityFloat))
                    {
                        CustomerInventoryDetail _CID = new CustomerInventoryDetail();
                        _CID.IdModel = int.Parse(txtModel.valueID);
                        _CID.Quantity = float.Parse(txtQuantity.Text);

                        // After inserting, the page redirects to the edit URL for the new line's
                        // GUID, so later visits take the "detail" branch of Page_Load.
                        if (Request.QueryString["inventory"] != null)
                        {
                            CustomerInventoryView oCIV = obj_CustomerInventoryBLL.SelectInventoryViewByGuid(new Guid(Request.QueryString["inventory"]));
                            // The target inventory must exist and be open; otherwise nothing is
                            // written.
                            if (oCIV == null || oCIV.Closed)
                            {
                                lblActionError.Text = "Error";
                                lblActionError.Visible = true;
                                return;
                            }
                            _CID.IdCustomerInventory = oCIV.IdCustomerInventory;
                            int idInventoryDetail = obj_CustomerInventoryBLL.InsertDetail(_CID);
                            CustomerInventoryDetailView oCIDV = obj_CustomerInventoryBLL.SelectDetailViewById(idInventoryDetail);
                            Response.Redirect(SupplyTrack.Tools.Urls.CustomerInventoryDetail_Edit(oCIDV.ObjectGuid));
                        }
                        else if (Request.QueryString["detail"] != null)
                        {
                            // The detail and its inventory are re-read from the store, so the
                            // closed check uses stored state rather than the IsClose hidden field.
                            Guid detailGuid = new Guid(Request.QueryString["detail"]);
                            CustomerInventoryDetailView currentDetail = obj_CustomerInventoryBLL.SelectDetailViewByGuid(detailGuid);
                            CustomerInventoryView oCIV = currentDetail != null ? obj_CustomerInventoryBLL.SelectInventoryViewByGuid(currentDetail.CustomerInventoryGuid) : null;
                            if (oCIV == null || oCIV.Closed)
                            {
                                lblActionError.Text = "Error";
                                lblActionError.Visible = true;
                                return;
                            }
                            // The update is keyed by the line's GUID and keeps its existing
                            // inventory id; only the model and quantity come from the form.
                            _CID.ObjectGuid = detailGuid;
                            _CID.IdCustomerInventory = currentDetail.IdCustomerInventory;
                            obj_CustomerInventoryBLL.UpdateDetail(_CID);
                            lblActionError.Text = Resources.SupplyTrack.TheInformationWasUpdated;
                            lblActionError.Visible = true;

                        }
                    }
                    else
                    {
                        // Reached when the quantity text is not a number for the current culture,
                        // e.g. an empty box.
                        lblQuantityError.Text = "Error";
                        lblQuantityError.Visible = true;
                    }
                }
                else
                {
                    // Reached when no model id has been chosen in the autocomplete.
                    lblModelError.Text = "Error"; ;
                    lblModelError.Visible = true;
                }
            }
            catch (Exception ex)
            {

            }
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect(SupplyTrack.Tools.Urls.CustomerInventory_Search());
        }

        protected void btnNueva_Click(object sender, EventArgs e)
        {
            Response.Redirect(SupplyTrack.Tools.Urls.CustomerInventory_New());
        }

        /// <summary>
        /// Builds the edit URL of the parent inventory from the GUID that Page_Load stored on first
        /// load.
        /// </summary>
        protected void lnkNumberValue_Click(object sender, EventArgs e)
        {
            Guid guidCustomerInventory = new Guid(GuidCustomer.Value);

            Response.Redirect(SupplyTrack.Tools.Urls.CustomerInventory_Edit(guidCustomerInventory));
        }

        /// <summary>
        /// Runs after a model is picked and refreshes the unit labels from the part's unit of
        /// measure. If the lookup does not return exactly one part, or the part's IdUMP is -1, the
        /// labels keep their previous text.
        /// </summary>
        protected void txtCustomerSelected_Click(object sender, EventArgs e)
        {
            try
            {
                ParteBLL opBLL = new ParteBLL(getLoginInfo());
                Parte oP= new Parte();
                oP.IdParte = int.Parse(txtModel.valueID);
                IList<Parte> lP = opBLL.SelectPartById(oP);
                if (lP.Count == 1)
                {
                    if (lP[0].IdUMP != -1)
                    {
                        ConsultarUnidadMedida(lP[0].IdUMP);
                    }
                }

            }
            catch (Exception ex)
            {
                
            }

        }
        /// <summary>
        /// Controls the column at index 8, which holds the selection checkbox, in header, data and
        /// footer rows. The column is shown only while IsClose is "0", so settlements of a closed
        /// inventory cannot be selected for deletion.
        /// </summary>
        protected void tblItems_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            
            
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.Footer || e.Row.RowType == DataControlRowType.DataRow)
                {
                    if (IsClose.Value == "0")
                    {
                        e.Row.Cells[8].Visible = true;
                    }
                    else
                    {
                        e.Row.Cells[8].Visible = false;
                    }

                }

            }
            catch (SupplyTrackValidationException ex)
            {
               

            }
        }
    }
}
