using System;
using System.Collections.Generic;
using System.Web;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

/// <summary>
/// Summary description for RuleValidationDAL
/// </summary>
/// 

namespace SupplyTrack.DAL
{
    public class RuleValidationDAL : GenericDAL<RuleValidation, int, RuleValidationFinder>
    {
        /// <summary>
        /// Select Rule Validation Object by specify parameters
        /// </summary>
        /// <param name="finder">RuleValidation Object with parameters</param>
        /// <returns>Returns a RuleValidation Object</returns>
        public RuleValidation SelectRuleValidation(RuleValidation finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RuleValidation>("SelectRuleValidation", finder);
        }

        /// <summary>
        /// Select RuleItem Object by its id
        /// </summary>
        /// <param name="idRuleItem">Id of the RuleItem</param>
        /// <returns>Returns a RuleItem Object</returns>
        public RuleItem SelectRuleItem(int idRuleItem)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RuleItem>("SelectRuleItem", idRuleItem);
        }

        public IList<RuleItem> SelectRuleSubItems(int idRuleItem)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<RuleItem>("SelectRuleSubItems", idRuleItem);
        }

        /// <summary>
        /// Insert rule validation object
        /// </summary>
        /// <param name="obj">RuleValidation object with specify parameters to insert</param>
        public void InsertRuleValidation(RuleValidation obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertRuleValidation", obj);
        }

        /// <summary>
        /// Insert rule item and returns the new id created
        /// </summary>
        /// <param name="obj">RuleItem object with specify parameters to insert</param>
        /// <returns>Returns the new id created</returns>
        public int InsertRuleItem(RuleItem obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertRuleItem", obj);
        }

        /// <summary>
        /// Delete rule validation between rule validation and rule item
        /// </summary>
        public void DeleteRuleValidation(int idRule)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteRuleValidation", idRule);
        }


    }
}
