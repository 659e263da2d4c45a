/*
 * Reads business rule variables through iBATIS.NET. The class inherits the generic data-access
 * base, typed by entity, int key and finder, and adds one list query. That query first makes sure
 * the shared mapper exists and then runs a named SQL map statement with the finder as its
 * parameter.
 */
namespace SupplyTrack.DAL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using IBatisNet.Common;
    using IBatisNet.DataMapper;
    using global::Brimelor.Shared;

    using SupplyTrack.Objects;

    /// <summary>
    /// DataAccess Object (DAO).
    /// </summary>

    public class BusinessRuleVariablesDAL : GenericDAL<SupplyTrack.Objects.BusinessRuleVariables, int, SupplyTrack.Objects.BusinessRuleVariablesFinder>
    {
        public BusinessRuleVariablesDAL()
            : base()
        {
        }

        public IList<SupplyTrack.Objects.BusinessRuleVariables> SelectBusinessRuleVariables(SupplyTrack.Objects.BusinessRuleVariablesFinder param)
        {
            // The inherited mapper field is filled on first use from Mapper.Instance(), the
            // library's default SqlMapper, so the method works even when the base left the field
            // null.
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<SupplyTrack.Objects.BusinessRuleVariables>("SelectBusinessRuleVariables", param);
        }
    }
}
