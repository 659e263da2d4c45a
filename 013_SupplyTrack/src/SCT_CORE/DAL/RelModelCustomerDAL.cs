/*
 * Names the mapped statements the generic base uses to select, insert and physically delete
 * RelModelCustomer records by object, with Int32 keys and RelPartModelLocationFinder as the search
 * criteria.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Class for RelModelCustomerDAL
    /// </summary>
    public class RelModelCustomerDAL : GenericDAL<RelModelCustomer , Int32 , RelPartModelLocationFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RelModelCustomerDAL()
        {
            selectString = "SelectRelModelCustomer";
            insertString = "InsertObjectRelModelCustomer";
            physicalDeleteObjectString = "PhysicalDeleteRelModelCustomer";
        }
    }
}
