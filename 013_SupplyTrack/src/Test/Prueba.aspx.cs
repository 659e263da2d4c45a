/*
 * Test page whose Aplicar button sends one MilestoneConfigCause update, built entirely from
 * literal ids, through MilestoneConfigCauseBLL with the session's login.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.WEB;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Common;
using SupplyTrack.Globalization;

namespace SupplyTrack.Test
{
    public partial class Prueba : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Click de aplicar: Aplica los cambios disponibles en la interfaz al control
        /// </summary>
        protected void Aplicar(object sender, EventArgs e)
        {
            NotificationTemplate _NotificationTemplate = new NotificationTemplate();
            NotificationTemplateDAL _NotificationTemplateDAL = new NotificationTemplateDAL();
            LoginInfo LInfoSession = SupplyTrackPage.getLoginInfo();

            BusinessEventBLL _eventsBLL = new BusinessEventBLL(LInfoSession);
            IList<BusinessEvent> _eventsDDL = new List<BusinessEvent>();


            String valor = le.SelectedValue;
            MilestoneConfigCause _mm = new MilestoneConfigCause();
            BLL.MilestoneConfigCauseBLL mmcmncmgmb = new BLL.MilestoneConfigCauseBLL(SupplyTrackPage.getLoginInfo());   
            // Every value is fixed in code, so each click sends the identical update with
            // DefaultCause false, whatever the page shows.
            _mm.IdCausa = 137;
            _mm.IdCauseFactor = 10;
            _mm.DefaultCause = false;
            _mm.IdMilestoneConfigCause = 2712;
            _mm.IdMilestoneConfig = 1849;
            // There is no try/catch here, so an exception from Update propagates out of the click
            // handler.
            mmcmncmgmb.Update(_mm);
        }
       
    }
}
