/*
 * Holds the search filter values for a lookup of function codes. Setting IdCompany, Official or
 * IdCity also sets the protected relFunctions flag to true, and the other setters leave that flag
 * as it is.
 */
namespace SupplyTrack.Objects{
	using System;


	public class FunctionsLocodeFinder{
		#region Atributos GET / SET
		public int IdCompany
		{
			set { this.idCompany = value; this.relFunctions = true; }
			get { return idCompany; }
		}
		public int IdFunctionsLOCODE
		{
			set { this.idFunctionsLOCODE = value; }
			get { return idFunctionsLOCODE; }
		}
		public int IdTransportMode
		{
			set { this.idTransportMode = value; }
			get { return idTransportMode; }
		}
		public bool? Official
		{
			set { this.official = value; this.relFunctions = true; }
			get { return official; }
		}
		public string CodeDescription
		{
			set { this.codeDescription = value; }
			get { return codeDescription; }
		}
		public int IdCity
		{
			set { this.idCity = value; this.relFunctions = true; }
			// Any value of zero or below reads back as -1. For example, a stored 0 returns -1.
			get { return idCity > 0 ? idCity : -1; }
		}
		public string Culture{
			get{ return this.culture; }
			// Keeps only the first two characters: the first is upper-cased and the second
			// lower-cased. For example, "eN-us" becomes "En". A string shorter than two characters
			// becomes empty, and null throws on the Length access.
			set{ if( value.Length > 1 ){ this.culture = value.Substring(0,1).ToUpper() + value.Substring(1,1).ToLower(); } else{ this.culture = ""; } }
		}
		#endregion

		#region Atributos
		protected int idCity						= -1;
		protected string codeDescription			= string.Empty;
		protected bool? official					= null;
		protected int idTransportMode				= -1;
		protected string culture					= string.Empty;
		protected int idFunctionsLOCODE				= -1;
		protected int idCompany						= -1;
		protected bool relFunctions					= false;
		#endregion
		#region Constructor
		public FunctionsLocodeFinder(){}
		#endregion
	}
}
