/*
 * Builds a fixed grammar for a subset of SELECT statements out of GRule objects and checks a whole
 * character buffer against it. When the input does not match completely it throws a
 * SupplyTrackValidationException that quotes the offending word. The rule objects are fields
 * created by their initializers, so the constructor can wire them into each other before each
 * rule's own parts are filled in, including cycles such as a value inside an operation inside a
 * value. Validate hands the reader to r_Query, the top rule, and rejects any text left after the
 * matched token. findSintaxisError cuts the reported word out of the buffer.
 */
using SupplyTrack.Exceptions;

namespace SupplyTrack.Grammar
{
    /// <summary>
    ///     Hija de GRule. Genera gramática
    /// </summary>
    public class GrammarSQL:GRule
    {
        /// <summary>
        /// The four character-class rules are the leaves of every rule below. Each is one shared
        /// instance, so r_Letter, for example, is the same object inside plain names,
        /// temporary-table names and bracketed names.
        /// </summary>
        private GRuleLetter r_Letter = new GRuleLetter();
        private GRuleDigit r_Digit = new GRuleDigit();
        private GRuleBlank r_Blank = new GRuleBlank();
        private GRuleNotQuote r_NotQuote = new GRuleNotQuote();

        /// <summary>
        /// Both are filled in the constructor with r_Blank as their only part and differ only in
        /// repetition. By the notation beside them, r_Separator needs one or more blanks and sits
        /// where two words would otherwise run together (around AND, LIKE, FROM, AS). r_Space
        /// allows none and sits around symbols such as '=', ',' and '('. Each is a single object
        /// shared by every rule that adds it.
        /// </summary>
        private GRuleRegular r_Separator = new GRuleRegular(RuleRegularType.One_More);/** rSeparator    : Blank+                                           //Separadores entre simbolos de sql*/
        private GRuleRegular r_Space = new GRuleRegular(RuleRegularType.N_Times);     /** rSpace        : Blank*                                           //Blancos opcionales entre simbolos de sql*/

        /// <summary>
        /// Every rule field is created empty here and gets its parts only in the constructor. In
        /// that wiring a GRuleList receives its parts in the order written in its notation, and a
        /// GRuleRegular receives alternatives. The RuleRegularType stands for the repetition mark:
        /// One for a single choice, One_More for '+', N_Times for '*' and One_Zero for '?'.
        /// </summary>
        private GRuleList r_DataNumber = new GRuleList();     /** rDataNumber   : Digit+(.Digit+)?                                 //Forma la grammar numerico para sql*/
        private GRuleList r_DataVarchar = new GRuleList();    /** rDataVarchar  : '(NotQuote | '')*'                               //Forma la grammar de caracteres para sql*/
        private GRuleRegular r_LiteralData = new GRuleRegular(RuleRegularType.One);   /** rLiteralData  : (rDataNumber | rDataVarchar)                     //Forma la grammar de datos literales para sql*/
        /// <summary>
        /// Two alternatives: a plain identifier such as qty2, built from list_0, or a bracketed
        /// name that may contain blanks, such as [ Unit Price], built from list_1.
        /// </summary>
        private GRuleRegular r_Name = new GRuleRegular(RuleRegularType.One);          /** rName         : (Letter(Letter | Digit)* | [rSpace Letter(Letter | Digit | Blank)*])*/
        private GRuleList r_TableTempRef = new GRuleList();   /** rTableTempRef   : #Letter(Letter | Digit)*                       //Forma la grammar de nombre de tabla temporal para sql*/
        private GRuleRegular r_TableRef = new GRuleRegular(RuleRegularType.One);      /** rTableRef     : (rName | rTableTempRef)*/
        private GRuleRegular r_ColumnRef = new GRuleRegular(RuleRegularType.One);     /** rColumnRef    : ((rTableRef '.')? rName)*/
        /// <summary>
        /// Arithmetic is split into three rules. r_OperationOp is one symbol with optional blanks,
        /// r_OperationItem is a chain of at least two values, and r_Operation adds a parenthesised
        /// form. For 'qty * price - 1' the item takes qty, ' * ' and price, then its repeated part
        /// takes ' - 1'.
        /// </summary>
        private GRuleList r_OperationOp = new GRuleList();    /** rOperationOp    : rSpace(\+|\-|\*|\/)rSpace*/
        private GRuleList r_OperationItem = new GRuleList();  /** rOperationItem  : (rValue rOperationOp rValue (rOperationOp rValue)*)*/
        private GRuleRegular r_Operation = new GRuleRegular(RuleRegularType.One);    /** rOperation    : (rOperationItem | \(rSpace rOperation rSpace\))*/

        /// <summary>
        /// Symbol operators may touch their operands, as in 'a&lt;&gt;1', but LIKE needs blanks on
        /// both sides because it is wrapped in r_Separator instead of r_Space.
        /// </summary>
        private GRuleRegular r_ComparationOp = new GRuleRegular(RuleRegularType.One);/** rComparationOp : (rSpace(=|<>|>|<|>=|<=)rSpace|rSeparator LIKE rSeparator) */
        private GRuleList r_ComparationItem = new GRuleList();/** rComparationItem: (rValue rComparationOp rValue)*/
        private GRuleRegular r_Comparation = new GRuleRegular(RuleRegularType.One);  /** rComparation  : (rComparationItem|(\(rSpace rComparation rSpace\))) */

        /// <summary>
        /// Conditions chain comparisons with AND or OR, each keyword needing blanks around it: 'a=1
        /// AND b&lt;2' is one r_ConditionItem made of two comparisons.
        /// </summary>
        private GRuleList r_ConditionOp = new GRuleList();    /** rConditionOp    : rSeparator(AND|OR)rSeparator*/
        private GRuleList r_ConditionItem = new GRuleList();  /** rConditionItem  : rComparation(rConditionOp rComparation)**/

        private GRuleRegular r_Condition = new GRuleRegular(RuleRegularType.One);    /** rCondition    : (rConditionItem | \(rSpace rCondition rSpace\))*/
        private GRuleRegular r_FunctionName = new GRuleRegular(RuleRegularType.One);  /** rFunctionName   : SUM|AVG|COUNT|MAX|MIN*/
        private GRuleList r_Function = new GRuleList();        /** rFunction       : (rFunctionName rSpace \(rSpace rValue rSpace (’,’rSpace rValue rSpace)* \) ) */

