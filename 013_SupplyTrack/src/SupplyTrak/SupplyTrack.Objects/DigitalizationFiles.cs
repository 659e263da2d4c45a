namespace SupplyTrack.Objects{
	/// <summary>
	/// Logic entity class for Digitalization Files entities. Identified by Id
	/// </summary>
	public class DigitalizationFiles
	{ // Objects.DigitalizationFiles

		#region Public Properties
		/// <summary>
		/// IdDigitalizationFiles
		/// </summary>
		public int IdDigitalizationFiles { 		
			get{return mIdDigitalizationFiles;}
			set
			{ 
			  mIdDigitalizationFiles = value;
			} 
		}
		/// <summary>
		/// IdAttachedFile
		/// </summary>
		public int IdAttachedFile { 		
			get{return mIdAttachedFile;}
			set
			{ 
			  mIdAttachedFile = value;
			} 
		}
		/// <summary>
		/// XMLResponse
		/// </summary>
		public string XMLResponse { 		
			get{return mXMLResponse;}
			set
			{ 
			  mXMLResponse = value;
			} 
		}
		/// <summary>
		/// IdPrepedimento
		/// </summary>
		public int IdPrepedimento { 		
			get{return mIdPrepedimento;}
			set
			{ 
			  mIdPrepedimento = value;
			} 
		}
		/// <summary>
		/// XMLRequest
		/// </summary>
		public string XMLRequest { 		
			get{return mXMLRequest;}
			set
			{ 
			  mXMLRequest = value;
			} 
		}

		#endregion Public Properties

		#region Private Fields
		/// <summary>
		/// IdDigitalizationFiles
		/// </summary>
		private int mIdDigitalizationFiles = -1; 		
		/// <summary>
		/// IdAttachedFile
		/// </summary>
		private int mIdAttachedFile = -1; 		
		/// <summary>
		/// XMLResponse
		/// </summary>
		private string mXMLResponse = null; 		
		/// <summary>
		/// IdPrepedimento
		/// </summary>
		private int mIdPrepedimento = -1; 		
		/// <summary>
		/// XMLRequest
		/// </summary>
		private string mXMLRequest = null; 
		#endregion Private Fields

	} // Objects.DigitalizationFiles
}
