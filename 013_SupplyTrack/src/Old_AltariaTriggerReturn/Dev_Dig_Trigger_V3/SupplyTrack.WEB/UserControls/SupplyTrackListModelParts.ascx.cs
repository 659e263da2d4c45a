/*
 * Shows the company's part models of type 'P' in a grid and reports which part ids are chosen. On
 * first load it reads the list through the business layer using session values, and every request
 * rebinds the grid from that list. listPartModel, ListPartModelIds and CheckedAll are static, so
 * one copy is shared by every instance of the control in the application. ListIdParts returns the
 * loaded ids minus those in the unselected hidden field.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using Obout.Grid;
using System.Collections.Generic;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackListModelParts : System.Web.UI.UserControl
    {
        private static IList<ParteModelo> listPartModel;

        private static IList<int> ListPartModelIds = new List<int>();

        private IList<ParteModelo> ListPartModel
        {
            get { return listPartModel; }
            set { listPartModel = value; }
        }
        
        private static bool CheckedAll;

        /// <summary>
        /// Parses the comma-separated hidden field, skipping empty entries such as the one after a
        /// trailing comma; a non-numeric entry makes int.Parse throw.
        /// </summary>
        private IList<int> ListIdPartSelected
        {
            get
            {
                    IList<int> idList = new List<int>();
                    string[] idAr = IdSelectList.Value.Split(',');
                    foreach (string id in idAr)
                    {
                        if(!id.Equals("")) idList.Add(int.Parse(id));
                    }
                    
                    return idList;
            }

        }

        private IList<int> ListIdPartUnSelected
        {
            get
            {
                IList<int> idList = new List<int>();
                string[] idAr = IdUnSelectList.Value.Split(',');
                foreach (string id in idAr)
                {
                    if (!id.Equals("")) idList.Add(int.Parse(id));
                }

                return idList;
            }
        }

        public IList<int> ListIdParts
        {
           get
           {
               IList<int> listIds = new List<int>();
               
               //remove unselecteds
               var result = ListPartModelIds.Except(ListIdPartUnSelected);

               foreach (int id in result)
               {
                   listIds.Add(id);
               }    

               return listIds;
           }
        }

        private void FillOboutGrid(Grid grid, Object source)
        {
            grid.AutoGenerateColumns = false;
            grid.FolderLocalization = "../Resources/GridStyle/Localization";
            grid.FolderStyle = "../Resources/GridStyle";
            grid.DataSource = source;
            grid.DataBind();
            // Any record selection is cleared after each bind.
            if (grid.SelectedRecords != null) grid.SelectedRecords.Clear();
        }


        private void FillGridPartModel()
        {
            LoginInfo _login = new LoginInfo();
            ParteModeloFinder _finder = new ParteModeloFinder();

            // These session values must be present; a missing one throws a NullReferenceException,
            // and a non-numeric IdEntidad makes int.Parse throw.
            _login.Culture = Session["culture"].ToString();
            _login.Login = Session["login"].ToString();
            _login.IdCompany = int.Parse(Session["IdEntidad"].ToString());
            _finder.Tipo = 'P';
            _finder.IdCompania = _login.IdCompany;

            ParteModeloBLL model = new ParteModeloBLL(_login);
            try
            {
                ListPartModel = model.Select(_finder);   
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Occurs when data gets bound with the grid's cells  
        /// </summary>
        protected void grd_RowDataBound(object sender, GridRowEventArgs e)
        {
            ParteModelo modelo = new ParteModelo();
            int index = e.Row.RowIndex + grdPartModel.PageSize * grdPartModel.CurrentPageIndex;

            GridRowType rowType = e.Row.RowType;
            if (rowType != GridRowType.DataRow) return;
        }

        protected void chkAll(bool value)
        {
            // Appends the id of every loaded part model to the shared id list.
            foreach (ParteModelo mod in listPartModel)
            {
                ListPartModelIds.Add(mod.IdParte);
            }
               
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CheckedAll = false;
                FillGridPartModel();
                chkAll(CheckedAll);
            }
            // Runs on every request, postbacks included, binding from the shared list.
            FillOboutGrid(grdPartModel, ListPartModel);
        }
    }
}
