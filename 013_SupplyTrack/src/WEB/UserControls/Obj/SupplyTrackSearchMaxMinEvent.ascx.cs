using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackSearchMaxMinEvent : SupplyTrackSearchControl<MaxMinEvent, MaxMinEventFinder>
    {
        protected HtmlTable tblGeneral;
        protected HtmlTableCell tdLabel1;
        protected Label ReferenceNumberLabel;
        protected HtmlTableCell tdValue1;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trDate;
        protected HtmlTableCell tdLabel2;
        protected HtmlTableCell tdValue2;
        protected Label lblDate;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        public SupplyTrackSearchMaxMinEvent()
        {
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        ///  Establece el tipo de busqueda de los MaxMinEvents
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string url = String.Empty;
            string filtros = this.GetPopUpParametersString();

            url = ResolveUrl("~/WEB/Forms/Pop_SearchMaxMinEvent.aspx") + "?controlClientId=" + ValidateButton.UniqueID + (filtros != string.Empty ? "&" + filtros : string.Empty);
            url = "searchSupplyTrackObject('" + url + "' + ((" + "$('#" + txtReferenceNumber.ClientID + "').val() != ''" + ") ? ('&filterParam=' + " + "$('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchReception', '950', '500')";

            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + url);
        }

        /// <summary>
        /// Obtiene el MaxMinEvent que coincide con el parámetro id pasado como parámetro
        /// </summary>
        /// <param name="id">id del MaxMinEvent</param>
        /// <returns>MaxMinEvent encontrado</returns>
        protected override MaxMinEvent GetSupplyTrackObject(int id)
        {
            MaxMinEvent result = null;
            LoginInfo loginInfo = GetLoginInfo();

            MaxMinEventFinder finder = GetFinder();

            finder.IdMaxMinEvent = id;
            finder.Culture = loginInfo.Culture;
            finder.IdCompany = loginInfo.IdCompany;

            result = findMaxMinEvent(finder);
            return result;
        }

        /// <summary>
        /// Obtiene un MaxMinEvent que coincide con el parámetro referenceNumber pasado como parámetro
        /// </summary>
        /// <param name="referenceNumber">numero de referencia del MaxMinEvent</param>
        /// <returns>MaxMinEvent encontrado</returns>
        protected override MaxMinEvent GetSupplyTrackObject(string referenceNumber)
        {
            MaxMinEvent result = null;
            LoginInfo loginInfo = GetLoginInfo();

            MaxMinEventFinder finder = GetFinder();

            finder.IdMaxMinEvent = int.Parse(referenceNumber);
            finder.Culture = loginInfo.Culture;
            finder.IdCompany = loginInfo.IdCompany;

            result = findMaxMinEvent(finder);
            return result;
        }

        /// <summary>
        /// Obtiene el MaxMinEvent en base al finder recibido como parámetro
        /// </summary>
        /// <param name="finder">MaxMinEventFinder utilizado como filtro para buscar el MaxMinEvent</param>
        /// <returns>MaxMinEvent encontrado</returns>
        private MaxMinEvent findMaxMinEvent(MaxMinEventFinder finder)
        {

            LoginInfo loginInfo = GetLoginInfo();

            MaxMinEvent result = null;

            try
            {
                IList<MaxMinEvent> lst = null;
                MaxMinEventBLL bll = new MaxMinEventBLL(loginInfo);

                lst = bll.SelectCtrlMaxMinEvent(finder);

                if (lst != null && lst.Count == 1)
                    result = lst[0];
                
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Carga el control en base al MaxMinEvent pasado como parámetro
        /// </summary>
        /// <param name="maxMinEvent">MaxMinEvent que carga al control</param>
        public override void Fill(MaxMinEvent maxMinEvent)
        {
            if (maxMinEvent != null)
            {
                lblDate.Text = maxMinEvent.Date.ToString();

                this.txtReferenceNumber.Text = maxMinEvent.IdMaxMinEvent.ToString();


                ObjectId = maxMinEvent.IdMaxMinEvent;
                SupplyTrackObject = maxMinEvent;
            }
            else
            {
                throw new System.ArgumentNullException("The MaxMin Event can not be null.");
            }
        }

        protected override void ClearData()
        {
            lblDate.Text = string.Empty;
        }
    }
}
