/*
 * Serializable comment record bound to the ST_Comment table, holding the author login, the text,
 * an optional date and a document number. It also carries ten link ids (purchase order, invoice,
 * transport document, prepedimento, YMS reception, reception, cargo release, withdrawal, BL master
 * and release), each defaulting to -1. Every property is a plain get/set over a protected field,
 * so nothing here checks how many links are set or keeps them consistent.
 */
using System;
using System.Xml.Serialization;

namespace  SupplyTrack.Objects
{    
     
    /// <summary> Object class that maps the 'Comment' table.  </summary>	
    [System.Serializable]
	[SupplyTrackTableAttribute("ST_Comment")]
	public class Comment : Generic
	{
  
		/// <summary>
		/// Date is nullable and starts as null, so a comment without a timestamp is represented as
		/// null rather than DateTime.MinValue.
		/// </summary>
		public System.Nullable<System.DateTime> Date
		{
		    get { return date; }		   
		    set {  date = value; }
		}
		/// <summary> idComment. </summary>        
		public  int IdComment 
        {
           get { return idComment; }		   
           set {  idComment = value; }
		}
		
		/// <summary> login. </summary>        
		public  string Login 
        {
           get { return login; }		   
           set {  login = value; }
		}
				
		/// <summary> commentText. </summary>        
		public  string CommentText 
        {
           get { return commentText; }		   
           set {  commentText = value; }
		}
		
		/// <summary> idOrdenCompra. </summary>        
		public  int IdOrdenCompra 
        {
           get { return idOrdenCompra; }		   
           set {  idOrdenCompra = value; }
		}
		
		/// <summary> idFactura. </summary>        
		public  int IdFactura 
        {
           get { return idFactura; }		   
           set {  idFactura = value; }
		}
        /// <summary>
        /// IdRelease has no summary but works like the other link ids, backed by idRelease with a
        /// -1 default.
        /// </summary>
        public int IdRelease
        {
            get { return idRelease; }
            set { idRelease = value; }
        }
		/// <summary> idDocumentoTransporte. </summary>        
		public  int IdDocumentoTransporte 
        {
           get { return idDocumentoTransporte; }		   
           set {  idDocumentoTransporte = value; }
		}
		
		/// <summary> idPrepedimento. </summary>        
		public  int IdPrepedimento 
        {
           get { return idPrepedimento; }		   
           set {  idPrepedimento = value; }
		}
		
		/// <summary>
		/// IdYMSReception is backed by idYMSReception, which defaults to -1 like the other link
		/// ids.
		/// </summary>
		public  int IdYMSReception 
        {
           get { return idYMSReception; }		   
           set {  idYMSReception = value; }
		}
		/// <summary> idReception. </summary>        
		public  int IdReception 
        {
           get { return idReception; }		   
           set {  idReception = value; }
        }
        /// <summary> idWWithdrawal. </summary>        
        public int IdWWithdrawal
        {
            get { return idWWithdrawal; }
            set { idWWithdrawal = value; }
        }
        /// <summary> idCargoRelease. </summary>        
		public  int IdCargoRelease 
        {
           get { return idCargoRelease; }		   
           set {  idCargoRelease = value; }
        }
		
		/// <summary>
		/// IdBLMaster links the comment to a BL master record and defaults to -1 through
		/// idBLMaster.
		/// </summary>
		public  int IdBLMaster 
        {
           get { return idBLMaster; }		   
           set {  idBLMaster = value; }
        }
        /// <summary>
        /// OutdatedPackaging is a plain bool defaulting to false, so unlike Date it has no unset
        /// state.
        /// </summary>
        public bool OutdatedPackaging 
        {
            get { return outdatedPackaging; }		   
            set {  outdatedPackaging = value; }
        }
        /// <summary>
        /// DocumentNumber starts as an empty string, not null, so reading it on a new object gives
        /// "" without a null check.
        /// </summary>
        public string DocumentNumber
        {
            get { return documentNumber; }
            set { documentNumber = value; }
        }
        /// <summary>
        /// The defaults below define a new comment: link ids at -1, strings empty, date null and
        /// the packaging flag false. A caller can tell which links were assigned only by comparing
        /// an id against -1.
        /// </summary>
        protected int idComment = -1;
        protected string login = string.Empty;
        protected System.Nullable<DateTime> date = null;
        protected string commentText = string.Empty;
        protected int idOrdenCompra = -1;
        protected int idFactura = -1;
        protected int idDocumentoTransporte = -1;
        protected int idPrepedimento = -1;
        protected int idYMSReception = -1;
        protected int idReception = -1;
        protected int idCargoRelease = -1;
        protected int idWWithdrawal = -1;
        protected int idBLMaster = -1;
        protected int idRelease = -1;
        protected string documentNumber = string.Empty;
        protected bool outdatedPackaging = false;
    }
}