        /// <summary>
        /// r_Value is the hub of the recursion. r_OperationItem, r_ComparationItem, r_Function and
        /// r_ColumnSelect all refer to it, and through r_ValueItem it refers back to r_Operation
        /// and r_Function, so a change to r_Value reaches every expression position.
        /// </summary>
        private GRuleRegular r_ValueItem = new GRuleRegular(RuleRegularType.One);     /** rValueItem      : (rColumnRef | rLiteralData | rOperation | rFunction)*/
        private GRuleRegular r_Value = new GRuleRegular(RuleRegularType.One); /** rValue: (rValueItem | \(rSpace rValue rSpace\))*/

        /// <summary>
        /// An alias is always introduced by the AS literal, so a bare alias such as 'FROM t x' is
        /// not part of r_TableSelect or r_ColumnSelect.
        /// </summary>
        private GRuleList r_Alias = new GRuleList();          /** rAlias        : AS rSeparator rName*/
        private GRuleList r_TableSelect = new GRuleList();    /** rTableSelect  : rTableRef ( rSeparator rAlias )? */
        private GRuleList r_ColumnSelect = new GRuleList();   /** rColumnSelect : rValue ( rSeparator rAlias )?						//Campo a consultar y su alias*/
        private GRuleList r_ColumnSelectList = new GRuleList();/** rColumnSelectList : rColumnSelect (rSpace,rSpace rColumnSelect)* //Lista de campos a consultar*/

        /// <summary>
        /// TOP accepts only digits, and INTO accepts only a temporary table name starting with '#',
        /// so 'INTO Orders' does not match r_ClauseInto.
        /// </summary>
        private GRuleList r_ClauseTop = new GRuleList();      /** rClauseTop    : TOP rSeparator Digit+                            //Clausula opcional que trea solo un numero de registros*/
        private GRuleList r_ClauseInto = new GRuleList();     /** rClauseInto   : INTO rSeparator rTableTempRef                    //Clausula opcional que inserta resultado de consulta a tabla temporal o tabla*/
        private GRuleList r_ClauseJoin = new GRuleList();     /** rClauseJoin   : ((INNER | LEFT | RIGHT | FULL rSeparator OUTER) rSeparator)? JOIN rSeparator rTableSelect rSeparator ON rSeparator rCondition*/
        private GRuleList r_ClauseWhere = new GRuleList();    /** rClauseWhere    : WHERE rSeparator rCondition*/
        private GRuleList r_ClauseGroupBy = new GRuleList();  /** rClauseGroupBy  : GROUP rSeparator BY rSeparator rColumnRef(rSpace , rSpace rColumnref)*/
        private GRuleList r_ClauseHaving = new GRuleList();   /** rClauseHaving   : HAVING rSeparator rCondition*/
        /// <summary>
        /// Only one ASC or DESC may follow, and only after the whole column list: 'ORDER BY a, b
        /// DESC' fits this rule, while 'ORDER BY a DESC, b' does not.
        /// </summary>
        private GRuleList r_ClauseOrderBy = new GRuleList();  /** rClauseOrderBy  : ORDER rSeparator BY rSeparator rColumnRef ( rSpace , rSpace rColumnRef )* ( rSeparator (ASC | DESC) )? */


        /// <summary>
        /// Clause order is fixed. The statement takes an optional TOP, the columns, an optional
        /// INTO, then FROM with one table and any number of joins. WHERE, GROUP BY, HAVING and
        /// ORDER BY follow, each at most once and only in that order.
        /// </summary>
        private GRuleList r_Select = new GRuleList();         /** rSelect       : SELECT rSeparator (rClauseTop rSeparator)? rColumnSelectList rSeparator (rClauseInto rSeparator)? FROM rSeparator rTableSelect (rSeparator rClauseJoin)* (rSeparator rClauseWhere)? (rSeparator rClauseGroupBy)? (rSeparator rClauseHaving)? (rSeparator rClauseOrderBy)?*/
        /// <summary>
        /// Top rule used by Validate. By its notation a query is one or more SELECT statements or
        /// blank runs, so leading and trailing blanks are accepted.
        /// </summary>
        private GRuleRegular r_Query = new GRuleRegular(RuleRegularType.One_More);    /** rQuery        : (rSelect | rSeparator)+*/

