/*
 * Reads and writes customer inventories, their detail lines and their settling records by naming
 * mapped statements for the inherited GenericDAL helpers. Most lookups build a fresh
 * CustomerInventoryFinder, set the single key they filter on and pass it as the statement
 * parameter, so which rows come back depends on which finder field is filled. Inserts return the
 * Int32 that InsertRecord yields. The status and settle operations send small parameter objects:
 * the settle finder carries just a key, and the status object carries a key and the closed flag.
 */
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;


namespace SupplyTrack.DAL
{
    public class CustomerInventoryDAL : GenericDAL<CustomerInventory, Int32, CustomerInventoryFinder>
    {
        public IList<CustomerInventoryView> SelectCustomerInventoryViews(CustomerInventoryFinder finder)
        {
            // Passes the caller's finder unchanged, so every filter the caller set reaches the
            // "SelectCustomerInventoryView" statement.
            return SelectZeroOrMoreRecords<CustomerInventoryView>("SelectCustomerInventoryView", finder);
        }

        public IList<CustomerInventoryDetailView> SelectCustomerInventoryDetailViewsByInventory(Int32 IdCustomerInventory)
        {
            // The same detail-view statement serves this list lookup and the single lookups by id
            // and by guid. Only the finder field that is filled differs, and here it is the parent
            // inventory id.
            CustomerInventoryFinder _finder = new CustomerInventoryFinder();
            _finder.IdCustomerInventory = IdCustomerInventory;
            return SelectZeroOrMoreRecords<CustomerInventoryDetailView>("SelectCustomerInventoryDetailView", _finder);
        }

        public Int32 InsertCustomerInventoryDetail(CustomerInventoryDetail objDetail)
        {
            return InsertRecord("InsertCustomerInventoryDetail", objDetail);
        }

        public CustomerInventoryDetailView SelectCustomerInventoryDetailViewById(Int32 CustomerInventoryDetailId)
        {
            CustomerInventoryFinder _finder = new CustomerInventoryFinder();
            _finder.IdCustomerInventoryDetail = CustomerInventoryDetailId;
            // Expects at most one row for the given detail id, so it uses the zero-or-one helper
            // instead of the list helper used above.
            return SelectZeroOrOneRecord<CustomerInventoryDetailView>("SelectCustomerInventoryDetailView", _finder);
        }

        public void DeleteCustomerInventory(Int32 IdCustomerInventory)
        {
            DeleteRecords("DeleteCustomerInventory", IdCustomerInventory);
        }

        public void DeleteCustomerInventoryDetail(Int32 IdCustomerInventoryDetail)
        {
            DeleteRecords("DeleteCustomerInventoryDetail", IdCustomerInventoryDetail);
        }

        public void DeleteCustomerInventorySettling(Int32 IdCustomerInventorySettling)
        {
            DeleteRecords("DeleteCustomerInventorySettling", IdCustomerInventorySettling);
        }

        public Int32 InsertCustomerInventory(CustomerInventory objInventory)
        {
            return InsertRecord("InsertCustomerInventory", objInventory);
        }

        public CustomerInventoryDetailView SelectCustomerInventoryDetailViewByGuid(Guid CustomerInventoryDetailGuid)
        {
            CustomerInventoryFinder _finder = new CustomerInventoryFinder();
            _finder.CustomerInventoryDetailGuid = CustomerInventoryDetailGuid;
            // Same statement as the id lookup, filtered by the detail guid instead.
            return SelectZeroOrOneRecord<CustomerInventoryDetailView>("SelectCustomerInventoryDetailView", _finder);
        }

        public IList<CustomerInventorySettlingView> SelectCustomerInventorySettlingViewsByDetail(
            Int32 IdCustomerInventoryDetail)
        {
            CustomerInventoryFinder _finder = new CustomerInventoryFinder();
            _finder.IdCustomerInventoryDetail = IdCustomerInventoryDetail;
            return SelectZeroOrMoreRecords<CustomerInventorySettlingView>("SelectCustomerInventorySettlingView", _finder);
        }

        public CustomerInventoryView SelectCustomerInventoryViewByGuid(Guid CustomerInventoryGuid)
        {
            CustomerInventoryFinder _finder = new CustomerInventoryFinder();
            _finder.CustomerInventoryGuid = CustomerInventoryGuid;
            return SelectZeroOrOneRecord<CustomerInventoryView>("SelectCustomerInventoryView", _finder);
        }

        public void SettleCustomerInventoryDetail(Int32 IdCustomerInventoryDetail)
        {
            CustomerInventoryFinder _finder = new CustomerInventoryFinder();
            _finder.IdCustomerInventoryDetail = IdCustomerInventoryDetail;
            // Calls Map.Update directly instead of UpdateRecords, passing a finder that carries
            // only the detail id.
            Map.Update("SettleCustomerInventoryDetail", _finder);

        }

        public Boolean ShouldBeClosedCustomerInventory(Int32 IdCustomerInventory)
        {
            // Returns the single Boolean the statement yields for this inventory id; this method
            // adds no logic of its own.
            return SelectOnlyOneRecord<Boolean>("ShouldBeClosedCustomerInventory", IdCustomerInventory);
        }

        public void UpdateCustomerInventory(CustomerInventory objInventory)
        {
            UpdateRecords("UpdateCustomerInventory", objInventory);
        }

        public void UpdateCustomerInventoryDetail(CustomerInventoryDetail objDetail)
        {
            UpdateRecords("UpdateCustomerInventoryDetail", objDetail);
        }

        public void UpdateCustomerInventoryStatus(Int32 IdCustomerInventory, Boolean closed)
        {
            // Builds a throwaway CustomerInventory holding just the id and the Closed flag, so
            // callers can change the status without loading the full record first.
            CustomerInventory _inventory = new CustomerInventory();
            _inventory.Closed = closed;
            _inventory.IdCustomerInventory = IdCustomerInventory;
            UpdateRecords("UpdateCustomerInventoryStatus", _inventory);
        }
 
  



    }
}
