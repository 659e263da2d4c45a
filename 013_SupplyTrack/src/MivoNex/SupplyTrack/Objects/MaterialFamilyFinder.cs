/*
 * Adds no members, so it behaves exactly like MaterialDescriptionFinder.
 */
namespace SupplyTrack.Objects{
	using System;

	[Serializable]
	public class MaterialFamilyFinder : MaterialDescriptionFinder{
		#region Constructor
		public MaterialFamilyFinder(){}
		#endregion
	}
}
