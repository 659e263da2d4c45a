/*
 * Holds four nullable values, each null until set, so a caller can supply any mix of company,
 * validation type, rule item and rule validation ids.
 */
namespace SupplyTrack.Objects
{
    public class RuleValidationFinder
    {
        private int? _idCompany;
        private RuleValidationType? _validationType;
        private int? _idRuleItem;
        private int? _idRuleValidation;

        public int? IdCompany { get => _idCompany; set => _idCompany = value; }
        public RuleValidationType? ValidationType { get => _validationType; set => _validationType = value; }
        public int? IdRuleItem { get => _idRuleItem; set => _idRuleItem = value; }
        public int? IdRuleValidation { get => _idRuleValidation; set => _idRuleValidation = value; }
    }
}
