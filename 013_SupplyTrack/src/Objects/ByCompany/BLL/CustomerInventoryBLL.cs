/*
 * Business rules for customer inventories, their detail lines and the settlings recorded against
 * those lines. Each method creates a fresh CustomerInventoryDAL and forwards to it, so no state is
 * held between calls. Inserts and updates validate first: a detail needs a positive quantity and
 * an inventory a valid number, and new inventories are stamped with the logged-in user.
 * SettleDetail reads the line's pending quantity before and after the settle call to report
 * whether anything changed.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Resources;

namespace SupplyTrack.BLL
{
	public class CustomerInventoryBLL : GenericBLL<CustomerInventory, CustomerInventoryDAL, int, CustomerInventoryFinder>
	{

        public CustomerInventoryBLL(LoginInfo li) : base(li) { }

		/// <summary>
		/// Closing and reopening share UpdateCustomerInventoryStatus: true marks the inventory
		/// closed, and false, passed by OpenInventory, marks it open again.
		/// </summary>
		public void CloseInventory(int IdCustomerInventory)
		{
            CustomerInventoryDAL dao = new CustomerInventoryDAL();

            // Actualizar el estado del inventario a cerrado
            dao.UpdateCustomerInventoryStatus(IdCustomerInventory, true);
		}

        /// <summary>
        /// Nothing here checks whether the owning inventory is open or closed; the DAL delete runs
        /// directly.
        /// </summary>
        public void DeleteDetail(int IdCustomerInventoryDetail)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();

            // Eliminar la línea de inventario
            dao.DeleteCustomerInventoryDetail(IdCustomerInventoryDetail);
        }

        public void DeleteInventory(int IdCustomerInventory)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();

            // Eliminar el inventario
            dao.DeleteCustomerInventory(IdCustomerInventory);
        }

        public void DeleteSettling(int IdCustomerInventorySettling)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();

            // Eliminar el asentamiento de la línea de inventario
            dao.DeleteCustomerInventorySettling(IdCustomerInventorySettling);
        }

		public int InsertDetail(CustomerInventoryDetail objDetail)
		{
            ValidateDetail(objDetail);

            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            return dao.InsertCustomerInventoryDetail(objDetail);
		}

        /// <summary>
        /// CreatedBy is set from the session login after validation passes, overwriting any value
        /// the caller supplied; UpdateInventory leaves it as given.
        /// </summary>
        public int InsertInventory(CustomerInventory objInventory)
        {
            ValidateInventory(objInventory);
            objInventory.CreatedBy = li.Login;

            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            return dao.InsertCustomerInventory(objInventory);
        }

        public void OpenInventory(int IdCustomerInventory)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();

            // Actualizar el estado del inventario a abierto
            dao.UpdateCustomerInventoryStatus(IdCustomerInventory, false);
        }

        public CustomerInventoryDetailView SelectDetailViewByGuid(Guid CustomerInventoryDetailGuid)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            return dao.SelectCustomerInventoryDetailViewByGuid(CustomerInventoryDetailGuid);
        }        

        public CustomerInventoryDetailView SelectDetailViewById(int CustomerInventoryDetailId)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            return dao.SelectCustomerInventoryDetailViewById(CustomerInventoryDetailId);
        }

        public IList<CustomerInventoryDetailView> SelectDetailViewsByInventory(int IdCustomerInventory)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            return dao.SelectCustomerInventoryDetailViewsByInventory(IdCustomerInventory);
        }
        
        public CustomerInventoryView SelectInventoryViewByGuid(Guid CustomerInventoryGuid)
        {            
            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            return dao.SelectCustomerInventoryViewByGuid(CustomerInventoryGuid);
        }

        public IList<CustomerInventoryView> SelectInventoryViews(CustomerInventoryFinder finder)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            
            return dao.SelectCustomerInventoryViews(finder);
        }

        public IList<CustomerInventorySettlingView> SelectSettlingViewsByDetail(int IdCustomerInventoryDetail)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            return dao.SelectCustomerInventorySettlingViewsByDetail(IdCustomerInventoryDetail);
        }

        /// <summary>
        /// Success is inferred rather than reported: the detail view is read before and after the
        /// settle call and the pending quantities are compared. For example, 10 pending before and
        /// 0 after returns true, while a line already at 0 stays at 0 and returns false.
        /// </summary>
        public bool SettleDetail(int IdCustomerInventoryDetail)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();

            double prevPending = dao.SelectCustomerInventoryDetailViewById( IdCustomerInventoryDetail ).PendingQuantity;
            
            dao.SettleCustomerInventoryDetail(IdCustomerInventoryDetail);
            double curPending = dao.SelectCustomerInventoryDetailViewById( IdCustomerInventoryDetail ).PendingQuantity;
            // Retornar si tuvo éxito o no el cierre de la línea (en caso de que ya estuviera cerrada previamente, no la cierra)
            if (prevPending == curPending) return false;
            else return true;
        }

        /// <summary>
        /// The rule for when an inventory should be closed lives entirely in the DAL, and nothing
        /// here closes the inventory.
        /// </summary>
        public bool ShouldBeClosed(int IdCustomerInventory)
        {
            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            return dao.ShouldBeClosedCustomerInventory(IdCustomerInventory);
        }

        /// <summary>
        /// Applies the same quantity check as InsertDetail before the DAL update.
        /// </summary>
        public void UpdateDetail(CustomerInventoryDetail objDetail)
        {
            ValidateDetail(objDetail);

            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            dao.UpdateCustomerInventoryDetail(objDetail);
        }

        public void UpdateInventory(CustomerInventory objInventory)
        {
            ValidateInventory(objInventory);
            
            CustomerInventoryDAL dao = new CustomerInventoryDAL();
            dao.UpdateCustomerInventory(objInventory);
        }

		/// <summary>
		/// Rejects zero and negative quantities, such as 0 or -3, with a validation exception
		/// carrying a resource message; nothing else on the line is checked.
		/// </summary>
		public void ValidateDetail(CustomerInventoryDetail objDetail)
		{
            if (objDetail.Quantity <= 0)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.QuantityGreaterThanZero);
            }
		}

        /// <summary>
        /// Only Number is checked, and the string returned by ValidateNumber is discarded, so this
        /// check works solely through any exception that ValidateTextLine raises.
        /// </summary>
        public void ValidateInventory(CustomerInventory objInventory)
        {
            ValidateNumber(objInventory.Number);            
        }

        /// <summary>
        /// Exposes the shared date check to callers and returns the parsed DateTime unchanged.
        /// </summary>
        public DateTime ValidateIssueDate(string issueDate)
        {
            DateTime date = SupplyTrack.Tools.DateTimeHelper.ValidateDate(issueDate);
            return date;
        }

        /// <summary>
        /// Returns the string that ValidateTextLine gives back for the number, called with bounds 1
        /// and 100.
        /// </summary>
        public string ValidateNumber(string number)
        {
            string str = StringHelper.ValidateTextLine(number, 1, 100);
            return str;
        }
	}
}
