/*
 * Describes a document type as get/set properties over fields, on top of the Generic base. The id,
 * code, active flag, display name and culture fields are private and reached only through their
 * properties, while milestone, standsFor and visible are protected, so subclasses can set them
 * directly.
 */
using System;

namespace SupplyTrack.Objects
{
	public class MLDDocumentType : Generic
	{
		#region Private Members
		private int idDocumentType;
		private string code;
		private bool active;
		private string displayName;
		private string culture;
		/// <summary>
		/// Nullable bool that starts false, so Milestone reads false until set and is null only if
		/// a caller assigns null.
		/// </summary>
		protected bool? milestone = false;
		/// <summary>
		/// Starts at -1, so an unassigned StandsFor reads -1 rather than 0.
		/// </summary>
		protected Int32 standsFor = -1;
		protected bool visible = false;
		#endregion

		#region Public Members
		public Nullable<bool> Milestone
		{
			get { return milestone; }
			set { milestone = value; }
		}

		public int IdDocumentType
		{
			get { return idDocumentType; }
			set { idDocumentType = value; }
		}

		public string Code
		{
			get { return code; }
			set { code = value; }
		}

		public bool Active
		{
			get { return active; }
			set { active = value; }
		}

		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }
		}

		public string Culture
		{
			get { return culture; }
			set { culture = value; }
		}

		public Int32 StandsFor
		{
			get { return standsFor; }
			set { standsFor = value; }
		}
		public bool Visible
        {
        	get { return visible; }
            set { visible = false; }
        }


		#endregion
	}
}
