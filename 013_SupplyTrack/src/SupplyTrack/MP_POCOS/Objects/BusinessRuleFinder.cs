/*
 * Carries filter values for business rule lookups: three integer ids, sheet and table names, and
 * three flags, each behind a plain read-write property.
 */
namespace SupplyTrack.Objects
{
	public class BusinessRuleFinder
	{
		#region Private Vars
		/// <summary>
		/// Ids default to -1, strings to empty and all three flags to false, so an untouched finder
		/// carries those values.
		/// </summary>
		protected int idBusinessRule = -1;
		protected int idLayout = -1;
		protected int idSerie = -1;
		protected string sheetName = string.Empty;
		protected string table = string.Empty;
		protected bool isTrigger = false;
		protected bool isUpdate = false;		
		protected bool isTableRule = false;
		#endregion

		#region Public Properties
		public int IdBusinessRule
		{
			set{this.idBusinessRule = value;}
			get{return this.idBusinessRule;}
		}
		public int IdLayout
		{
			set{this.idLayout = value;}
			get{return this.idLayout;}
		}
		public int IdSerie
		{
			set{this.idSerie = value;}
			get{return this.idSerie;}
		}
		public string SheetName
		{
			set{this.sheetName = value;}
			get{return this.sheetName;}
		}
		public string Table
		{
			set{this.table = value;}
			get{return this.table;}
		}
		/// <summary>
		/// The modifier sits on its own line but still makes IsTrigger public like its neighbors.
		/// </summary>
		public
			bool IsTrigger
		{
			set{this.isTrigger = value;}
			get{return this.isTrigger;}
		}
		public bool IsUpdate
		{
			set{this.isUpdate = value;}
			get{return this.isUpdate;}
		}
		public bool IsTableRule
		{
			set{this.isTableRule = value;}
			get{return this.isTableRule;}
		}
		#endregion

		//Constructor
		public BusinessRuleFinder(){}
	}
}
