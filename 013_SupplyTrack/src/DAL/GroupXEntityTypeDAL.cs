/*
 * Data access for GroupXEntityType; its constructor only sets the inherited selectString to
 * "SelectGroupXEntityType", and everything else comes from GenericDAL.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL {
	/// <summary>
	/// Partial BaseGroupXEntityTypeDAL: GroupXEntityType
	/// Path: SupplyTrackDLL/DAL/Base/GroupXEntityTypeDAL.cs
	/// </summary>
	public class GroupXEntityTypeDAL: GenericDAL<GroupXEntityType, Int32, GroupXEntityTypeFinder> {
		public GroupXEntityTypeDAL() {
			selectString ="SelectGroupXEntityType";
		}
	}
}
