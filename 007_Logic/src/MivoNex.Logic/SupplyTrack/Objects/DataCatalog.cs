/*
 * Holds a value and text pair of strings behind two plain properties, with the backing fields kept
 * protected for subclasses.
 */
namespace SupplyTrack.Objects
{
	/// <summary>
	/// Description of DataCatalog.
	/// </summary>
    public class DataCatalog
	{		
		#region Instance variables

		protected string value_;
		protected string text_;
		#endregion

		#region Properties

        public string value
		{
			get {return this.value_; }
			set {this.value_ = value; }
		}

        public string text
		{
			get {return this.text_; }
			set {this.text_ = value; }
		}
		#endregion
	}
}
