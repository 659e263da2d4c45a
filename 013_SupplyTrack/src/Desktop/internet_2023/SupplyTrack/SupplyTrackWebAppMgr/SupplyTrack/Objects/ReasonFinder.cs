/*
 * ReasonFinder adds nothing to Reason; its constructor only calls the base constructor.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
	public partial class ReasonFinder : Reason
	{
		public ReasonFinder() : base()
		{
		}
	}
}