        /// <summary>
        /// Constructor que inicializa la gramatica.
        /// </summary>
        public GrammarSQL()
            : base()
        {
            // The terminal strings are created once and shared by several rules. literal_p_open,
            // for instance, opens parenthesised operations, comparisons, conditions and values as
            // well as function argument lists.
            GRuleLiteral literal_dot = new GRuleLiteral(".");
            GRuleLiteral literal_quote = new GRuleLiteral("'");
            // Two quote characters in a row; r_DataVarchar uses it for a quote that belongs to the
            // text.
            GRuleLiteral literal_doble_quote = new GRuleLiteral("''");
            GRuleLiteral literal_sharp = new GRuleLiteral("#");
            GRuleLiteral literal_plus = new GRuleLiteral("+");
            GRuleLiteral literal_minus = new GRuleLiteral("-");
            GRuleLiteral literal_multiply = new GRuleLiteral("*");
            GRuleLiteral literal_devide = new GRuleLiteral("/");
            GRuleLiteral literal_p_open = new GRuleLiteral("(");
            GRuleLiteral literal_p_close = new GRuleLiteral(")");
            GRuleLiteral literal_equal = new GRuleLiteral("=");
            GRuleLiteral literal_notrequal = new GRuleLiteral("<>");
            GRuleLiteral literal_greater = new GRuleLiteral(">");
            GRuleLiteral literal_minor = new GRuleLiteral("<");
            GRuleLiteral literal_greaterequal = new GRuleLiteral(">=");
            GRuleLiteral literal_minorequal = new GRuleLiteral("<=");
            GRuleLiteral literal_like = new GRuleLiteral("LIKE");
            GRuleLiteral literal_and = new GRuleLiteral("AND");
            GRuleLiteral literal_or = new GRuleLiteral("OR");
            GRuleLiteral literal_sum = new GRuleLiteral("SUM");
            GRuleLiteral literal_avg = new GRuleLiteral("AVG");
            GRuleLiteral literal_count = new GRuleLiteral("COUNT");
            GRuleLiteral literal_max = new GRuleLiteral("MAX");
            GRuleLiteral literal_min = new GRuleLiteral("MIN");
            GRuleLiteral literal_comma = new GRuleLiteral(",");
            GRuleLiteral literal_as = new GRuleLiteral("AS");
            GRuleLiteral literal_top = new GRuleLiteral("TOP");
            GRuleLiteral literal_into = new GRuleLiteral("INTO");
            GRuleLiteral literal_inner = new GRuleLiteral("INNER");
            GRuleLiteral literal_left = new GRuleLiteral("LEFT");
            GRuleLiteral literal_right = new GRuleLiteral("RIGHT");
            GRuleLiteral literal_full = new GRuleLiteral("FULL");
            GRuleLiteral literal_outer = new GRuleLiteral("OUTER");
            GRuleLiteral literal_join = new GRuleLiteral("JOIN");
            GRuleLiteral literal_on = new GRuleLiteral("ON");
            GRuleLiteral literal_where = new GRuleLiteral("WHERE");
            GRuleLiteral literal_group = new GRuleLiteral("GROUP");
            GRuleLiteral literal_by = new GRuleLiteral("BY");
            GRuleLiteral literal_having = new GRuleLiteral("HAVING");
            GRuleLiteral literal_order = new GRuleLiteral("ORDER");
            GRuleLiteral literal_asc = new GRuleLiteral("ASC");
            GRuleLiteral literal_desc = new GRuleLiteral("DESC");
            GRuleLiteral literal_select = new GRuleLiteral("SELECT");
            GRuleLiteral literal_from = new GRuleLiteral("FROM");

            // r_Separator and r_Space both hold the same r_Blank object and differ only in the
            // repetition type given at their declaration.
            this.r_Separator.Add(this.r_Blank);
            this.r_Separator.name = "r_Separator";
            this.r_Space.Add(this.r_Blank);
            this.r_Space.name = "r_Space";

            // Number literal: one or more digits, then an optional group of '.' followed by one or
            // more digits. '42' and '3.75' match in full. With '3.' the optional group needs a
            // digit after the dot, so only '3' belongs to the number. '.5' has no leading digit
            // and does not match.
            GRuleRegular regular_rule_1 = new GRuleRegular(RuleRegularType.One_More);               //  (Digit+
            regular_rule_1.Add(this.r_Digit);                                                       //      Digit

            GRuleRegular regular_rule_2 = new GRuleRegular(RuleRegularType.One_Zero);               //      (
            GRuleList list_rule_1 = new GRuleList();                                                //      .Digit+)?
            GRuleRegular regular_rule_3 = new GRuleRegular(RuleRegularType.One_More);
            regular_rule_3.Add(this.r_Digit);
            list_rule_1.Add(literal_dot);
            list_rule_1.Add(regular_rule_3);
            regular_rule_2.Add(list_rule_1);
            this.r_DataNumber.Add(regular_rule_1);
            this.r_DataNumber.Add(regular_rule_2);
            this.r_DataNumber.name = "r_DataNumber";

            // String literal: a quote, then any mix of single non-quote characters and doubled
            // quotes, then a closing quote. In 'it''s' the pair '' is taken by
            // literal_doble_quote, since r_NotQuote cannot take a quote character, and the last
            // quote ends the literal.
            GRuleRegular regular_rule_4 = new GRuleRegular(RuleRegularType.N_Times);                //  (NotQuote  
            regular_rule_4.Add(this.r_NotQuote);
            regular_rule_4.Add(literal_doble_quote);                                                //      | '')*               
            this.r_DataVarchar.Add(literal_quote);                                                  //  '
            this.r_DataVarchar.Add(regular_rule_4);                                                 //  (NotQuote | '')*
            this.r_DataVarchar.Add(literal_quote);                                                  //  '
            this.r_DataVarchar.name = "r_DataVarchar";

            // Literal data is one of the two forms alone. A leading '-' is not part of
            // r_DataNumber, and an operation needs a value on its left, so '-5' on its own is
            // neither a number nor an operation.
            this.r_LiteralData.Add(this.r_DataNumber);                                              //  r_DataNumber
            this.r_LiteralData.Add(this.r_DataVarchar);                                             //  r_DataVarchar
            this.r_LiteralData.name = "r_LiteralData";

            // list_0 is the plain identifier form: a letter first, then any letters or digits, so
            // 'col1' matches and '1col' does not.
            GRuleList list_0 = new GRuleList();
            list_0.Add(this.r_Letter);
            GRuleRegular regular_rule_5 = new GRuleRegular(RuleRegularType.N_Times);
            regular_rule_5.Add(this.r_Letter);
            regular_rule_5.Add(this.r_Digit);
            list_0.Add(regular_rule_5);

            // list_1 is the bracketed form: '[', optional blanks, a letter, then letters, digits
            // or blanks, then ']'. Unlike list_0 it allows inner blanks, as in '[ Unit Price]'.
            GRuleList list_1 = new GRuleList();
            GRuleLiteral literal_rule_0 = new GRuleLiteral("[");
            GRuleRegular regular_rule_6 = new GRuleRegular(RuleRegularType.N_Times);
            regular_rule_6.Add(this.r_Letter);
            regular_rule_6.Add(this.r_Digit);
            regular_rule_6.Add(this.r_Blank);
            GRuleLiteral literal_rule_1 = new GRuleLiteral("]");
            list_1.Add(literal_rule_0);
            list_1.Add(r_Space);
            list_1.Add(r_Letter);
            list_1.Add(regular_rule_6);
            list_1.Add(literal_rule_1);

            // A name matches either the plain form or the bracketed form; list_0 is added first.
            this.r_Name.Add(list_0);
            this.r_Name.Add(list_1);
            this.r_Name.name = "r_Name";

            // Temporary table name: '#', a letter, then letters or digits, as in '#tmp1'; '#1x'
            // does not match because a digit follows the '#'.
            GRuleRegular regular_rule_tempref = new GRuleRegular(RuleRegularType.N_Times);
            regular_rule_tempref.Add(this.r_Letter);
            regular_rule_tempref.Add(this.r_Digit);

            this.r_TableTempRef.Add(literal_sharp);                                                 //  (#
            this.r_TableTempRef.Add(r_Letter);                                                      //      Letter
            this.r_TableTempRef.Add(regular_rule_tempref);                                          //      (Letter | Digit)*)
            this.r_TableTempRef.name = "r_TableTempRef";

            // A table is either a name or a temporary table. r_ColumnRef uses this rule, so
            // '#tmp1.total' is a valid column reference.
            this.r_TableRef.Add(r_Name);                                                            //  (rName 
            this.r_TableRef.Add(r_TableTempRef);                                                    //      | rTableTempRef)
            this.r_TableRef.name = "r_TableRef";

            // Qualified form: a table, '.', then a column, as in 't.qty' or '[Order Lines].qty'.
            // It becomes the first alternative of r_ColumnRef, with a bare name as the second.
            GRuleList list_rule_2 = new GRuleList();                                                //  ((rTableRef 
            list_rule_2.Add(r_TableRef);
            list_rule_2.Add(literal_dot);                                                           //         '.'
            list_rule_2.Add(r_Name);                                                                //         rName)

            this.r_ColumnRef.Add(list_rule_2);                                                      //  ((rTableRef '.')?
            this.r_ColumnRef.Add(r_Name);                                                           //      rName)
            this.r_ColumnRef.name = "r_ColumnRef";

            // The four arithmetic symbols as single-choice alternatives. r_OperationOp surrounds
            // the chosen symbol with optional blanks, so 'a+b' and 'a + b' both fit.
            GRuleRegular regular_rule_7 = new GRuleRegular(RuleRegularType.One);                      //  (\+
            regular_rule_7.Add(literal_plus);
            regular_rule_7.Add(literal_minus);                                                      //      | \-
            regular_rule_7.Add(literal_multiply);                                                   //      | \*
            regular_rule_7.Add(literal_devide);                                                     //      | \/)
            this.r_OperationOp.Add(this.r_Space);                                                   //  rSpace
            this.r_OperationOp.Add(regular_rule_7);                                                 //  (\+ | \- | \* | \/)
            this.r_OperationOp.Add(this.r_Space);                                                   //  rSpace
            this.r_OperationOp.name = "r_OperationOp";

            // regular_rule_8 and r_OperationItem add r_Value while it still has no parts. This
            // works because the field object already exists and is filled at the end of the value
            // section, and every rule holding it then sees those parts.
            GRuleRegular regular_rule_8 = new GRuleRegular(RuleRegularType.N_Times);                //  (rOperationOp rValue)*
            GRuleList list_rule_3 = new GRuleList();
            list_rule_3.Add(this.r_OperationOp);                                                    //  (rOperationOp rValue)
            list_rule_3.Add(this.r_Value);
            regular_rule_8.Add(list_rule_3);

            // The first part is r_Value, which can lead back to r_Operation through r_ValueItem,
            // so this rule refers to itself through its first element.
            this.r_OperationItem.Add(this.r_Value);                                                //  rValue  
            this.r_OperationItem.Add(this.r_OperationOp);                                          //  rOperationOp
            this.r_OperationItem.Add(this.r_Value);                                                //  rValue      
            this.r_OperationItem.Add(regular_rule_8);
            this.r_OperationItem.name = "r_OperationItem";

            // Parenthesised operation, e.g. '( a + b )'. The r_Operation added here is the field
            // being defined, added before its own alternatives.
            GRuleList list_rule_4 = new GRuleList();                                                //  (\(rSpace rOperation rSpace\)
            list_rule_4.Add(literal_p_open);                                                        //      '(' 
            list_rule_4.Add(this.r_Space);                                                          //      rSpace
            list_rule_4.Add(this.r_Operation);                                                      //      rOperation
            list_rule_4.Add(this.r_Space);                                                          //      rSpace
            list_rule_4.Add(literal_p_close);                                                       //      ')'

            this.r_Operation.Add(this.r_OperationItem);                                             //  (rOperationItem
            this.r_Operation.Add(list_rule_4);                                                      //      | '('rSpace rOperation rSpace')')
            this.r_Operation.name = "r_Operation";

            // Symbol comparison: optional blanks, one of six operators, then optional blanks.
            GRuleList list_rule_5 = new GRuleList();                                                //  (rSpace
            GRuleRegular regular_rule_9 = new GRuleRegular(RuleRegularType.One);                      //      (
            regular_rule_9.Add(literal_equal);                                                      //      =
            regular_rule_9.Add(literal_notrequal);                                                  //      | <>
            regular_rule_9.Add(literal_greater);                                                    //      | >
            regular_rule_9.Add(literal_minor);                                                      //      | <
            regular_rule_9.Add(literal_greaterequal);                                               //      | >=
            regular_rule_9.Add(literal_minorequal);                                                 //      | <=)
            list_rule_5.Add(this.r_Space);                                                          //  rSpace
            list_rule_5.Add(regular_rule_9);                                                        //  (= | <> | > | < | >= | <=)
            list_rule_5.Add(this.r_Space);                                                          //  rSpace)

            // LIKE form: at least one blank on each side, as in "name LIKE 'A%'".
            GRuleList list_rule_6 = new GRuleList();                                                //  (rSeparator LIKE rSeparator)
            list_rule_6.Add(this.r_Separator);                                                      //  rSeparator
            list_rule_6.Add(literal_like);                                                          //  LIKE
            list_rule_6.Add(this.r_Separator);                                                      //  rSeparator

            this.r_ComparationOp.Add(list_rule_5);                                                  //  (rSpace(=|<>|>|<|>=|<=)rSpace
            this.r_ComparationOp.Add(list_rule_6);                                                  //      | rSeparator LIKE rSeparator)
            this.r_ComparationOp.name = "r_ComparationOp";

            // A comparison is exactly one operator between two values, e.g. 'qty * price > 100'.
            // Chaining further comparisons is left to r_ConditionItem.
            this.r_ComparationItem.Add(this.r_Value);                                               //  (rValue 
            this.r_ComparationItem.Add(this.r_ComparationOp);                                       //      rComparationOp
            this.r_ComparationItem.Add(this.r_Value);                                               //      rValue)
            this.r_ComparationItem.name = "r_ComparationItem";

            // Parenthesised comparison, e.g. '( a = 1 )'. r_Value and r_Condition have the same
            // parenthesised shape, and all three start with literal_p_open, so an opening '(' can
            // belong to a value, a comparison or a condition.
            GRuleList list_rule_7 = new GRuleList();                                                //  (\(rSpace rComparation rSpace\)
            list_rule_7.Add(literal_p_open);                                                        //      '(' 
            list_rule_7.Add(this.r_Space);                                                          //      rSpace
            list_rule_7.Add(this.r_Comparation);                                                    //      rComparation
            list_rule_7.Add(this.r_Space);                                                          //      rSpace
            list_rule_7.Add(literal_p_close);                                                       //      ')'

            this.r_Comparation.Add(this.r_ComparationItem);                                         //  (rComparationItem 
            this.r_Comparation.Add(list_rule_7);                                                    //      | '('rSpace rComparation rSpace')')
            this.r_Comparation.name = "r_Comparation";

            // AND and OR are the only joining words, and r_Separator requires blanks on both sides
            // of each: 'a=1 AND b=2' fits, while 'a=1AND b=2' does not.
            GRuleRegular regular_rule_10 = new GRuleRegular(RuleRegularType.One);                     //  (AND
            regular_rule_10.Add(literal_and);
            regular_rule_10.Add(literal_or);                                                        //      | OR)

            this.r_ConditionOp.Add(this.r_Separator);                                               //  rSeparator
            this.r_ConditionOp.Add(regular_rule_10);                                                //  (AND | OR)
            this.r_ConditionOp.Add(this.r_Separator);                                               //  rSeparator
            this.r_ConditionOp.name = "r_ConditionOp";                                              

            // Zero or more further comparisons, each preceded by its AND or OR, so a single
            // comparison is also a valid condition item.
            GRuleRegular regular_rule_11 = new GRuleRegular(RuleRegularType.N_Times);               //  (rConditionOp
            GRuleList list_rule_8 = new GRuleList();                                                //      rComparation
            list_rule_8.Add(this.r_ConditionOp);                                                    //  )*
            list_rule_8.Add(this.r_Comparation);
            regular_rule_11.Add(list_rule_8);

            this.r_ConditionItem.Add(this.r_Comparation);                                           //  rComparation
            this.r_ConditionItem.Add(regular_rule_11);                                              //  (rConditionOp rComparation)*
            this.r_ConditionItem.name = "r_ConditionItem";

            // Parenthesised condition, e.g. '( a=1 OR b=2 )', letting a whole AND/OR chain be
            // grouped and nested.
            GRuleList list_rule_9 = new GRuleList();                                                //  (\(rSpace rCondition rSpace\)
            list_rule_9.Add(literal_p_open);                                                        //      '(' 
            list_rule_9.Add(this.r_Space);                                                          //      rSpace
            list_rule_9.Add(this.r_Condition);                                                      //      rCondition
            list_rule_9.Add(this.r_Space);                                                          //      rSpace
            list_rule_9.Add(literal_p_close);                                                       //      ')'


            this.r_Condition.Add(this.r_ConditionItem);                                             //  (rConditionItem 
            this.r_Condition.Add(list_rule_9);                                                      //      | '('rSpace rCondition rSpace')')
            this.r_Condition.name = "r_Condition";

            // The function names are the five literals SUM, AVG, COUNT, MAX and MIN, written here
            // in upper case.
            this.r_FunctionName.Add(literal_sum);                                                   //  (SUM
            this.r_FunctionName.Add(literal_avg);                                                   //      | AVG
            this.r_FunctionName.Add(literal_count);                                                 //      | COUNT
            this.r_FunctionName.Add(literal_max);                                                   //      | MAX
            this.r_FunctionName.Add(literal_min);                                                   //      | MIN)
            this.r_FunctionName.name = "r_FunctionName";

            // Each extra argument is a comma, optional blanks, a value and optional blanks. Blanks
            // before the comma come from the rSpace that follows the previous argument. In 'SUM(a,
            // b)', a is the first value and ', b' comes from this repeat.
            GRuleRegular regular_rule_13 = new GRuleRegular(RuleRegularType.N_Times);               //  (',' rSpace rValue rSpace)*
            GRuleList list_rule_10 = new GRuleList();                                               
            list_rule_10.Add(literal_comma);                                                        
            list_rule_10.Add(this.r_Space);                                                
            list_rule_10.Add(this.r_Value);                                                
            list_rule_10.Add(this.r_Space);
            regular_rule_13.Add(list_rule_10);

            // Full call: the name, optional blanks, '(', a first argument, any extra arguments,
            // then ')'. At least one argument is required, so 'COUNT()' does not match.
            this.r_Function.Add(this.r_FunctionName);                                               //  rFunctionName
            this.r_Function.Add(this.r_Space);                                                      //  rSpace
            this.r_Function.Add(literal_p_open);                                                    //  '(' 
            this.r_Function.Add(this.r_Space);                                                      //  rSpace
            this.r_Function.Add(this.r_Value);                                                      //  rValue
            this.r_Function.Add(this.r_Space);                                                      //  rSpace
            this.r_Function.Add(regular_rule_13);                                                   //  (',' rSpace rValue rSpace)*
            this.r_Function.Add(literal_p_close);                                                   //  ')'
            this.r_Function.name = "r_Function";

            // Any of the four value kinds can appear wherever r_Value is used: a column, a
            // literal, arithmetic or an aggregate call.
            this.r_ValueItem.Add(this.r_ColumnRef);                                                 //  (rColumnRef
            this.r_ValueItem.Add(this.r_LiteralData);                                               //      | rLiteralData 
            this.r_ValueItem.Add(this.r_Operation);                                                 //      | rOperation 
            this.r_ValueItem.Add(this.r_Function);                                                  //      | rFunction)
            this.r_ValueItem.name = "r_ValueItem";

            // Parenthesised value, e.g. '( qty )', giving r_Value its recursive second
            // alternative. Here r_Value finally gets its parts, after every rule above has already
            // added it.
            GRuleList list_rule_11 = new GRuleList();                                               //  (\(rSpace rValue rSpace\)
            list_rule_11.Add(literal_p_open);                                                        //      '(' 
            list_rule_11.Add(this.r_Space);                                                          //      rSpace
            list_rule_11.Add(this.r_Value);                                                      //      rValue
            list_rule_11.Add(this.r_Space);                                                          //      rSpace
            list_rule_11.Add(literal_p_close);                                                       //      ')'

            this.r_Value.Add(this.r_ValueItem);                                                     //  (rValueItem
            this.r_Value.Add(list_rule_11);                                                         //      | '('rSpace rValue rSpace')')
            this.r_Value.name = "r_Value";

            // AS, at least one blank, then a name, so 'AS total' and 'AS [Grand Total]' both fit.
            this.r_Alias.Add(literal_as);                                                           //  AS  
            this.r_Alias.Add(this.r_Separator);                                                     //  rSeparator
            this.r_Alias.Add(this.r_Name);                                                          //  rName
            this.r_Alias.name = "r_Alias";



            // regular_rule_15 and regular_rule_16 have the same shape but are separate objects,
            // one for tables and one for columns. The blank before AS sits inside the optional
            // group, so no blank is consumed here when there is no alias.
            GRuleRegular regular_rule_15 = new GRuleRegular(RuleRegularType.One_Zero);              //  (rSeparator rAlias)?
            GRuleList list_rule_12 = new GRuleList();
            list_rule_12.Add(this.r_Separator);
            list_rule_12.Add(this.r_Alias);
            regular_rule_15.Add(list_rule_12);

            this.r_TableSelect.Add(this.r_TableRef);                                                //    rTableRef 
            this.r_TableSelect.Add(regular_rule_15);                                                //    (rSeparator rAlias)?                                                                                 
            this.r_TableSelect.name = "r_TableSelect";

            GRuleRegular regular_rule_16 = new GRuleRegular(RuleRegularType.One_Zero);             //  (rSeparator rAlias)?
            GRuleList list_rule_14 = new GRuleList();
            list_rule_14.Add(this.r_Separator);
            list_rule_14.Add(this.r_Alias);
            regular_rule_16.Add(list_rule_14);

            this.r_ColumnSelect.Add(this.r_Value);                                                  //  rValue 
            this.r_ColumnSelect.Add(regular_rule_16);                                               //  (rSeparator rAlias)?                    
            this.r_ColumnSelect.name = "r_ColumnSelect";

            // Further columns: optional blanks, a comma, optional blanks, then a column, so 'a,b'
            // and 'a , b AS x' both fit.
            GRuleRegular regular_rule_17 = new GRuleRegular(RuleRegularType.N_Times);               //  (rSpace',' rSpace rColumnSelect)*
            GRuleList list_rule_16 = new GRuleList();                                              
            list_rule_16.Add(this.r_Space);
            list_rule_16.Add(literal_comma);
            list_rule_16.Add(this.r_Space);
            list_rule_16.Add(this.r_ColumnSelect);
            regular_rule_17.Add(list_rule_16);

            this.r_ColumnSelectList.Add(r_ColumnSelect);                                            //  rColumnSelect
            this.r_ColumnSelectList.Add(regular_rule_17);                                           //  (rSpace',' rSpace rColumnSelect)*
            this.r_ColumnSelectList.name = "r_ColumnSelectList";
                                                                             
            // The TOP count is one or more digits only, as in 'TOP 10'; an expression is not
            // accepted.
            GRuleRegular regular_rule_18 = new GRuleRegular(RuleRegularType.One_More);              //  Digit+
            regular_rule_18.Add(this.r_Digit);

            this.r_ClauseTop.Add(literal_top);                                                      //  TOP 
            this.r_ClauseTop.Add(this.r_Separator);                                                 //  rSeparator
            this.r_ClauseTop.Add(regular_rule_18);                                                  //  (Digit+)
            this.r_ClauseTop.name = "r_ClauseTop";
                                                                                                   
            // INTO takes r_TableTempRef, so the target must start with '#'.
            this.r_ClauseInto.Add(literal_into);                                                    //  INTO
            this.r_ClauseInto.Add(this.r_Separator);                                                //  rSeparator
            this.r_ClauseInto.Add(this.r_TableTempRef);                                             //  rTableTempRef 
            this.r_ClauseInto.name = "r_ClauseInto";

            // list_r_17 is added to regular_rule_join before its own parts are added; the order is
            // harmless because both hold the same object. The choice is INNER, LEFT, RIGHT, or
            // FULL and OUTER with blanks between them. The whole prefix and its trailing blank are
            // optional, so 'JOIN', 'LEFT JOIN' and 'FULL OUTER JOIN' all fit.
            GRuleList list_r_17 = new GRuleList();

            GRuleRegular regular_rule_join = new GRuleRegular(RuleRegularType.One_Zero);
            GRuleRegular regular_rule_join3 = new GRuleRegular(RuleRegularType.One);
            GRuleList list_r_join = new GRuleList();
            list_r_join.Add(literal_full);
            list_r_join.Add(this.r_Separator);
            list_r_join.Add(literal_outer);
            regular_rule_join3.Add(literal_inner);
            regular_rule_join3.Add(literal_left);
            regular_rule_join3.Add(literal_right);
            regular_rule_join3.Add(list_r_join);
            regular_rule_join.Add(list_r_17);
            list_r_17.Add(regular_rule_join3);
            list_r_17.Add(this.r_Separator);

            // Join clause: an optional kind, JOIN, a table with an optional alias, ON, then a
            // condition, with each word split by blanks. For example: 'INNER JOIN items AS i ON
            // i.id = o.id'.
            this.r_ClauseJoin.Add(regular_rule_join);                                                 //  ((INNER | LEFT | RIGHT | FULL rSeparator OUTER) rSeparator)?
            this.r_ClauseJoin.Add(literal_join);                                                      //  JOIN
            this.r_ClauseJoin.Add(this.r_Separator);                                                  //  rSeparator
            this.r_ClauseJoin.Add(this.r_TableSelect);                                                //  rTableSelect
            this.r_ClauseJoin.Add(this.r_Separator);                                                  //  rSeparator
            this.r_ClauseJoin.Add(literal_on);                                                        //  ON 
            this.r_ClauseJoin.Add(this.r_Separator);                                                  //  rSeparator
            this.r_ClauseJoin.Add(this.r_Condition);                                                  //  rCondition
            this.r_ClauseJoin.name = "r_ClauseJoin";

            // WHERE, at least one blank, then a full condition with AND/OR chains and parentheses.
            this.r_ClauseWhere.Add(literal_where);                                                  //  WHERE 
            this.r_ClauseWhere.Add(this.r_Separator);                                               //  rSeparator
            this.r_ClauseWhere.Add(this.r_Condition);                                               //  rCondition
            this.r_ClauseWhere.name = "r_ClauseWhere";

      		// GROUP BY takes only column references, not expressions: 'GROUP BY t.a, b' fits,
      		// while 'GROUP BY SUM(a)' does not.
      		GRuleRegular regular_rule_19 = new GRuleRegular(RuleRegularType.N_Times);               //  (rSpace',' rSpace rColumnRef)*
            GRuleList list_rule_18 = new GRuleList();                                              
            list_rule_18.Add(this.r_Space);
            list_rule_18.Add(literal_comma);
            list_rule_18.Add(this.r_Space);
            list_rule_18.Add(this.r_ColumnRef);
            regular_rule_19.Add(list_rule_18);

            this.r_ClauseGroupBy.Add(literal_group);                                                //  GROUP
            this.r_ClauseGroupBy.Add(this.r_Separator);                                             //  rSeparator
            this.r_ClauseGroupBy.Add(literal_by);                                                   //  BY
            this.r_ClauseGroupBy.Add(this.r_Separator);                                             //  rSeparator
            this.r_ClauseGroupBy.Add(this.r_ColumnRef);                                             //  rColumnRef
            this.r_ClauseGroupBy.Add(regular_rule_19);                                               //  (rSpace',' rSpace rColumnRef)*
            this.r_ClauseGroupBy.name = "r_ClauseGroupBy";

            // HAVING reuses r_Condition, so it accepts the same comparisons, including aggregates
            // reached through r_Value, as in 'HAVING COUNT(id) > 1'.
            this.r_ClauseHaving.Add(literal_having);                                                //  HAVING
            this.r_ClauseHaving.Add(this.r_Separator);                                              //  rSeparator
            this.r_ClauseHaving.Add(this.r_Condition);                                              //  rCondition
            this.r_ClauseHaving.name = "r_ClauseHaving";

            // ORDER BY pieces: regular_rule_20 repeats the extra columns, and regular_rule_21 is
            // the single optional direction placed after the whole list.
            GRuleRegular regular_rule_20 = new GRuleRegular(RuleRegularType.N_Times);               //  (rSpace',' rSpace rColumnRef)*
            GRuleList list_rule_21 = new GRuleList();

            GRuleRegular regular_rule_21 = new GRuleRegular(RuleRegularType.One_Zero);              //  (rSeparator ASC|DESC)?
            GRuleList list_rule_22 = new GRuleList();

            GRuleRegular regular_rule_22 = new GRuleRegular(RuleRegularType.One);                      // (ASC|DESC)
            regular_rule_22.Add(literal_asc);
            regular_rule_22.Add(literal_desc);
            list_rule_22.Add(this.r_Separator);
            list_rule_22.Add(regular_rule_22);
            regular_rule_21.Add(list_rule_22);




            list_rule_21.Add(this.r_Space);
            list_rule_21.Add(literal_comma);
            list_rule_21.Add(this.r_Space);
            list_rule_21.Add(this.r_ColumnRef);
            regular_rule_20.Add(list_rule_21);

            this.r_ClauseOrderBy.Add(literal_order);                                               //  ORDER
            this.r_ClauseOrderBy.Add(this.r_Separator);                                             //  rSeparator
            this.r_ClauseOrderBy.Add(literal_by);                                                   //  BY
            this.r_ClauseOrderBy.Add(this.r_Separator);                                             //  rSeparator
            this.r_ClauseOrderBy.Add(this.r_ColumnRef);                                             //  rColumnRef
            this.r_ClauseOrderBy.Add(regular_rule_20);                                              //  (rSpace',' rSpace rColumnRef)*
            this.r_ClauseOrderBy.Add(regular_rule_21);                                              //  (rSeparator ASC|DESC)?
            this.r_ClauseOrderBy.name = "r_ClauseOrderBy";

            // Each optional clause keeps its blank inside its own optional group. TOP and INTO
            // carry a trailing blank, while joins, WHERE, GROUP BY, HAVING and ORDER BY carry a
            // leading blank. So 'SELECT a FROM t' needs no extra blanks when every optional clause
            // is absent.
            GRuleRegular regular_rule_1_0 = new GRuleRegular(RuleRegularType.One_Zero);             // (rClauseTop rSeparator)?
            GRuleList list_1_0 = new GRuleList();
            list_1_0.Add(this.r_ClauseTop);
            list_1_0.Add(this.r_Separator);
            regular_rule_1_0.Add(list_1_0);

            GRuleRegular regular_rule_2_0 = new GRuleRegular(RuleRegularType.One_Zero);             // (rClauseInto rSeparator)?
            GRuleList list_2_0 = new GRuleList();
            list_2_0.Add(this.r_ClauseInto);
            list_2_0.Add(this.r_Separator);
            regular_rule_2_0.Add(list_2_0);

            // Zero or more joins, each preceded by at least one blank.
            GRuleRegular regular_rule_joinAux = new GRuleRegular(RuleRegularType.N_Times);
            GRuleList list_joinAux = new GRuleList();
            list_joinAux.Add(this.r_Separator);
            list_joinAux.Add(this.r_ClauseJoin);
            regular_rule_joinAux.Add(list_joinAux);

            GRuleRegular regular_rule_3_0 = new GRuleRegular(RuleRegularType.One_Zero);
            GRuleList list_3_0 = new GRuleList();
            list_3_0.Add(this.r_Separator);
            list_3_0.Add(this.r_ClauseWhere);
            regular_rule_3_0.Add(list_3_0);

            GRuleRegular regular_rule_4_0 = new GRuleRegular(RuleRegularType.One_Zero);
            GRuleList list_4_0 = new GRuleList();
            list_4_0.Add(this.r_Separator);
            list_4_0.Add(this.r_ClauseGroupBy);
            regular_rule_4_0.Add(list_4_0);

            GRuleRegular regular_rule_5_0 = new GRuleRegular(RuleRegularType.One_Zero);             // ( rSeparator rClauseHaving)?
            GRuleList list_5_0 = new GRuleList();                                                   
            list_5_0.Add(this.r_Separator);              
            list_5_0.Add(this.r_ClauseHaving);
            regular_rule_5_0.Add(list_5_0);

            GRuleRegular regular_rule_6_0 = new GRuleRegular(RuleRegularType.One_Zero);             // ( rSeparator rClauseOrderBy)?
            GRuleList list_6_0 = new GRuleList();                                                   
            list_6_0.Add(this.r_Separator);              
            list_6_0.Add(this.r_ClauseOrderBy);
            regular_rule_6_0.Add(list_6_0);

            // Statement skeleton: literals and required blanks appear directly, and optional
            // clauses come through the wrappers above. In 'SELECT TOP 5 a FROM t WHERE a > 1',
            // regular_rule_1_0 takes 'TOP 5 ' and regular_rule_3_0 takes ' WHERE a > 1'.
            this.r_Select.Add(literal_select);                                                      //  SELECT
            this.r_Select.Add(this.r_Separator);                                                    //  rSeparator
            this.r_Select.Add(regular_rule_1_0);                                                    //  (rClauseTop rSeparator)?
            this.r_Select.Add(this.r_ColumnSelectList);                                             //  rColumnSelectList
            this.r_Select.Add(this.r_Separator);                                                    //  rSeparator
            this.r_Select.Add(regular_rule_2_0);                                                    //  (rClauseInto rSeparator)?
            this.r_Select.Add(literal_from);                                                        //  FROM
            this.r_Select.Add(this.r_Separator);                                                    //  rSeparator
            this.r_Select.Add(this.r_TableSelect);                                                  //  rTableSelect
            this.r_Select.Add(regular_rule_joinAux);                                                //  (rSeparator rClauseJoin)*
            this.r_Select.Add(regular_rule_3_0);                                                    //  ( rSeparator rClauseWhere)?
            this.r_Select.Add(regular_rule_4_0);                                                    //  ( rSeparator rClauseGroupBy)?
            this.r_Select.Add(regular_rule_5_0);                                                    //  ( rSeparator rClauseHaving)?
            this.r_Select.Add(regular_rule_6_0);                                                    //  ( rSeparator rClauseOrderBy)?
            this.r_Select.name = "r_Select";

            // One or more of a SELECT statement or a blank run, so ' SELECT a FROM t ' passes, and
            // two statements may follow each other when separated by blanks.
            this.r_Query.Add(this.r_Select);
            this.r_Query.Add(this.r_Separator);
            this.r_Query.name = "r_Query";
        }

