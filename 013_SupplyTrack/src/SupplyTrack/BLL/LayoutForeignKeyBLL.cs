/*
 * Resolves a layout's foreign-key value by filling a stored SQL template with values from the row
 * being loaded. Select loads the foreign-key definitions and attaches each one's variable list.
 * GetIdForeignKey takes the single matching definition, substitutes the company id for @Company
 * and the row's field values for the other variables, then asks the DAL to run the resulting SQL.
 * Text values are quoted with their single quotes doubled, and non-text values must parse as
 * numbers. Any failure yields an empty string instead of an exception.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SupplyTrack.BLL
{
    public class LayoutForeignKeyBLL : GenericBLL<LayoutForeignKey, LayoutForeignKeyDAL, Int32, LayoutForeignKeyFinder>
    {
        #region Constructor
        public LayoutForeignKeyBLL(LoginInfo li) : base(li)
        {
        }
        #endregion

        /// <summary>
        /// Runs one extra query per definition to load its variables, so N definitions cost N+1
        /// data calls. The same finder object is reused, with only its id changed on each pass.
        /// </summary>
        public override IList<LayoutForeignKey> Select(LayoutForeignKeyFinder param)
        {
            LayoutForeignKeyDAL oLayoutFDAL = new LayoutForeignKeyDAL();
            LayoutForeignKeyVariablesDAL oLayoutFVDAL = new LayoutForeignKeyVariablesDAL();
            LayoutForeignKeyVariablesFinder oLayoutFVFSearch = new LayoutForeignKeyVariablesFinder();
            IList<LayoutForeignKey> listaLayoutFK = oLayoutFDAL.SelectLayoutForeignKey(param);
            foreach (LayoutForeignKey item in listaLayoutFK)
            {
                oLayoutFVFSearch.IdLayoutForeignKey = item.IdLayoutForeignKey;
                item.LayoutForeignKeyVariables = oLayoutFVDAL.SelectForeignKeyVariables(oLayoutFVFSearch);
            }
            return listaLayoutFK;
        }

        public string GetIdForeignKey(int IdLayoutForeignKey, IList<LayoutDetailValue> listValues)
        {
            string result = string.Empty;
            try
            {
                // A new BLL built from the same login info does the lookup, so the overridden
                // Select with its variable loading applies.
                LayoutForeignKeyBLL oLayoutFBLL = new LayoutForeignKeyBLL(li);
                LayoutForeignKeyFinder oFSearch = new LayoutForeignKeyFinder();
                oFSearch.IdLayoutForeignKey = IdLayoutForeignKey;
                IList<LayoutForeignKey> listLayoutFK = oLayoutFBLL.Select(oFSearch);
                // If the id matches zero or several definitions, no query is run and the result
                // stays empty.
                if (listLayoutFK.Count == 1)
                {
                    string SQLForeignKey = listLayoutFK[0].SQLForeignKey;
                    string _replaceWith = string.Empty;
                    foreach (LayoutForeignKeyVariables FKVariables in listLayoutFK[0].LayoutForeignKeyVariables)
                    {
                        if (FKVariables.Variable == "@Company")
                        {
                            _replaceWith = li.IdCompany.ToString();
                            SQLForeignKey = SQLForeignKey.Replace(FKVariables.Variable, _replaceWith);
                        }
                        else
                        {
                            var detailsForLayout = from details in listValues
                                                   where details.Field == FKVariables.Field
                                                   select details;

                            IList<LayoutDetailValue> listDetails = detailsForLayout.ToList();
                            // A variable whose field is missing from the row, appears more than
                            // once, or has a null value is left unreplaced in the SQL rather than
                            // reported.
                            if (listDetails.Count == 1)
                            {
                                _replaceWith = listDetails[0].Value;
                                if (_replaceWith != null)
                                {
                                    if (_replaceWith.Contains("'"))
                                        _replaceWith = _replaceWith.Replace("'", "''");
                                    // The SQL type decides the quoting. For a char or varchar
                                    // field, O'Brien becomes 'O''Brien'. For any other type the
                                    // value must parse as an invariant-culture number: 12.5
                                    // passes, but 12,5 or abc makes the method return empty
                                    // without querying.
                                    if (listDetails[0].SQLType.Contains("char"))
                                        _replaceWith = "'" + _replaceWith + "'";
                                    else if (!IsNumericLiteral(_replaceWith))
                                        return string.Empty;
                                    SQLForeignKey = SQLForeignKey.Replace(FKVariables.Variable, _replaceWith);
                                }
                            }
                        }
                    }

                    LayoutForeignKeyDAL oLayoutFKDAL = new LayoutForeignKeyDAL();
                    result = oLayoutFKDAL.GetForeignKeyValue(SQLForeignKey);
                }

            }
            catch
            {
                return string.Empty;
            }

            return result;
        }

        private static bool IsNumericLiteral(string value)
        {
            decimal parsed;
            return decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed);
        }

    }
}
