namespace Brimelor.Shared.ORM
{
	/// <summary>
	/// Base of the catalogue objects read as a code and a description in the caller's culture (InvoiceType). Lists
	/// bind <see cref="Code_Desc"/> as the text of their items.
	/// </summary>
	public class CodeDesc
	{
		public string Code { get; set; }
		public string Description { get; set; }
		public string Culture { get; set; }

		/// <summary>"CODE - Description"; either alone when the other is empty.</summary>
		public string Code_Desc
		{
			get
			{
				if (string.IsNullOrEmpty(Code)) return Description ?? string.Empty;
				if (string.IsNullOrEmpty(Description)) return Code;
				return Code + " - " + Description;
			}
		}
	}
}
