using System;

namespace SupplyTrack.Objects
{
    [Serializable]
	public class ReasonFinder : Reason
	{
		public ReasonFinder() : base()
		{
		}
	}
}
