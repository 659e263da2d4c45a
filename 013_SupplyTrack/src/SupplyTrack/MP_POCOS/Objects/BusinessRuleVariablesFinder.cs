/*
 * Carries filter values for business rule variables; only IdBusinessRule is public, and the other
 * three properties are protected.
 */
namespace SupplyTrack.Objects
{
	public class BusinessRuleVariablesFinder
	{
		#region Private Vars
		protected int idBusinessRule = -1;
		protected int idBusinessRuleVariable = -1;
		protected string variable = string.Empty;
		protected string field = string.Empty;
		#endregion

		#region Public Properties
			public int IdBusinessRule
			{
				set{this.idBusinessRule = value;}
				get{return this.idBusinessRule;}
			}
			/// <summary>
			/// Being protected, this property and the two below can't be set by outside callers, so
			/// their fields keep -1 and empty.
			/// </summary>
			protected int IdBusinessRuleVariable
			{
				set{this.idBusinessRuleVariable = value;}
				get{return this.idBusinessRuleVariable;}
			}
			protected string Variable
			{
				set{this.variable = value;}
				get{return this.variable;}
			}
			protected string Field
			{
				set{this.field = value;}
				get{return this.field;}
			}
		#endregion

		//Constructor
		public BusinessRuleVariablesFinder(){}
	}
}
