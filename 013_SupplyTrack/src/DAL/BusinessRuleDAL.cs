/*
 * Reads business rules through the iBatis mapper, picking the layout statement from the finder's
 * flags, and answers two lookups: whether a rule string is valid and which fields make up a
 * table's unique key. Each method creates the shared mapper on first use and keeps it in the
 * inherited field for later calls.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class BusinessRuleDAL : GenericDAL<BusinessRule, int, BusinessRuleFinder>
    {
        #region Constructors
        public BusinessRuleDAL()
            : base()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Selects the list of Business Rules Depending on the Finder
        /// </summary>
        public override IList<BusinessRule> Select(BusinessRuleFinder param)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            string procedure = String.Empty;
            // The flags are tested in sequence and a later matching test overwrites an earlier
            // one, so the order of these checks decides the statement.
            if (param.IsTrigger == false && param.IsUpdate == false)
                procedure = "SelectBusinessRulesXLayout";
            if (param.IsTrigger == true && param.IsUpdate == false)
                procedure = "SelectTriggerXLayout";
            if (param.IsTrigger == false && param.IsUpdate == true)
                procedure = "SelectUpdateXLayout";
            // Checked last so that a true IsTableRule overrides the choice made above. For
            // example, IsTrigger false, IsUpdate false and IsTableRule true first selects
            // SelectBusinessRulesXLayout, then SelectTableRulesXLayout.
            if (param.IsTrigger == false && param.IsUpdate == false && param.IsTableRule == true)
                procedure = "SelectTableRulesXLayout";


            // The finder is the parameter object for whichever statement was chosen.
            IList<BusinessRule> ls = mapper.QueryForList<BusinessRule>(procedure, param);
            return ls;
        }

        public bool IsValidBusinessRule(string strRule)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The rule text is the only parameter, and the statement's single value is read as a
            // bool.
            return mapper.QueryForObject<bool>("IsValidBusinessRule", strRule);
        }

        public IList<string> GetUniqueKeyFields(string table)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The table name is the parameter, and each returned row gives one field name.
            return mapper.QueryForList<string>("GetUniqueKeyFields", table);
        }


        #endregion
    }
}
