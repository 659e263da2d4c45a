/*
 * Extends MaterialDescription with a culture string that starts empty. The string is stored as
 * given, without the two-character reshaping done in FunctionsLocodeFinder.Culture.
 */
namespace SupplyTrack.Objects
{
	using System;

	[Serializable]
	public partial class MaterialDescriptionLng : MaterialDescription
	{
		#region Atributos GET / SET
		public string Culture
		{
			set { this.culture = value; }
			get { return culture; }
		}
		#endregion

		#region Atributos
		protected string culture					= string.Empty;
		#endregion

		#region Constructor
		public MaterialDescriptionLng()
		{
			
		}
		#endregion
	}
}
