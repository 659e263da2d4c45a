using SupplyTrack.Objects;
using System.Data.SqlClient;
using Brimelor.Shared;
using System.ServiceModel;

namespace SupplyTrack.DAL
{
    public class CustomBrokerbyCustomerDAL : GenericDAL<CustomBrokerbyCustomer, int, CustomBrokerbyCustomer>
    {
        #region METHODS

        public CustomBrokerbyCustomerDAL()
        {
             
        }


        /// <summary>
        /// Devuelve el objeto que contiene la informacion del agente aduanal el cual esta relacionado con esta empresa
        /// </summary>
        /// <param name="Param">Objeto con la  informacion a consultar</param>
        public CustomBrokerbyCustomer SelectCustomBrokerLocationByCompanyAndCustomer(CustomBrokerbyCustomer Param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<CustomBrokerbyCustomer>("SelectCustomBrokerLocationByCompanyAndCustomer", Param);
        }

        public int SelectCustomBrokerLocationByEntityAA(int IdEntityAA)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("SelectCustomBrokerLocationByEntityAA", IdEntityAA);
        }
        #endregion
    }
}
