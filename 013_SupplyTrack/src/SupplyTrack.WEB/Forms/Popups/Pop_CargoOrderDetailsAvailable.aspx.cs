/*
 * Popup that lists the cargo order details available for the shipment given in the query string,
 * and links each row to its cargo order, port entry, invoice and pedimento pages. Add inserts a
 * ShipmentTraficoPDADF for every checked row. It then makes the opener post back with 'btnRefresh'
 * and closes itself. A postback whose event source is "btnRefresh" reloads the grid, which is the
 * control name passed to Pag_CargoOrder as ctrlRefresh. Both Add and the row binding read the
 * DataGrid by cell index, so those positions must match the grid's column layout.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Resources;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_CargoOrderDetailsAvailable : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        public string URLWSGetPartModelAutocomplete
        {
            get { return new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.GetPartModelAutocomplete); }
        }

        public string OperationType
        {
            get { return Request.QueryString["OperationType"]; }
        }

        /// <summary>
        /// A missing IdShipmentTrafico gives -1. A non-numeric value makes int.Parse throw.
        /// </summary>
        private int IdShipmentTrafico
        {
            get { return int.Parse(Request.QueryString["IdShipmentTrafico"] ?? "-1"); }
        }

        private int IdOffice
        {
            get { return int.Parse(Request.QueryString["IdOffice"] ?? "-1"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The Pag_CargoOrder window gets ctrlRefresh=btnRefresh and the shipment id. The
                // trailing "return false;" stops the button's own postback.
                this.btnNew.OnClientClick = "window.open('Pag_CargoOrder.aspx?Menu=0&OperationType=" + this.OperationType + 
                    "&IdShipment=" + this.IdShipmentTrafico + 
                    "&ctrlRefresh=btnRefresh','CargoOrder','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');"
                    + "return false;";

                CargargrdPDADFDes();              
            }

            // Reads the postback's event source, named by postEventSourceID. Only "btnRefresh"
            // reloads the grid, and any other source leaves it as it is.
            string eventSrc = Request.Params[postEventSourceID];
            if (eventSrc == null)            
            {
                return;
            }
            else
            {
                switch (eventSrc)
                {
                    case "btnRefresh":
                        btnRefresh_Click(null, null);
                        break;
                    default:
                        return;
                }
            }

        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            CargargrdPDADFDes();
        }

        /// <summary>
        /// Builds one insert per checked row from cells 2 and 5 and the row's
        /// IdShipmentTraficoHidden. Rows with no checkbox, no hidden field or a non-numeric hidden
        /// value are skipped. A failed TryParse sets the out value to 0, not -1; for example, an
        /// empty cell 2 gives IdPortEntryDetail 0. On an exception the loop stops, the message is
        /// shown and the popup stays open.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
                ShipmentTraficoPDADFBLL bll = new ShipmentTraficoPDADFBLL(objLoginInfo);
                ShipmentTraficoPDADF objPDADF = new ShipmentTraficoPDADF();

                int idShipmentTrafico;
                int idPortEntryDetail = -1;
                int idCargoOrderDetail = -1;
                
                int rowCount = this.grdPDADFDes.Items.Count;
                CheckBox checkPDADF;
                HiddenField shipmentIdHidden;

                for (int i = 0; i < rowCount; i++)
                {
                    int.TryParse(this.grdPDADFDes.Items[i].Cells[2].Text, out idPortEntryDetail);
                    int.TryParse(this.grdPDADFDes.Items[i].Cells[5].Text, out idCargoOrderDetail);

                    checkPDADF = (CheckBox) this.grdPDADFDes.Items[i].Cells[18].FindControl("chkSeleccion");
                    if (checkPDADF != null)
                    {
                        shipmentIdHidden = (HiddenField) this.grdPDADFDes.Items[i].Cells[0].FindControl("IdShipmentTraficoHidden");
                        if (shipmentIdHidden != null)
                        {
                            if (int.TryParse(shipmentIdHidden.Value, out idShipmentTrafico))
                            {
                                if (checkPDADF.Checked)
                                {
                                    // The same objPDADF instance is reused for every row, and all
                                    // its fields are overwritten before each Insert.
                                    objPDADF.IdShipmentTrafico = idShipmentTrafico;
                                    objPDADF.IdCargoOrderDetail = idCargoOrderDetail;
                                    objPDADF.IdPortEntryDetail = idPortEntryDetail;
                                    objPDADF.ModifiedDate = DateTime.Now;
                                    objPDADF.CreationDate = DateTime.Now;

                                    // The id returned by Insert goes with the shipment id into a
                                    // PDDFCreated instance, which is disposed at the end of the
                                    // using block.
                                    int IdShipmentTraficoPDADF =  bll.Insert(objPDADF);

                                    using (SupplyTrack.Events.PDDFCreated p = new SupplyTrack.Events.PDDFCreated())
                                    {
                                        p.IdShipmentTrafico = idShipmentTrafico;
                                        p.idShipmentTraficoPDADF = IdShipmentTraficoPDADF;
                                    }

                                }
                            }

                        }
                    }

                }

                // Calls the opener's __doPostBack with 'btnRefresh' so the parent page reloads,
                // then closes the popup.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "Refresh", "javascript:window.opener.__doPostBack('btnRefresh');window.close();", true);

            }
            catch (Exception ex)
            {
                this.lblErrorPDADF.Text = ex.Message;
            }
        }
        
        /// <summary>
        /// Binds the available details for IdShipmentTrafico and shows lblNoDataDes when the list
        /// is empty. A null result would throw on Count.
        /// </summary>
        public void CargargrdPDADFDes()
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoPDADFBLL bll = new ShipmentTraficoPDADFBLL(objLoginInfo);

            IList<ShipmentTraficoPDADF> listRes = bll.SelectCargoOrderAvailableByIdShipmentTrafico(this.IdShipmentTrafico);
            grdPDADFDes.DataSource = listRes;
            if (listRes.Count == 0)
            {
                this.lblNoDataDes.Visible = true;
            }
            else
            {
                this.lblNoDataDes.Visible = false;
            }
            
            grdPDADFDes.DataBind();
        }

        /// <summary>
        /// For item, alternating and selected rows, sets four link buttons to open related pages in
        /// named windows, with "return false;" so they do not post back. Ids come from cells 2 to
        /// 5, and cells 7 and 8 give the operation-type text. A cell that fails to parse yields 0
        /// in the URL. The port entry link needs one PortEntry lookup per row to turn the detail id
        /// into IdPortEntry.
        /// </summary>
        protected void grdPDADFDes_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            int pkIdPortEntryDetail = -1;
            int idPortEntryDetail = -1;
            int idCargoOrderDetail = -1;
            int idInvoice = -1;
            int pedimentHidden = -1;

            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
            int.TryParse(e.Item.Cells[1].Text, out pkIdPortEntryDetail);

            if ((e.Item.ItemType == ListItemType.Item) ||
                     (e.Item.ItemType == ListItemType.AlternatingItem) ||
                     (e.Item.ItemType == ListItemType.SelectedItem)
                     )
            {
                string hdfTipoOperacion = e.Item.Cells[7].Text;
                string operationType = e.Item.Cells[8].Text;
                int.TryParse(e.Item.Cells[2].Text, out idPortEntryDetail);
                int.TryParse(e.Item.Cells[3].Text, out idInvoice);
                
                int.TryParse(e.Item.Cells[4].Text, out pedimentHidden);
                int.TryParse(e.Item.Cells[5].Text, out idCargoOrderDetail);
                LinkButton lkbCargoOrder = (LinkButton)e.Item.Cells[9].FindControl("lkbCargoOrder");
                LinkButton lkbCargoOrder2 = lkbCargoOrder;
                
                lkbCargoOrder2.OnClientClick = "window.open('Pag_CargoOrder.aspx?Menu=0&OperationType=" + operationType  +
                    "&Id=" + idCargoOrderDetail +  
                    "','CargoOrder','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');"
                    + "return false;";

                PortEntryBLL peBLL = new PortEntryBLL(objLoginInfo);
                PortEntry pe = new PortEntry();

                pe = peBLL.SelectPortEntryByIdPortEntryDetail(idPortEntryDetail);

                LinkButton lkbEntryItem = (LinkButton)e.Item.Cells[10].FindControl("lkbEntryItem");
                lkbEntryItem.OnClientClick = "window.open('Pag_PortEntry.aspx?Menu=0&Id=" + pe.IdPortEntry +
                    "','PortEntry','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');"
                    + "return false;";

                LinkButton lkbInvoice = (LinkButton)e.Item.Cells[11].FindControl("lkbInvoice");
                lkbInvoice.OnClientClick = "window.open('../../formas/Facturas.aspx?Menu=0&IdFactura=" + idInvoice + 
                    "&TipoFactura=" + 
                    "','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');"
                    + "return false;";

                LinkButton lkbPedimento = (LinkButton)e.Item.Cells[13].FindControl("lkbPedimento");
                LinkButton lkbPedimento2 = lkbPedimento;
                lkbPedimento2.OnClientClick = "window.open('../../formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + pedimentHidden + 
                    "&IdTipoOperacion=" + 
                    hdfTipoOperacion + 
                    "','Pedimento','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');"
                    + "return false;";
            }
        }

    }
}
