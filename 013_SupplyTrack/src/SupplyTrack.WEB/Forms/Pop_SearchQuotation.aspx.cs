/*
 * Popup page that lists the quotations (Tabulador records) of one transport provider in an Obout
 * grid. The provider id comes from the query string; a missing or non-positive value becomes -1.
 * On first load the page selects the records through TabuladorBLL for the user's culture,
 * optionally filters the grid by a reference prefix from filterParam, and fills the grid.
 * Validation errors are shown in lblMessages.
 */
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System;
using SupplyTrack.BLL;
using System.Collections.Generic;
using SupplyTrack.Objects.Others;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchQuotation : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        public int IdProveedorTransporte
        {
          get
            {
            
                
                    int intVal;
                    // TryParse leaves intVal at 0 for a missing or non-numeric value, e.g. "abc"
                    // gives 0 and "15" gives 15.
                    int.TryParse(Request.QueryString["IdProveedorTransporte"], out intVal);
                    // Zero and negative values both become -1, so "abc" and "0" pass -1 to the
                    // finder.
                    return intVal > 0 ? intVal : -1;


                 
                

            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Loaded only on the first request; postbacks keep the grid as it was.
                loadGridQuotations();
            }
        }

        /// <summary>
        /// Calls TabuladorBLL and fills grdQuotations grid with the quotations of the
        /// transport provider given in the query string.
        /// </summary>
        private void loadGridQuotations()
        {
            LoginInfo usuario = getLoginInfo();
            TabuladorFinder finder = new TabuladorFinder();

            IList<SupplyTrack.Objects.Tabulador> operationsList = null;
            TabuladorBLL operationsBLL = new TabuladorBLL(usuario);

            finder.Culture = usuario.Culture;
            finder.IdProveedorTransporte = IdProveedorTransporte;

            try
            {

                operationsList = operationsBLL.Select(finder);
                // filterParam matches references starting with the given text; single quotes are
                // doubled, so "AB'1" becomes "NumReferencia like 'AB''1%'".
                if (Request.QueryString["filterParam"] != null)
                    grdQuotations.FilterExpression = "NumReferencia like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                // Binds the selected list to the grid, passing the user's culture.
                FillObjects.FillOboutGrid(grdQuotations, operationsList, usuario.Culture);
            }
            catch (SupplyTrackValidationException se1)
            {
                // Validation failures are shown to the user instead of ending the request.
                lblMessages.Text = getSupplyTrackErrorMessage(se1.Message);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
   
    }
}
