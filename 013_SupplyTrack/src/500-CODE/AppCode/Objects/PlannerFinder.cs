namespace SupplyTrack.Objects
{
	/// <summary>
	/// Summary description for PlannerFinder.
	/// </summary>
	public class PlannerFinder : UserFinder
	{
		public PlannerFinder() {}
	}
}
