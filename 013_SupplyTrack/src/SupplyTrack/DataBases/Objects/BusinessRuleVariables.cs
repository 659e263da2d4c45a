/*
 * Links a named variable of a business rule to a field, keyed by its own id and the owning rule's
 * id.
 */
namespace SupplyTrack.Objects
{
    public class BusinessRuleVariables
    {
        #region Atributtes

            /// <summary>
            /// Both ids default to -1 to mark them as unassigned, while the two strings start empty
            /// rather than null, so Variable and Field can be read without null checks.
            /// </summary>
            protected int idBusinessRuleVariable = -1;
            protected int idBusinessRule = -1;
            protected string variable = string.Empty;
            protected string field = string.Empty;

        #endregion Atributtes

        #region Properties

            public int IdBusinessRuleVariable
            {
                get { return idBusinessRuleVariable; }
                set { idBusinessRuleVariable = value; }
            }

            public int IdBusinessRule
            {
                get { return idBusinessRule; }
                set { idBusinessRule = value; }
            }

            public string Variable
            {
                get { return variable; }
                set { variable = value; }
            }

            public string Field
            {
                get { return field; }
                set { field = value; }
            }

        #endregion Properties
    }
}
