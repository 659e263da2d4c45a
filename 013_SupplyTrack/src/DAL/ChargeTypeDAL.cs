using System;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ChargeTypeDAL : GenericDAL<ChargeType, int, ChargeType>
    {

        public ChargeTypeDAL()
            : base()
        {
            selectString = "SelectChargeType";
        }

        /// <summary>
        /// Method for get the charge type that matches the given filter
        /// </summary>
        /// <param name="objParameter">Charge type with the values to search for</param>
        /// <returns>Returns a charge type Object</returns>
        public ChargeType SelectChargeTypeById(ChargeType objParameter)
        {

            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ChargeType>("SelectChargeTypeById", objParameter);
        }
    }
}
