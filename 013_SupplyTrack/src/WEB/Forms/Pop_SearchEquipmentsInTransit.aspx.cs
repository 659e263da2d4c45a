/*
 * Popup that lists equipment in transit towards one location, filtered by the IdLocation and
 * IdTransportDocument query values. On every request, Page_Load sets the thread culture from the
 * session, builds the resource manager and parses the ids. On the first request only, it also
 * seeds the hidden field of selected equipment from filterParam and loads the grid. btnAdd re-runs
 * the same query on postback with whatever the hidden field holds at that moment.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;

using System.Globalization;
using System.Resources;
using System.Reflection;

using Brimelor.Shared.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Others;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms {
    public partial class Pop_SearchEquipmentsInTransit : SupplyTrackPage {
        protected ResourceManager locRM;

        protected int idLocation;
        protected int idTransportDocument;

        protected void Page_Load( object sender, EventArgs e ) {
            // The session "culture" value drives both formatting and resource lookups for this
            // request.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture( (string)this.Session[ "culture" ] );
            Thread.CurrentThread.CurrentUICulture = new CultureInfo( (string)this.Session[ "culture" ] );
            locRM = new ResourceManager( ConfigurationSettings.AppSettings[ "AppStrings" ], Assembly.GetExecutingAssembly() );

            // Both ids default to -1 when absent and are re-read from the URL on every request
            // rather than kept in ViewState. Non-numeric text makes int.Parse throw.
            this.idLocation = int.Parse( this.Request.QueryString[ "IdLocation" ] ?? "-1" );
            this.idTransportDocument = int.Parse( this.Request.QueryString[ "IdTransportDocument" ] ?? "-1" );


            loadLabels();
            if ( !this.IsPostBack ) {
                // The filter parameter is HTML-decoded before it is stored in the hidden field.
                this.hdnSelectedEquipments.Value = Server.HtmlDecode(this.Request.QueryString[ "filterParam" ] ?? string.Empty);
                loadGrdEquipmentInTransit();
            }
        }


        private void loadLabels() {
            this.lblTitulo.InnerHtml = locRM.GetString( "EquiposEnTransito" );
            this.btnAdd.Text = locRM.GetString( "Agregar" );
            this.btnAddAndClose.Text = locRM.GetString( "AddAndClose" );
        }

        protected void loadGrdEquipmentInTransit() {
            locRM = new ResourceManager( ConfigurationSettings.AppSettings[ "AppStrings" ], Assembly.GetExecutingAssembly() );
            LoginInfo loginInf = getLoginInfo();
            try {
                PackingListBLL bll = new PackingListBLL( loginInf );
                PackingListFinder filter = new PackingListFinder();
                filter.IdDestinationLocation = this.idLocation;
                filter.InTransit = true;
                filter.Culture = loginInf.Culture;
                filter.AllowTemporaryInvoices = false;
                // When the hidden field holds packing list ids, they go to the filter with
                // IncludePackingListIds set to false; an empty field sends no id list.
                if ( this.hdnSelectedEquipments.Value != string.Empty ) {
                    filter.IncludePackingListIds = false;
                    filter.PackingListIds = this.hdnSelectedEquipments.Value;
                }
                filter.IdTransportDocument = this.idTransportDocument;
                filter.IncludeOriginCityStateCountry = true;
                IList<PackingList> packingLists = bll.Select( filter );
                FillObjects.FillOboutGrid( this.grdEquipmentsInTransit, packingLists, this.Session[ "culture" ].ToString() );
            } catch ( SupplyTrackValidationException vali ) {
                // Validation errors are shown in lblMessages, and the grid is left unbound.
                lblMessages.Text = this.getSupplyTrackErrorMessage( vali.Message );
            }
        }

        protected void btnAdd_Click( object sender, EventArgs e ) {
            this.loadGrdEquipmentInTransit();
        }
    }
}
