/*
 * Holds a milestone status id and code, plus a culture that each new instance copies from
 * ApplicationSettings.Culture when it is constructed and that can be overwritten afterwards.
 */
using SupplyTrack.Tools;

namespace SupplyTrack.Objects
{
	public class MilestoneStatus : Generic
	{
		public int IdMilestoneStatus { get { return idMilestoneStatus; } set { idMilestoneStatus = value; } }
		public string StatusCode { get { return statusCode; } set { statusCode = value; } }
		public string Culture { get{ return culture; }	set { culture = value; }	}
		
		protected int idMilestoneStatus;
		protected string statusCode;
		protected string culture = ApplicationSettings.Culture;
	}
}
