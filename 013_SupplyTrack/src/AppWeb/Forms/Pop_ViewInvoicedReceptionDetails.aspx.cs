/*
 * Popup that shows the received items tied to a reception or a service invoice detail named in the
 * query string. It uses two grids: lines received without a package, and received packages whose
 * contents appear in a nested grid. Both lists are loaded on first request and limited to items
 * related to an SCM invoice; when neither id is positive, both grids are bound empty.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms {
    public partial class Pop_ViewInvoicedReceptionDetails : SupplyTrackPage {

        #region Eventos

        protected void Page_Load(object sender, EventArgs e) {
            
            // Cleared on every request, after which the loaders below may set it.
            lblMessage.Text = string.Empty;
            
            Page.Title = Resources.SupplyTrack.Reception;

            if (!IsPostBack) {
                loadGrids();                
			}
            
		}

        private void loadGrids() {
            LoginInfo objLogin = getLoginInfo();

            grdReceivedWithoutPackage.DataSource = getWithoutPackage();
            grdReceivedPackages.DataSource = getPackages();
            grdReceivedWithoutPackage.DataBind();
            grdReceivedPackages.DataBind();
        }

        /// <summary>
        /// Queries only when at least one id is positive, and passes both ids, so a missing one
        /// goes as -1. A validation error leaves the list empty and shows the message.
        /// </summary>
        private IList<ReceptionDetail> getWithoutPackage(){
            ReceptionDetailFinder finder = new ReceptionDetailFinder();
            ReceptionDetailBLL objBLL = new ReceptionDetailBLL(getLoginInfo());
            IList<ReceptionDetail> objList = new List<ReceptionDetail>();
            
            try {
                if (IdReception > 0 || IdServiceInvoiceDetail > 0) {
                    finder.IdReception = IdReception;
                    finder.IdServiceInvoiceDetail = IdServiceInvoiceDetail;
                    finder.WithoutPackage = true;
                    finder.RelatedToSCMInvoice = true;
                    objList = objBLL.Select(finder);
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            return objList;
        }

        private IList<BLPackage> getPackages() {
            BLPackageFinder finder = new BLPackageFinder();
            BLPackageBLL objBLL = new BLPackageBLL(getLoginInfo());
            IList<BLPackage> objList = new List<BLPackage>();

            try
            {
                if (IdReception > 0 || IdServiceInvoiceDetail > 0) {
                    finder.IdReception = IdReception;
                    finder.IdServiceInvoiceDetail = IdServiceInvoiceDetail;
                    finder.RelatedToSCMInvoice = true;
                    objList = objBLL.SelectInvoicedBLPackages(finder);
                }
            } catch (SupplyTrackValidationException ex) {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            return objList;
        }

        /// <summary>
        /// A missing parameter reads as -1, and non-numeric text makes int.Parse throw.
        /// </summary>
        public int IdServiceInvoiceDetail
        {
            get { return int.Parse(Request.QueryString["IdServiceInvoiceDetail"] ?? "-1"); }
        }

        public int IdReception
        {
            get { return int.Parse(Request.QueryString["IdReception"] ?? "-1"); }
        }

        /// <summary>
        /// Binds each package's contents into its nested grid. The DataItem cast comes before the
        /// row type check, and header or footer rows carry no item, so pack is used only inside the
        /// data-row branch.
        /// </summary>
        protected void grdReceivedPackages_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow r = e.Row;
            BLPackage pack = r.DataItem as BLPackage;

            if (r.RowType == DataControlRowType.DataRow)
            {
                GridView subGridView = r.FindControl("grdPackageContent") as GridView;
                subGridView.DataSource = pack.LstPackageContent;
                subGridView.DataBind();
            }
        }
        #endregion
    }
}
