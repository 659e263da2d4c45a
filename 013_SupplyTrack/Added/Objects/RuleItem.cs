// Written for the build: no first-commit file holds RuleItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RuleItem
    {
        public string ConstraintCode { get; set; }
        public int IdAttachmentType { get; set; } = -1;
        public int? IdHeadIdentifier { get; set; }
        public int? IdImportExportFormCode { get; set; }
        public int? IdItemIdentifier { get; set; }
        public int? IdOperationType { get; set; }
        public int? IdParentItem { get; set; }
        public int IdRuleItem { get; set; } = -1;
        public int? IdTransportType { get; set; }
        /// <summary>
        /// Evaluates this item of a rule tree (as RuleValidationBLL.LoadItemXml stores it) against the input: AND/OR of
        /// the sub-items; CASE takes the THEN after the first WHEN that holds, else its ELSE; WHEN/THEN/ELSE hold when
        /// all their sub-items do; TRUE/FALSE; EQUALS (the input's values are all the item's value), CONTAINS (the input
        /// has it) and their negations NOT_EQUAL/NOT_CONTAINS, over each parameter the item sets.
        /// </summary>
        public bool Validate(SupplyTrack.Objects.RuleInput input, SupplyTrack.Objects.RuleOutput output)
        {
            switch (ConstraintCode)
            {
                case "TRUE": return true;
                case "FALSE": return false;
                case "EQUALS": return Compare(input, true);
                case "NOT_EQUAL": return !Compare(input, true);
                case "CONTAINS": return Compare(input, false);
                case "NOT_CONTAINS": return !Compare(input, false);
            }
            List<RuleItem> items = new List<RuleItem>(SubItems ?? new SupplyTrack.DAL.RuleValidationDAL().SelectRuleSubItems(IdRuleItem));
            items.Sort((a, b) => a.IdRuleItem.CompareTo(b.IdRuleItem));
            switch (ConstraintCode)
            {
                case "OR":
                    return items.Exists(i => i.Validate(input, output));
                case "CASE":
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (items[i].ConstraintCode == "WHEN" && items[i].Validate(input, output))
                            return i + 1 < items.Count && items[i + 1].Validate(input, output);
                        if (items[i].ConstraintCode == "ELSE")
                            return items[i].Validate(input, output);
                    }
                    return false;
                default: // AND, WHEN, THEN, ELSE
                    return items.TrueForAll(i => i.Validate(input, output));
            }
        }

        /// <summary>The sub-items; read from the database (RuleValidationDAL.SelectRuleSubItems) when not set.</summary>
        public IList<RuleItem> SubItems { get; set; }

        private bool Compare(RuleInput input, bool equals)
        {
            return Holds(input.IdAttachmentTypes, IdAttachmentType > 0 ? IdAttachmentType : (int?)null, equals)
                && Holds(input.IdImportExportFormCodes, IdImportExportFormCode, equals)
                && Holds(input.IdOperationTypes, IdOperationType, equals)
                && Holds(input.IdTransportTypes, IdTransportType, equals)
                && Holds(input.IdHeadIdentifiers, IdHeadIdentifier, equals)
                && Holds(input.IdItemIdentifiers, IdItemIdentifier, equals);
        }

        private static bool Holds(IList<int> values, int? expected, bool equals)
        {
            if (!expected.HasValue)
                return true;
            if (values == null || values.Count == 0)
                return false;
            if (!equals)
                return values.Contains(expected.Value);
            foreach (int value in values)
                if (value != expected.Value) return false;
            return true;
        }
    }
}
