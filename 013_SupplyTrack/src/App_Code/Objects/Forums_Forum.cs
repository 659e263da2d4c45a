/*
 * Plain data holder for one forum's settings and counters, with one field and one pass-through
 * property per value and no validation in any setter. Unset values carry defaults: -1 for the
 * group, access, thread, post and site numbers, 0 for the forum ID, empty strings for text, false
 * for flags. Both dates start at the day of construction, not at a sentinel.
 */
using System;

namespace SupplyTrack.Objects
{
	public class Forums_Forum 
	{	
		#region Properties.		
		/// <summary>
		/// The forum ID defaults to 0, while the other numeric fields default to -1, so a check for
		/// an unset ID must compare with 0 here.
		/// </summary>
		protected int forumID = 0;		
		protected int forumGroupID = -1;		
		protected string forumName = string.Empty;		
		protected string forumDisplayName = string.Empty;		
		protected string forumDescription = string.Empty;		
		protected bool forumOpen = false;		
		protected bool forumModerated = false;		
		protected int forumAccess = -1;		
		/// <summary>
		/// The thread and post counters start at -1, which is below any real count, so the getters
		/// can hand out -1 to callers that never set them.
		/// </summary>
		protected int forumThreads = -1;		
		protected int forumPosts = -1;		
		/// <summary>
		/// DateTime.Today is read when each instance is created, so a new object holds local
		/// midnight of that day, and a reader cannot tell an unset date from a real one of the same
		/// day.
		/// </summary>
		protected DateTime forumLastPostTime = DateTime.Today;		
		protected string forumLastPostUserName = string.Empty;		
		protected bool forumAllowChangeName = false;		
		/// <summary>
		/// The GUID is kept as a plain string, and its setter accepts any text, including null.
		/// </summary>
		protected string forumGUID = string.Empty;		
		protected DateTime forumLastModified = DateTime.Today;		
		protected bool forumIsLocked = false;		
		protected int forumSiteID = -1;		
		#endregion	

		#region Access methods.		
		public int ForumID
		{
			get { return this.forumID; }
			set { this.forumID = value; }
		}				
		public int ForumGroupID
		{
			get { return this.forumGroupID; }
			set { this.forumGroupID = value; }
		}				
		public string ForumName
		{
			get { return this.forumName; }
			set { this.forumName = value; }
		}				
		public string ForumDisplayName
		{
			get { return this.forumDisplayName; }
			set { this.forumDisplayName = value; }
		}				
		public string ForumDescription
		{
			get { return this.forumDescription; }
			set { this.forumDescription = value; }
		}				
		public bool ForumOpen
		{
			get { return this.forumOpen; }
			set { this.forumOpen = value; }
		}				
		public bool ForumModerated
		{
			get { return this.forumModerated; }
			set { this.forumModerated = value; }
		}				
		public int ForumAccess
		{
			get { return this.forumAccess; }
			set { this.forumAccess = value; }
		}				
		public int ForumThreads
		{
			get { return this.forumThreads; }
			set { this.forumThreads = value; }
		}				
		public int ForumPosts
		{
			get { return this.forumPosts; }
			set { this.forumPosts = value; }
		}				
		public DateTime ForumLastPostTime
		{
			get { return this.forumLastPostTime; }
			set { this.forumLastPostTime = value; }

		}		
		public string ForumLastPostUserName
		{
			get { return this.forumLastPostUserName; }
			set { this.forumLastPostUserName = value; }
		}				
		public bool ForumAllowChangeName
		{
			get { return this.forumAllowChangeName; }
			set { this.forumAllowChangeName = value; }
		}				
		public string ForumGUID
		{
			get { return this.forumGUID; }
			set { this.forumGUID = value; }
		}				
		public DateTime ForumLastModified
		{
			get { return this.forumLastModified; }
			set { this.forumLastModified = value; }

		}		
		public bool ForumIsLocked
		{
			get { return this.forumIsLocked; }
			set { this.forumIsLocked = value; }
		}				
		public int ForumSiteID
		{
			get { return this.forumSiteID; }
			set { this.forumSiteID = value; }
		}
		#endregion
	}
}
