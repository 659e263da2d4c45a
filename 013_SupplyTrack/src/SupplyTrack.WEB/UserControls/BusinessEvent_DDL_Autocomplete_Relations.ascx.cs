/*
 * Fills a grouped drop-down list with business events on every page load and keeps the chosen
 * value in a hidden field. FillEvents builds the login from session values, asks BusinessEventBLL
 * for the events filtered by DocumentRelated, and inserts a group header each time the event name
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Controls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class BusinessEvent_DDL_Autocomplete_Relations : System.Web.UI.UserControl
    {

        /// <summary>
        /// A plain field, not view state, so DocumentRelated is null on each request unless it is
        /// set before Page_Load runs.
        /// </summary>
        private Nullable<Boolean> ddh;


        #region Properties

        /// <summary>
        /// Kept in a hidden field, so the value is posted back with the form.
        /// </summary>
        public string SelectedValue
        {
            get
            {
                return hfSelectedValue.Value;
            }
            set
            {
                hfSelectedValue.Value = value;
            }
        }
        public Nullable<Boolean> DocumentRelated
        {
            get
            {
                return ddh;
            }
            set
            {
                ddh = value;
            }
        }
        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            FillEvents();

        }
        #endregion

        #region Methods

        private void FillEvents()
        {
            LoginInfo li = GetLoginInfo();
            BusinessEventBLL bllEvent = new BusinessEventBLL(li);
            IList<SupplyTrack.Objects.BusinessEvent> Eventos = bllEvent.GetRelation(null, li.Culture,DocumentRelated);

            ListItem nuevo;

            String grupo = String.Empty;
            String grupochanging = String.Empty;

            // A header is added only when the name differs from the previous event's, so the
            // grouping depends on the order returned: names A, A, B, A give the headers A, B, A.
            foreach (SupplyTrack.Objects.BusinessEvent evento in Eventos)
            {
                // Events without a name share the EventsNotRelatedDocuments header.
                if (String.IsNullOrEmpty(evento.Name)) { grupochanging = Resources.SupplyTrack.EventsNotRelatedDocuments;  } else { grupochanging = evento.Name; }
                if (grupochanging != grupo)
                    ddlEventosGroup.AddItemGroup(grupochanging);

                nuevo = new ListItem(evento.Description, evento.IdBusinessEvent.ToString());
                ddlEventosGroup.Items.Add(nuevo);
                grupo = grupochanging;
            }

        }

        /// <summary>
        /// Throws if the culture, Login or IdCompania session entry is missing or if IdCompania is
        /// not an integer; it is virtual so a subclass can supply the login another way.
        /// </summary>
        protected virtual LoginInfo GetLoginInfo()
        {
            LoginInfo li = new LoginInfo();
            li.Culture = Session["culture"].ToString();
            li.Login = Session["Login"].ToString();
            li.IdCompany = int.Parse(Session["IdCompania"].ToString());
            return li;
        }
        #endregion
    }
}