        /// <summary>
        /// Valida la cadena al usar la gramatica que se creó.
        /// </summary>
        /// <param name="reader">Cadena en caracteres para leer</param>
        /// <param name="start">Posición inicio para comparar el gramatica</param>
        /// <param name="loopCount">Cantidad de veces que se ha ejecutado el ciclo para realizar la comparación.</param>
        /// <param name="endPos">posición final de la comparación de gramatica.</param>
        /// <returns>Token que se leyó.</returns>
        public override Token Validate(CharReader reader, int start, int loopCount, ref int endPos)
        {
            // r_Query does the matching and updates endPos through the ref parameter. That
            // position, not the token end, is used to locate the error text.
            Token token = this.r_Query.Validate(reader, start, loopCount, ref endPos);
            if (token != null)
            {
                // token.end is treated as the last matched index, so pos is one past the match.
                // For 'SELECT a FROM t' (length 15, indices 0 to 14) a full match ends at 14, and
                // pos 15 is outside the reader. With 'SELECT a FROM t;', pos 15 is the ';' and the
                // call fails.
                int pos = token.end + 1;
                if (reader.IsInside(pos))
                {
                    // A partial match is still an error; only input matched up to its last
                    // character is returned.
                    throw new SupplyTrackValidationException(this.findSintaxisError(endPos, reader));
                }
                return token;
            }
            else
            {
                // No match at all; the report is taken from wherever r_Query left endPos.
                throw new SupplyTrackValidationException(this.findSintaxisError(endPos, reader));
            }
        }


        /// <summary>
        /// Función que busca el error en la gramática al regresar el token incorrecto.
        /// </summary>
        /// <param name="position">Posición donde inicia la búsqueda del error</param>
        /// <param name="reader">Cadena en caracteres para leer</param>
        /// <returns>Texto entre comillas con la palabra incorrecta</returns>
        private string findSintaxisError(int position, CharReader reader)
        {
            // Copies characters from position up to, but not including, the first ' ' or the end
            // of the text. Only the plain space stops the walk, so tabs and line breaks are copied
            // into the report.
            bool found = false;
            int pos = position;
            int max = reader.Length();
            string report = string.Empty;
            char c;
            // Example: with position at the 'W' of 'WHER a = 1', the loop copies W, H, E and R,
            // stops at the space, and the result is " 'WHER'". If position is already at a space
            // or beyond the text, the result is " ''".
            while (pos < max && !found)
            {
                if (reader.IsInside(pos))
                {
                    c = reader.CharAt(pos);
                    if (c == ' ')
                        found = true;
                    else report += c;
                }
                pos++;
            }
            // The message starts with a space and wraps the word in single quotes; it is passed
            // as-is to the exception constructor.
            string msg = " '" + report + "'";
            return msg;
        }
    }
}
