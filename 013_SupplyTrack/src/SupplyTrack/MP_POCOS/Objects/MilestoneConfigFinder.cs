namespace SupplyTrack.Objects
{
	/// <summary>
	/// Description: Finder para filtrar la informacion de configuracion de hitos
	/// </summary>
	public partial class MilestoneConfigFinder : MilestoneConfig
	{
        protected string culture = "en-US";
		public override string Culture { 
			get {return this.culture;}
			set{this.culture = value;}
		}
	}
}
