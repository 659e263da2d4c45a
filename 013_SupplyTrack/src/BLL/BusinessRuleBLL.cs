/*
 * Loads business rules with their variables and turns each rule's text into SQL by substituting
 * those variables. Select fetches the rules and then attaches each rule's variable list. The three
 * XLayout helpers only set the trigger and update flags before calling it, so callers get
 * validation, trigger or update rules. IsValidBusinessRule fills the variables with literal values
 * from one loaded row and asks the DAL to evaluate the result. GetTriggerOrUpdateTable(s) instead
 * fill them with cast column references. Both use plain text replacement, so every occurrence of a
 * variable's text in the rule is replaced.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class BusinessRuleBLL : GenericBLL<BusinessRule, BusinessRuleDAL, int, BusinessRuleFinder>
    {
        public BusinessRuleBLL(LoginInfo li) : base(li) { } 

        public IList<BusinessRule> SelectBusinessRulesXLayout(BusinessRuleFinder param) {
            // Changes the caller's finder in place: after this call both flags stay false.
            param.IsTrigger = false;
            param.IsUpdate = false;
            return Select(param);
        }

        public IList<BusinessRule> SelectTriggerXLayout(BusinessRuleFinder param) {
            param.IsTrigger = true;
            param.IsUpdate = false;
            return Select(param);
        }

        public IList<BusinessRule> SelectUpdateXLayout(BusinessRuleFinder param)
        {
            param.IsTrigger = false;
            param.IsUpdate = true;
            return Select(param);
        }

        public override IList<BusinessRule> Select(BusinessRuleFinder param)
        {
            BusinessRuleDAL businessRuleDAL = new BusinessRuleDAL();
            BusinessRuleVariablesDAL businessRuleVariablesDAL = new BusinessRuleVariablesDAL();
            // One finder is reused for every rule; only IdBusinessRule changes on each pass.
            BusinessRuleVariablesFinder businessRuleVariablesFinder = new BusinessRuleVariablesFinder();
            // When the DAL returns no rules, the loop is skipped and the empty list is returned.
            IList<BusinessRule> listBusinessRule = businessRuleDAL.Select(param);
            foreach (BusinessRule br in listBusinessRule)
            {
                businessRuleVariablesFinder.IdBusinessRule = br.IdBusinessRule;
                br.BusinessRuleVariables = businessRuleVariablesDAL.SelectBusinessRuleVariables(businessRuleVariablesFinder);
            }
            return listBusinessRule;
        }

        public bool IsValidBusinessRule(BusinessRule param, IList<LayoutDetailValue> listValues)
        {
            bool result = false;
            try
            {
                String businesRuleTemporal = param.BusinesRule;
                string field = string.Empty;
                foreach (BusinessRuleVariables businessRuleVariables in param.BusinessRuleVariables)
                {
                    // @Company always takes the logged-in company id, whatever the row values are.
                    if (businessRuleVariables.Variable == "@Company")
                    {
                        field = li.IdCompany.ToString();
                        businesRuleTemporal = businesRuleTemporal.Replace(businessRuleVariables.Variable, field);
                    }
                    else
                    {
                        IEnumerable<LayoutDetailValue> temp = listValues.Where(details => details.Field == businessRuleVariables.Field);
                        IList<LayoutDetailValue> query = temp.ToList<LayoutDetailValue>();
                        // A variable is substituted only when exactly one value has its Field.
                        // With zero or several matches the placeholder stays in the rule text.
                        if (query.Count == 1)
                        {
                            field = query[0].Value;
                            // Any SQL type containing "char", such as varchar or nvarchar, gets a
                            // quoted literal. Every other type goes through ToNonCharLiteral.
                            if (query[0].SQLType.Contains("char"))
                                field = QuoteLiteral(field);
                            else
                                field = ToNonCharLiteral(field);
                            businesRuleTemporal = businesRuleTemporal.Replace(businessRuleVariables.Variable, field);
                        }
                    }
                }
                BusinessRuleDAL businessRuleDAL = new BusinessRuleDAL();
                result = businessRuleDAL.IsValidBusinessRule(businesRuleTemporal);
            }
            catch
            {
                return false;
            }
            return result;
        }

        private static string QuoteLiteral(string value)
        {
            // Doubles embedded quotes and wraps the result in quotes: O'Brien becomes 'O''Brien',
            // and null becomes ''.
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Keeps plain decimal numbers bare and quotes anything else. "-12.5" stays -12.5. "1,000"
        /// fails the parse because thousands separators are not allowed, so it becomes '1,000'.
        /// Null or empty returns an empty string.
        /// </summary>
        private static string ToNonCharLiteral(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value ?? string.Empty;
            decimal number;
            if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                return value;
            return QuoteLiteral(value);
        }

        public string GetTriggerOrUpdateTables(IList<BusinessRule> param, IList<LayoutDetail> listLayoutDetail, int IdSerie, int idLayoutLoad) {
            string result = string.Empty;
            foreach (BusinessRule br in param)
            {
                // Each rule's SQL is prefixed with a space, so rules A and B give " A B". An empty
                // list gives an empty string.
                result = result + " " + this.GetTriggerOrUpdateTable(br, listLayoutDetail, IdSerie, idLayoutLoad);
            }
            return result;
        }

        public string GetTriggerOrUpdateTable(BusinessRule param,IList<LayoutDetail> listLayoutDetail, int IdSerie,int idLayoutLoad)
        {
            string businesRuleTemporal = param.BusinesRule;
            string field = string.Empty;
            string SQLType = string.Empty;

            foreach (BusinessRuleVariables businessRuleVariables in param.BusinessRuleVariables)
            {
                if (businessRuleVariables.Variable == "@Company")
                {
                    field = li.IdCompany.ToString();
                    businesRuleTemporal = businesRuleTemporal.Replace(businessRuleVariables.Variable, field);
                }
                else
                {
                    // @IdLayoutLoad is replaced with the load id passed in by the caller.
                    if (businessRuleVariables.Variable == "@IdLayoutLoad")
                    {
                        businesRuleTemporal = businesRuleTemporal.Replace(businessRuleVariables.Variable, idLayoutLoad.ToString());
                    }
                    else
                    {
                        // Matches on both field and series. Only a single match is substituted;
                        // otherwise the placeholder is left in place.
                        IEnumerable<LayoutDetail> temp = listLayoutDetail.Where(details => details.Field == businessRuleVariables.Field && details.IdSerie == IdSerie);
                        IList<LayoutDetail> query = temp.ToList<LayoutDetail>();
                        if (query.Count == 1)
                        {
                            field = query[0].IdLayoutDetail.ToString();
                            // A foreign-key type, when present, takes priority over the column's
                            // own SQL type.
                            if (string.IsNullOrEmpty(query[0].SQLTypeFK))
                                SQLType = query[0].SQLType;
                            else
                                SQLType = query[0].SQLTypeFK;
                            // Columns are named by layout-detail id, so id 42 with type int yields
                            // cast([42] as int).
                            field = "cast([" + field + "] as " + SQLType + ")";
                            businesRuleTemporal = businesRuleTemporal.Replace(businessRuleVariables.Variable, field);
                        }
                    }
                }
            }
            return businesRuleTemporal;
        }

        public IList<string> GetUniqueKeyFields(string table)
        {
            BusinessRuleDAL businessRuleDAL = new BusinessRuleDAL();
            // Passes the table name straight to the DAL and returns its list unchanged.
            return businessRuleDAL.GetUniqueKeyFields(table);
        }
    }
}
