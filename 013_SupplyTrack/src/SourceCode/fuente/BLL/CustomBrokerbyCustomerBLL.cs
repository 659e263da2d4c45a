/*
 * Looks up custom-broker locations, either by company and customer or by EntityAA, each through a
 * new CustomBrokerbyCustomerDAL with no mapper attached.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CustomBrokerbyCustomerBLL : GenericBLL<CustomBrokerbyCustomer, CustomBrokerbyCustomerDAL, int, CustomBrokerbyCustomer>
    {
        public CustomBrokerbyCustomerBLL(LoginInfo li) : base(li) { }
        
        public CustomBrokerbyCustomer SelectCustomBrokerLocationByCompanyAndCustomer(int IdCompany, int IdCustomer)
        {
            CustomBrokerbyCustomer objParam = new CustomBrokerbyCustomer();
            CustomBrokerbyCustomerDAL objDAL = new CustomBrokerbyCustomerDAL();

            // Both ids are packed into a fresh CustomBrokerbyCustomer because the DAL query takes
            // that object, not two ints.
            objParam.IdCompany = IdCompany;
            objParam.IdCustomer = IdCustomer;
            try
            {
                return objDAL.SelectCustomBrokerLocationByCompanyAndCustomer(objParam);
            }
            catch (Exception e)
            {
                // Only the message survives the rethrow: the original exception type and stack
                // trace are replaced by a plain Exception.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// consulta al broker location por el EntityAA
        /// </summary>
        /// <param name="EntityAA">EntityAA</param>
        /// <returns>IdLocation</returns>
        public int SelectCustomBrokerLocationByEntityAA(int EntityAA)
        {
            var _dalObj = new CustomBrokerbyCustomerDAL();
            return _dalObj.SelectCustomBrokerLocationByEntityAA(EntityAA);
        }

    }
}
