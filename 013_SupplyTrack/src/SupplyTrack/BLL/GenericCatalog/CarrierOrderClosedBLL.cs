#region Using Directives

using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
	/// <summary>
	/// CarrierOrderClosedBLL business logic. 
	/// </summary>
	public class CarrierOrderClosedBLL : GenericBLL<CarrierOrderClosed, CarrierOrderClosedDAL, int, CarrierOrderClosed>
	{
        static LoginInfo login;
		/// <summary>
		/// CarrierOrderClosedBLL Constructor recibe logininfo.
		/// </summary>
		public CarrierOrderClosedBLL(LoginInfo li) : base(li)
		{
            login = li;
		}

        /// <summary>
        /// Gets the list of a Carriers
        /// </summary>
        /// <param name="finder">CarrierOrderClosed filter</param>
        /// <returns>IList<CarrierOrderClosed></returns>
        public IList<CarrierOrderClosed> SelectCarrierOrderClosed(CarrierOrderClosed finder)
        {
            CarrierOrderClosedDAL dao = new CarrierOrderClosedDAL();
            finder.IdCompany = li.IdCompany;
            finder.Culture = login.Culture;
            return dao.Select(finder);
        }

        /// <summary>
        /// Gets the list of Carriers that has available orders in the Invoice
        /// </summary>
        /// <param name="finder">CarrierOrderClosed filter</param>
        /// <returns>IList<CarrierOrderClosed></returns>
        public IList<CarrierOrderClosed> SelectCarrierInvoiceDetails(CarrierOrderClosed finder)
        {
            CarrierOrderClosedDAL dao = new CarrierOrderClosedDAL();
            return dao.SelectCarrierInvoiceDetails(finder);
        }

        /// <summary>
        /// Select the information related to a logistic operation
        /// </summary>
        /// <param name="finder">Carrier filter</param>
        /// <returns>CarrierOrderClosed</returns>
        public CarrierOrderClosed SelectOrderClosedRelatedBL(CarrierOrderClosed finder)
        {
            CarrierOrderClosedDAL dao = new CarrierOrderClosedDAL();
            
            return dao.SelectOrderClosedRelatedBL(finder);
        }

        /// <summary>
        /// Select the Carrier asociated to the invoice
        /// </summary>
        /// <param name="idInvoice">Invoice ID</param>
        /// <returns>CarrierOrderClosed</returns>
        public CarrierOrderClosed SelectDefaultCarrierOrderClosed(int idInvoice)
        {
            CarrierOrderClosed finder = new CarrierOrderClosed();
            CarrierOrderClosedDAL dao = new CarrierOrderClosedDAL();
            finder.IdInvoice = idInvoice;
            return dao.SelectDefaultCarrierOrderClosed(finder);
        }

        /// <summary>
        /// Update the Carrier asociated to the invoice
        /// </summary>
        /// <param name="idCarrier">Carrier ID</param>
        /// <param name="idInvoice">Invoice ID</param>
        public void UpdateCarrierOrderClosed(int idCarrier, int idInvoice)
        {
            CarrierOrderClosedDAL dao = new CarrierOrderClosedDAL();
            CarrierOrderClosed finder = new CarrierOrderClosed();
            if (idCarrier > 0)
                finder.IdCarrier = idCarrier;
            else
                finder.IdCarrier = null;
            finder.IdInvoice = idInvoice;
            dao.UpdateCarrierOrderClosed(finder);
        }
	} //end of class CarrierOrderClosedBLL
} //end of namespace SupplyTrack.BLL
